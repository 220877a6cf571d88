/*
 * Declares the COM interface for a visible signature's appearance, together with Apperance, a
 * plain property class implementing it, which COM clients create by its Guid and pass to the PDF
 * signing calls.
 */
using System.Runtime.InteropServices;

namespace calneLio.comVisible
{
    /// <summary>
    /// How the visible signature looks: its layer name, the lines it shows, reason (Namen) and
    /// location (Lokacija), font and an optional logo.
    /// </summary>
    [ComVisible(true)]
    [Guid("AFFC6E1A-7044-43C5-9C61-57F747390EA3")]
    public interface IApperance
    {
        string LayerName { get; set; }
        string originalSigner { get; set; }
        string Namen { get; set; }
        string Lokacija { get; set; }
        string fontName { get; set; }
        string ImageName { get; set; }
        bool showSigner { get; set; }
        bool signInTheNameOf { get; set; }
        bool showIssuer { get; set; }
        bool showSerial { get; set; }
        bool showValidity { get; set; }
        bool showSignTime { get; set; }
        float font { get; set; }
    }

    /// <summary>
    /// ClassInterfaceType.None means COM clients reach these members only through IApperance.
    /// </summary>
    [ComVisible(true)]
    [ClassInterface(ClassInterfaceType.None)]
    [Guid("D81A52B2-CDE1-4CC6-A86B-835A4EAB73DB")]
    public class Apperance : IApperance
    {
        /// <summary>
        /// None of the properties has a default: strings start as null, flags as false and font as
        /// 0.
        /// </summary>
        public string LayerName { get; set; }
        public string originalSigner { get; set; }
        public string Namen { get; set; }
        public string Lokacija { get; set; }
        public string fontName { get; set; }
        public string ImageName { get; set; }
        public bool showSigner { get; set; }
        public bool signInTheNameOf { get; set; }
        public bool showIssuer { get; set; }
        public bool showSerial { get; set; }
        public bool showValidity { get; set; }
        public bool showSignTime { get; set; }
        public float font { get; set; }
    }
}
