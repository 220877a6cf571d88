using System.Runtime.InteropServices;

namespace Grouper2023Proxy
{
    /// <summary>
    /// The outcome of one grouping call: Success with the grouped record in Result, or the
    /// message in Error.
    /// </summary>
    [ClassInterface(ClassInterfaceType.None)]
    [Guid("0B7D3C4E-5A1F-4E2B-9C68-2F4A7D1E8B35")]
    public class Grouper2023ResultImpl : Grouper2023ResultIntf
    {
        public bool Success { get; set; }
        public string Error { get; set; }
        public string Result { get; set; }
    }
}
