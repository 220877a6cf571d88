/*
 * Declares the COM contract: group one patient record string and report the logic release date.
 */
using System.Runtime.InteropServices;

namespace Grouper2023Proxy
{
    [Guid("3CDEFD2D-16D0-4781-B679-95AFEB73C3F4")]
    public interface Grouper2023ProxyIntf
    {
        Grouper2023ResultImpl GroupPatientDataRecord(string patientDataRecord);
        string GetLogicReleaseDate();
    }
}
