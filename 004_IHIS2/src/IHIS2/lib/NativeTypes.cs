// Declarations of the native types that Module1 passes to and from the native half of IHIS2:
// the C++ standard library's types (under the names they carry in the code) and the middleware's and
// Windows' structures. Each holds only the fields the code touches, and SlotInfo the size the code
// relies on; the native half owns their full layout.
using System.Runtime.InteropServices;

namespace std
{
    /// <summary>
    /// With no fields, C# gives this struct a size of one byte, so sizeof and pointer steps on it
    /// match no native size; the same holds for each field-less struct below.
    /// </summary>
    internal unsafe struct _Container_base0
    {
    }

    /// <summary>
    /// A single pointer, so the struct is 4 bytes in a 32-bit process and 8 bytes in a 64-bit one.
    /// </summary>
    internal unsafe struct _Container_base12
    {
        public void* _Myproxy;
    }

    internal unsafe struct _Iterator_base0
    {
    }

    internal unsafe struct _Iterator_base12
    {
        public void* _Myproxy;
    }

    internal unsafe struct _Nil
    {
    }

    /// <summary>
    /// Arithmetic on these pointers steps by sizeof(ec), which is three pointers: 12 bytes in a
    /// 32-bit process and 24 in a 64-bit one.
    /// </summary>
    internal unsafe struct ai
    {
        public ec* _Myfirst;
        public ec* _Mylast;
    }

    internal unsafe struct aj
    {
        /// <summary>
        /// These are byte pointers, so each step is one byte.
        /// </summary>
        public byte* _Myfirst;
        public byte* _Mylast;
    }

    internal unsafe struct bj
    {
        public byte* _Ptr;
    }

    internal unsafe struct ce
    {
        public sbyte* _Ptr;
    }

    internal unsafe struct cm
    {
        public byte* _Ptr;
    }

    internal unsafe struct cs
    {
    }

    internal unsafe struct dr
    {
    }

    internal unsafe struct ds
    {
        /// <summary>
        /// Size = 16 pads the union to 16 bytes whatever the pointer width, so _Mysize lies at
        /// offset 16 and ds takes 24 bytes in both process widths.
        /// </summary>
        [StructLayout(LayoutKind.Explicit, Size = 16)]
        internal struct _Bxty
        {
            [FieldOffset(0)]
            public sbyte* _Ptr;
        }
        public _Bxty _Bx;
        public uint _Mysize;
        public uint _Myres;
    }

    internal unsafe struct eb
    {
    }

    /// <summary>
    /// _Bx wraps one pointer, so ec is three pointers in a row with no padding between them.
    /// </summary>
    internal unsafe struct ec
    {
        internal struct _Bxty
        {
            public byte* _Ptr;
        }
        public _Bxty _Bx;
        public byte* _Mylast;
        public byte* _Myend;
    }

    internal unsafe struct ed
    {
        public ec* _Myptr;
    }

    internal unsafe struct ee
    {
        public ec* _Ptr;
    }

    internal unsafe struct ef
    {
        public ec* _Myfirst;
        public ec* _Mylast;
        public ec* _Myend;
    }

    internal unsafe struct eg
    {
    }

    internal unsafe struct eh
    {
        /// <summary>
        /// Arithmetic on SlotInfo pointers steps 116 bytes; two pointers 232 bytes apart, for
        /// example, differ by 2.
        /// </summary>
        public global::IHIS2.lib.SlotInfo* _Myfirst;
        public global::IHIS2.lib.SlotInfo* _Mylast;
        public global::IHIS2.lib.SlotInfo* _Myend;
    }

    internal unsafe struct ei
    {
    }

    internal unsafe struct em
    {
    }

    internal unsafe struct exception_ptr
    {
    }

    internal unsafe struct fa
    {
    }

    internal unsafe struct fc
    {
    }

    internal unsafe struct fe
    {
    }

    internal unsafe struct ff
    {
    }

    internal unsafe struct fk
    {
        public ec* _Myfirst;
        public ec* _Mylast;
        public ec* _Myend;
    }

