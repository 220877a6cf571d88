/*
 * Exposes the exports of the native IHIS2.dll to COM clients through I_IHIS2Proxy and turns each
 * native text buffer into a managed string. Every wrapper follows the same two-call protocol. It
 * first calls the export with size 0, and with a null buffer where there is no request text, so
 * the library can write the needed length into size. It then allocates a StringBuilder of that
 * capacity and calls the export again to fill it. The int each wrapper returns is the status from
 * the first, sizing call, and no state is kept between calls.
 */
using System;
using System.Text;
using System.Runtime.InteropServices;

namespace IHIS2Proxy
{
    /// <summary>
    /// The fixed Guid gives the class a stable CLSID for COM registration.
    /// </summary>
    [ClassInterface(ClassInterfaceType.None)] //force C++ to bind to late binding interface I_IHIS2Proxy.
    [GuidAttribute("F878C086-2D92-45ed-A73E-6238F5073E55")]
    public class C_IHIS2Proxy : I_IHIS2Proxy
    {
        public const uint LOAD_LIBRARY_AS_DATAFILE = 0x00000002;

        //and all the IHIS functions
        [DllImport("kernel32.dll", SetLastError = true)]
        public static extern IntPtr LoadLibraryEx(string lpFileName, IntPtr hFile, int dwFlags);

        [DllImport("kernel32.dll")]
        private static extern int FreeLibrary(IntPtr hModule);


        /// <summary>
        /// Cdecl must match how IHIS2.dll exports these functions, or the stack is left unbalanced
        /// after each call. CharSet.Unicode marshals string and StringBuilder arguments as UTF-16,
        /// and every IHIS2 import below uses the same settings.
        /// </summary>
        [DllImport("IHIS2.dll", CallingConvention = CallingConvention.Cdecl, CharSet = CharSet.Unicode, ExactSpelling = false, EntryPoint = "Login")]
        public static extern int Login(String servername, int port, StringBuilder xmlData, ref int size);

        [DllImport("IHIS2.dll", CallingConvention = CallingConvention.Cdecl, CharSet = CharSet.Unicode, ExactSpelling = false, EntryPoint = "Logout")]
        public static extern int Logout(int handle, StringBuilder xmlData, ref int size);

        [DllImport("IHIS2.dll", CallingConvention = CallingConvention.Cdecl, CharSet = CharSet.Unicode, ExactSpelling = false, EntryPoint = "GetData")]
        public static extern int GetData(int handle, StringBuilder xmlData, ref int size);

        [DllImport("IHIS2.dll", CallingConvention = CallingConvention.Cdecl, CharSet = CharSet.Unicode, ExactSpelling = false, EntryPoint = "SetData")]
        public static extern int SetData(int handle, StringBuilder xmlData, ref int size);

        [DllImport("IHIS2.dll", CallingConvention = CallingConvention.Cdecl, CharSet = CharSet.Unicode, ExactSpelling = false, EntryPoint = "VerifySystem")]
        public static extern int VerifySystem(int verificationType, StringBuilder xmlData, ref int size);

        [DllImport("IHIS2.dll", CallingConvention = CallingConvention.Cdecl, CharSet = CharSet.Unicode, ExactSpelling = false, EntryPoint = "GetKZZ")]
        public static extern int GetKZZ(int handle, StringBuilder xmlData, ref int size);

        [DllImport("IHIS2.dll", CallingConvention = CallingConvention.Cdecl, CharSet = CharSet.Unicode, ExactSpelling = false, EntryPoint = "ListCertificates")]
        public static extern int ListCertificates(StringBuilder certificateList, ref int size);

        [DllImport("IHIS2.dll", CallingConvention = CallingConvention.Cdecl, CharSet = CharSet.Unicode, ExactSpelling = false, EntryPoint = "SignXMLElement")]
        public static extern int SignXMLElement(StringBuilder xmlData, ref int size, string tagName, string certificateName);

        /// <summary>
        /// summary is passed by reference next to size, so this export can hand back a second
        /// integer besides the text.
        /// </summary>
        [DllImport("IHIS2.dll", CallingConvention = CallingConvention.Cdecl, CharSet = CharSet.Unicode, ExactSpelling = false, EntryPoint = "GetSmartCardReaderStates")]
        public static extern int GetSmartCardReaderStates(StringBuilder xmlData, ref int size, ref int summary);

