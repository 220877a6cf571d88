/*
 * Declares the COM result shape: a success flag, an error message, and the grouped record.
 */
using System.Runtime.InteropServices;

namespace Grouper2023Proxy
{
    [Guid("EB5B0B59-7C1C-4A01-90AE-05D433A8DB1F")]
    public interface Grouper2023ResultIntf
    {
        bool Success { get; set; }
        string Error { get; set; }
        string Result { get; set; }
    }
}
