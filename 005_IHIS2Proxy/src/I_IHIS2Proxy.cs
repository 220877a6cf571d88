/*
 * Declares the COM-visible contract that C_IHIS2Proxy implements, and the fixed Guid gives it a
 * stable interface ID. Each member returns the native int status and passes result text back
 * through ref string outputs.
 */
using System.Runtime.InteropServices;

namespace IHIS2Proxy
{
    //for COM interop
    [GuidAttribute("11CC7FC2-F0A8-43c4-AFB7-226578E80BBB")]
    public interface I_IHIS2Proxy
    {
        int Login(string server, int port, ref string outData);
        int GetData(int handle, string inData, ref string outData);
        int SetData(int handle, string inData, ref string outData);
        int Logout(int handle, ref string outData);
        int VerifySystem(int verificationType, ref string outData);
        int GetKZZ(ref string outData);
        int ListCertificates(ref string certificateList);
        int SignXMLElement(string inData, string tagName, string certificateName, ref string outData);
        int GetSmartCardReaderStates(ref string outData, ref int summary);
    }
}