        //-------------------- INTEROP -------------------

        public int Login(string server, int port, ref string outData)
        {
            int size = 0;
            // This is the sizing call: a null buffer with size 0 asks only for the required
            // length, which comes back in size. A null, empty or whitespace-only server such as "
            // " is sent as the empty string.
            int result = Login((string.IsNullOrWhiteSpace(server) ? "" : server), port, null, ref size);
            StringBuilder output = new StringBuilder(size);

            // The same normalised server and port are sent again, so the export fills output up to
            // the capacity learned above.
            Login((string.IsNullOrWhiteSpace(server) ? "" : server), port, output, ref size);
            outData = output.ToString();
            return result;
        }

        public int Logout(int handle, ref string outData)
        {
            int size = 0;
            int result = Logout(handle, null, ref size);
            StringBuilder output = new StringBuilder(size);
            Logout(handle, output, ref size);
            outData = output.ToString();
            return result;
        }

        public int GetData(int handle, string inData, ref string outData)
        {
            int size = 0;
            // The request text travels in the sizing call. The size it reports then sets the
            // capacity of the fresh builder that the second call fills with the response.
            StringBuilder input = new StringBuilder(inData);
            //inData contains GetData XML request in UTF-16 

            //allocate output string 
            int result = GetData(handle, input, ref size);
            input = new StringBuilder(size);   //this should contain the XML response in UTF-16
            GetData(handle, input, ref size);
            outData = input.ToString();
            return result;
        }

        public int SetData(int handle, string inData, ref string outData)
        {
            int size = 0;

            //inData contains SetData XML request in UTF-16 
            StringBuilder input = new StringBuilder(inData);

            // This follows the GetData pattern: the request goes in with the sizing call, and the
            // next builder starts empty with the returned capacity.
            int result = SetData(handle, input, ref size);

            //allocate output string 
            input = new StringBuilder(size);   //this should contain the XML response in UTF-16
            SetData(handle, input, ref size);

            outData = input.ToString();
            return result;
        }

        public int VerifySystem(int verificationType, ref string outData)
        {
            int size = 0;
            int result = VerifySystem(verificationType, null, ref size);

            //allocate output string 
            StringBuilder output = new StringBuilder(size);

            VerifySystem(verificationType, output, ref size);
            outData = output.ToString();
            return result;
        }

        public int GetKZZ(ref string outData)
        {
            int size = 0;
            // The value 1 fills the handle position in both calls instead of a caller-supplied
            // handle.
            int result = GetKZZ(1, null, ref size);

            //allocate output string 
            StringBuilder output = new StringBuilder(size);
            GetKZZ(1, output, ref size);
            outData = output.ToString();
            return result;
        }

        public int ListCertificates(ref string certificateList)
        {
            int size = 0;
            // The output parameter is named certificateList, but the protocol is the same: a null
            // buffer to learn the size, then a filled builder.
            int result = ListCertificates(null, ref size);

            //allocate output string
            StringBuilder output = new StringBuilder(size);
            ListCertificates(output, ref size);
            certificateList = output.ToString();
            return result;
        }

        public int SignXMLElement(string inData, string tagName, string certificateName, ref string outData)
        {
            int size = 0;
            // The XML to sign goes in with tagName and certificateName in the sizing call. The
            // second call passes the same names with an empty builder of the reported capacity.
            StringBuilder input = new StringBuilder(inData);

            //sizing
            int result = SignXMLElement(input, ref size, tagName, certificateName);

            //get the output 
            input = new StringBuilder(size);
            SignXMLElement(input, ref size, tagName, certificateName);
            outData = input.ToString();
            return result;
        }

        public int GetSmartCardReaderStates(ref string outData, ref int summary)
        {
            int size = 0;
            int readerSummary = 0;
            // readerSummary is local, so the caller's summary is written only once, after the
            // second call, with whatever value the export left there.
            int result = GetSmartCardReaderStates(null, ref size, ref readerSummary);

            //allocate output string 
            StringBuilder output = new StringBuilder(size);
            GetSmartCardReaderStates(output, ref size, ref readerSummary);
            outData = output.ToString();
            summary = readerSummary;
            return result;
        }
    }
}