    internal unsafe struct fl
    {
    }

    internal unsafe struct fm
    {
        public global::IHIS2.lib.SlotInfo* _Myfirst;
        public global::IHIS2.lib.SlotInfo* _Mylast;
        public global::IHIS2.lib.SlotInfo* _Myend;
    }

    internal unsafe struct fn
    {
    }

    internal unsafe struct fo
    {
    }

    internal unsafe struct fq
    {
        public byte* _Myfirst;
        public byte* _Mylast;
        public byte* _Myend;
    }

    internal unsafe struct fr
    {
    }

    internal unsafe struct fy
    {
    }

    /// <summary>
    /// Two 32-bit fields only, 8 bytes in all.
    /// </summary>
    internal unsafe struct ga
    {
        public uint _Mysize;
        public uint _Myres;
    }

    internal unsafe struct gb
    {
    }

    internal unsafe struct gf
    {
    }

    internal unsafe struct gg
    {
    }

    internal unsafe struct gi
    {
    }

    internal unsafe struct gk
    {
    }

    internal unsafe struct gl
    {
    }

    internal unsafe struct mu
    {
    }

    internal unsafe struct os
    {
    }

}

namespace IHIS2.lib
{
    /// <summary>
    /// With no named members, any value must be cast from an integer, and the default is 0.
    /// </summary>
    internal enum SignatureAlgorithm
    {
    }

    /// <summary>
    /// The fixed buffers take 30+2+3+5+16+2 = 58 bytes and the four flags 4 more, 62 in all; every
    /// field is byte-aligned, so there is no padding.
    /// </summary>
    internal unsafe struct SmartCard
    {
        public fixed byte operation[30];
        public fixed byte deviceSerial[2];
        public fixed byte drcSerial[3];
        public fixed byte functionHash[5];
        public fixed byte timestamp14[16];
        public fixed byte flag[2];
        public byte sessionOpen;
        public byte cp1Present;
        public byte cp2Present;
        public byte compatibilityApplication;
    }

    /// <summary>
    /// The explicit Size gives this field-less struct 116 bytes, so sizeof and SlotInfo pointer
    /// steps match the native size.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Size = 116)]
    internal unsafe struct SlotInfo
    {
    }

    internal unsafe struct HWND__
    {
    }

    internal unsafe struct _CERT_CONTEXT
    {
    }

    internal unsafe struct SmartCardOperation
    {
    }

    internal unsafe struct _iobuf
    {
    }

    internal unsafe struct __std_exception_data
    {
    }

    internal unsafe struct SmartCardTransaction
    {
    }

    /// <summary>
    /// A pointer followed by two bytes, padded to the pointer's alignment: 8 bytes in a 32-bit
    /// process and 16 in a 64-bit one.
    /// </summary>
    internal unsafe struct StructHandle
    {
        public void* mapping;
        public byte isClosed;
        public byte ownsHandle;
    }

    internal unsafe struct HPC_GEN_3
    {
    }

    internal unsafe struct HPC_GEN_4
    {
    }

    internal unsafe struct HKEY__
    {
    }

    internal unsafe struct HIC_OLDER
    {
    }

    internal unsafe struct HIC_GEN_1
    {
    }

    internal unsafe struct HIC_GEN_2
    {
    }

    internal unsafe struct HIC_GEN_3
    {
    }

    internal unsafe struct HIC_GEN_4
    {
    }

    internal unsafe struct EIDC_GEN_1
    {
    }

    internal unsafe struct _s__ThrowInfo
    {
    }

    internal unsafe struct _SCARD_IO_REQUEST
    {
    }

    internal unsafe struct _Mbstatet
    {
    }

    internal unsafe struct SCARD_READERSTATEW
    {
    }

    internal unsafe struct HIC
    {
    }

    internal unsafe struct HCIConfig
    {
    }

    internal unsafe struct _EXCEPTION_POINTERS
    {
    }

}

namespace IHIS2.lib.b
{
    internal struct Progress
    {
    }
}

namespace IHIS2.lib.a
{
    internal struct kn
    {
    }
}
