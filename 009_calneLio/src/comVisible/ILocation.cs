using System.Runtime.InteropServices;

namespace calneLio.comVisible
{
    /// <summary>
    /// Where the visible signature goes: its box (points, or millimetres when mmToPixel is set) and
    /// its page (one before last, last, or pageNo).
    /// </summary>
    [ComVisible(true)]
    [Guid("CA3DB8E3-2C99-4CB3-90E4-A87A9D75FAF9")]
    public interface ILocation
    {
        float lowerLeftX { get; set; }
        float lowerLeftY { get; set; }
        float upperRightX { get; set; }
        float upperRightY { get; set; }
        bool mmToPixel { get; set; }
        bool oneBeforeLastPage { get; set; }
        bool lastPage { get; set; }
        int pageNo { get; set; }
    }

    [ComVisible(true)]
    [ClassInterface(ClassInterfaceType.None)]
    [Guid("5D2BB2B8-A3A3-4FFF-A83E-2BABC9AB99F0")]
    public class Location : ILocation
    {
        public float lowerLeftX { get; set; }
        public float lowerLeftY { get; set; }
        public float upperRightX { get; set; }
        public float upperRightY { get; set; }
        public bool mmToPixel { get; set; }
        public bool oneBeforeLastPage { get; set; }
        public bool lastPage { get; set; }
        public int pageNo { get; set; }
    }
}
