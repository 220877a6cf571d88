/*
 * Exposes to COM one PDF entry of the array that SignArrayPDF takes by reference, holding id,
 * bytes and error.
 */
using System;
using System.Runtime.InteropServices;

namespace calneLio.comVisible
{
    [ComVisible(true)]
    [Guid("C799BED7-D688-46A8-827A-2B4365188B93")]
    public interface IPdfSignObject
    {
        string id { get; set; }
        byte[] byteArrayPdf { get; set; }
        string error { get; set; }
    }
}
