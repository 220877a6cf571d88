/*
 * Wraps a string so that a null reference to the wrapper can mean "not set", apart from whatever
 * Value the wrapper holds.
 */
using System.Runtime.InteropServices;

namespace ADUtilsWrapper.Model
{
    [Guid("9B187CFD-66AA-4007-A248-CDC41BE71F52")]
    [ClassInterface(ClassInterfaceType.None)]
    public class NullableString : INullableString
    {
        public string Value { get; set; }
    }

    [Guid("D00E5ACA-EA05-4036-BD32-0126743F72B3")]
    public interface INullableString
    {
        string Value { get; set; }
    }
}
