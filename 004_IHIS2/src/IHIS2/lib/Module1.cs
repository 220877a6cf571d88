/*
 * Helpers over raw pointers that work like native library routines, with addresses handled as
 * 32-bit uint values. They cover byte-wise character comparison, length and move routines, and an
 * Allocate/Deallocate pair that over-allocates large blocks to put them on 32-byte boundaries,
 * with the raw address stored just below. The rest are small routines on std structs that keep
 * either a first/last/end pointer triple or a size/reserve pair with an inline buffer, plus
 * iterators that hold a single pointer. Containers free storage through Tidy, which cleans each
 * element and then calls Deallocate with an element count and size that must match the allocation.
 * A SmartCard group fills an operation buffer, reports session and option state, and selects an
 * application. Many routines have empty bodies or return self unchanged.
 */
using System.Runtime.InteropServices;

namespace IHIS2.lib
{
    internal partial class Module1
    {
        /// <summary>
        /// Forwards to __ExceptionPtrDestroy; no memory is released by this method itself.
        /// </summary>
        internal static unsafe void DestroyExceptionPtr(std.exception_ptr* self) => __ExceptionPtrDestroy(self);

        [System.Runtime.CompilerServices.SpecialName()]
        internal static unsafe std.exception_ptr* CopyExceptionPtr(std.exception_ptr* self, std.exception_ptr* _Rhs)
        {
            // Copies _Rhs into self through __ExceptionPtrCopy and returns self, so the call can
            // be chained like an assignment.
            __ExceptionPtrCopy(self, _Rhs);
            return self;
        }

        internal static unsafe void* @new(uint _Size, void* _Where)
        {
            return _Where;
        }

        internal static unsafe void delete(void* _Ptr, void* _Where)
        {
        }

        /// <summary>
        /// Compares _Count bytes as unsigned values and returns -1, 0 or 1 at the first difference.
        /// For example, "ab" against "ac" with _Count 2 matches at 'a', then 'b' &lt; 'c' gives -1.
        /// Bytes past a difference are never read, and a zero byte does not stop the scan.
        /// </summary>
        internal static unsafe int CompareChars(sbyte* _First1, sbyte* _First2, uint _Count)
        {
            int result;
            // With _Count zero no byte is read, so neither pointer is touched and the result is 0.
            if (_Count == 0)
            {
                result = 0;
            }
            else
            {
                uint remaining = _Count;
                // Reading through byte* makes values 0x80 and above compare greater than 0x7F, the
                // reverse of what a signed sbyte comparison would give.
                byte* left = (byte*)_First1;
                byte* right = (byte*)_First2;
                result = 0;
                while (true)
                {
                    if (*left < *right)
                    {
                        result = -1;
                        break;
                    }
                    if (*left > *right)
                    {
                        result = 1;
                        break;
                    }
                    // The count is tested after each pair is compared, so exactly _Count pairs are
                    // checked before the loop exits with result still 0.
                    if (remaining == 1)
                    {
                        break;
                    }
                    remaining--;
                    ++left;
                    ++right;
                }
            }
            return result;
        }

        /// <summary>
        /// Counts the bytes before the first zero byte, not counting the zero itself: "abc"
        /// followed by zero gives 3. The input must be zero-terminated, or the scan runs past its
        /// end.
        /// </summary>
        internal static unsafe uint StringLength(sbyte* _First)
        {
            sbyte* end;
            uint length;
            if (((byte*)_First)[0] == 0)
            {
                length = 0;
            }
            else
            {
                end = _First;
                do
                {
                    ++end;
                }
                while (((byte*)end)[0] != 0);
                // end stops on the terminator, so the address difference equals the character
                // count.
                length = (uint)((byte*)end - (byte*)_First);
            }
            return length;
        }

        /// <summary>
        /// Moves _Count bytes from _First2 to _First1 and returns _First1. memmove allows the two
        /// ranges to overlap.
        /// </summary>
        internal static unsafe sbyte* MoveChars(sbyte* _First1, sbyte* _First2, uint _Count)
        {
            sbyte* result;
            // A zero count skips memmove entirely and still returns the destination.
            if (_Count == 0)
            {
                result = _First1;
            }
            else
            {
                result = (sbyte*)memmove(_First1, _First2, _Count);
            }
            return result;
        }

        internal static unsafe void AssignChar(sbyte* _Left, sbyte* _Right)
        {
            ((byte*)_Left)[0] = ((byte*)_Right)[0];
        }

        [return: MarshalAs(UnmanagedType.U1)]
        internal static unsafe bool CharsEqual(sbyte* _Left, sbyte* _Right)
        {
            // Equality is by raw byte value, with no case or locale handling.
            return ((byte*)_Left)[0] == ((byte*)_Right)[0];
        }

        /// <summary>
        /// The _Container_base0 and _Iterator_base0 forms of orphan, swap and adopt have empty
        /// bodies, so calling them changes nothing.
        /// </summary>
        internal static unsafe void OrphanAll(std._Container_base0* self)
        {
        }

        internal static unsafe void SwapAll(std._Container_base0* self, std._Container_base0* other)
        {
        }

        internal static unsafe void Adopt(std._Iterator_base0* self, void* parent)
        {
        }

        /// <summary>
        /// Always null, matching the Adopt for this base, which records no parent.
        /// </summary>
        internal static unsafe std._Container_base0* GetContainer(std._Iterator_base0* self)
        {
            return null;
        }

        [System.Runtime.CompilerServices.SpecialName()]
        internal static unsafe std._Container_base12* CopyConstruct(std._Container_base12* self, std._Container_base12* other)
        {
            // The new object gets a null _Myproxy and nothing is read from other, so a copy never
            // shares the source's proxy.
            self->_Myproxy = null;
            return self;
        }

        internal static unsafe void Adopt(std._Iterator_base12* self, std._Container_base12* _Parent)
        {
            // A null parent leaves the iterator's existing _Myproxy unchanged. Otherwise the
            // iterator takes the parent's proxy pointer.
            if (_Parent != null)
            {
                self->_Myproxy = _Parent->_Myproxy;
            }
        }

        /// <summary>
        /// Returns true when the bytes in [_First1, _Last1) equal the same number of bytes at
        /// _First2. An empty range counts as equal without reading _First2, and tag is not read.
        /// </summary>
        [return: MarshalAs(UnmanagedType.U1)]
        internal static unsafe bool RangesEqual(byte* _First1, byte* _Last1, byte* _First2, std.cs tag)
        {
            // The length is the address difference narrowed to int, so ranges must fit in int, and
            // _First2 must have at least that many readable bytes.
            int remaining = (int)((long)_Last1 - (long)_First1);
            byte* left = _First1;
            byte* right = _First2;
            if (remaining != 0)
            {
                while (true)
                {
                    if (*left != *right)
                    {
                        return false;
                    }
                    if (remaining == 1)
                    {
                        break;
                    }
                    remaining--;
                    ++left;
                    ++right;
                }
            }
            return true;
        }

        /// <summary>
        /// Returns storage for _Count elements of _Sz bytes, or null when _Count is zero, before
        /// any division takes place. Large requests with _Try_aligned_allocation set get a 32-byte
        /// aligned block, and its raw start is stored in the 4 bytes just below it for Deallocate
        /// to read back.
        /// </summary>
        internal static unsafe void* Allocate(uint _Count, uint _Sz, [MarshalAs(UnmanagedType.U1)] bool _Try_aligned_allocation)
        {
            uint raw;
            void* result;
            uint size;
            uint paddedSize;
            if (_Count == 0)
            {
                return null;
            }
            // Overflow guard: _Count * _Sz must fit in uint. With _Sz 12, counts up to 357913941
            // pass and 357913942 reaches bzk. _Sz must be nonzero because it is the divisor.
            if (uint.MaxValue / _Sz < _Count)
            {
                bzk();
            }
            size = _Count * _Sz;
            // Only blocks of 4096 bytes or more take the aligned path. Smaller or unflagged
            // requests go straight to @new with no header.
            if (_Try_aligned_allocation && 4096 <= size)
            {
                // The 35 extra bytes leave room to move up by as much as 31 bytes for alignment,
                // plus 4 bytes for the stored raw address.
                paddedSize = size + 35;
                // Wraparound check: a size within 35 of uint.MaxValue makes the sum wrap to a
                // smaller value than size.
                if (paddedSize <= size)
                {
                    bzk();
                }
                // The returned address is narrowed to uint, the same 32-bit form that Deallocate
                // reads back.
                raw = (uint)@new(paddedSize);
                if (raw == 0)
                {
                    _invalid_parameter_noinfo_noreturn();
                }
                // Adding 35 and then clearing the low five bits lands on a 32-byte boundary
                // between raw+4 and raw+35. Raw 0x1000 gives 0x1020 (offset 32), and raw 0x101C
                // also gives 0x1020 (offset 4). raw is then written at result-4, inside the
                // padding.
                result = (void*)(raw + 35 & ~31u);
                *(int*)((long)result - 4) = (int)raw;
            }
            else
            {
                // Unaligned path: the block from @new is returned directly, so Deallocate must see
                // a byte total below 4096 for it.
                result = @new(size);
                if (result == null)
                {
                    _invalid_parameter_noinfo_noreturn();
                }
            }
            return result;
        }

        /// <summary>
        /// Frees a block from Allocate. _Count and _Sz must be the values it was allocated with,
        /// because their product decides whether an aligned header is expected.
        /// </summary>
        internal static unsafe void Deallocate(void* _Ptr, uint _Count, uint _Sz)
        {
            uint raw;
            uint offset;
            // Same overflow bound as Allocate, so _Sz must again be nonzero.
            if (_Count > uint.MaxValue / _Sz)
            {
                _invalid_parameter_noinfo_noreturn();
            }
            // Any block totalling 4096 bytes or more is read as coming from the aligned path, so
            // such a block must have been allocated with _Try_aligned_allocation set.
            if (4096 <= _Count * _Sz)
            {
                // The checks here mirror Allocate: the pointer must be 32-byte aligned, the stored
                // raw address must lie below it, and the gap must be from 4 to 35 bytes.
                if (((uint)_Ptr & 31) != 0)
                {
                    _invalid_parameter_noinfo_noreturn();
                }
                raw = (uint)*(int*)((long)_Ptr - 4);
                if(!(raw < ((uint)_Ptr)))
                {
                    _invalid_parameter_noinfo_noreturn();
                }
                offset = (uint)((byte*)_Ptr - (byte*)raw);
                if (4 > offset)
                {
                    _invalid_parameter_noinfo_noreturn();
                }
                if (offset > 35)
                {
                    _invalid_parameter_noinfo_noreturn();
                }
                // delete receives the raw block, not the aligned pointer handed out by Allocate.
                _Ptr = (void*)raw;
            }
            delete(_Ptr);
        }

        [System.Runtime.CompilerServices.SpecialName()]
        internal static unsafe std.dr* CopyConstruct(std.dr* self, std.dr* other)
        {
            // Returns self without reading other.
            return self;
        }

        internal static unsafe StructHandle* InitStructHandle(StructHandle* self)
        {
            // Puts mapping, isClosed and ownsHandle into their zero state and returns self for
            // chaining.
            self->mapping = null;
            self->isClosed = 0;
            self->ownsHandle = 0;
            return self;
        }

        [System.Runtime.CompilerServices.SpecialName()]
        internal static unsafe std.eb* CopyConstruct(std.eb* self, std.eb* other)
        {
            return self;
        }

        internal static unsafe uint GetProtocolVersion(SmartCard* self)
        {
            // Returns the same constant for every card; self is not read.
            return 184549377;
        }

        /// <summary>
        /// Writes five fields of self into self-&gt;operation, starting at its third byte and
        /// leaving the first two bytes as they were. Each offset is the previous offset plus the
        /// previous third argument (0, 2, 5, 10, 26 from 2, 3, 5, 16), so changing one third
        /// argument means moving every later offset. Always returns 0.
        /// </summary>
        internal static unsafe uint BuildOperationData(SmartCard* self)
        {
            byte* opData;
            opData = self->operation + 2;
            WriteByteToBCD(opData, 0, 2, self->deviceSerial);
            WriteByteToBCD(opData, 2, 3, self->drcSerial);
            WriteByteToBCD(opData, 5, 5, self->functionHash);
            WriteByteToBCD(opData, 10, 16, self->timestamp14);
            WriteByteToBCD(opData, 26, 2, self->flag);
            return 0;
        }

        [return: MarshalAs(UnmanagedType.U1)]
        internal static unsafe bool IsPrimaryOptionEnabled(SmartCard* self)
        {
            // Both option checks return false whatever the card state.
            return false;
        }

        [return: MarshalAs(UnmanagedType.U1)]
        internal static unsafe bool IsSecondaryOptionEnabled(SmartCard* self)
        {
            return false;
        }

        [return: MarshalAs(UnmanagedType.U1)]
        internal static unsafe bool CheckSessionState(SmartCard* self)
        {
            // An open session gives false without calling ays; ays decides only when sessionOpen
            // is zero.
            if (self->sessionOpen != 0)
            {
                return false;
            }
            return ays(self);
        }

        internal static unsafe byte IsCp1Present(SmartCard* self)
        {
            // Returns the stored byte as is; nothing is queried from the card here.
            return self->cp1Present;
        }

        internal static unsafe byte IsCp2Present(SmartCard* self)
        {
            return self->cp2Present;
        }

        /// <summary>
        /// With no open session, the IAS application is selected. With a session open, the
        /// compatibility application is selected only when compatibilityApplication is set.
        /// Otherwise nothing is selected.
        /// </summary>
        internal static unsafe void SelectApplication(SmartCard* self)
        {
            if (self->sessionOpen == 0)
            {
                SelectIASApplication(self);
            }
            else if (self->compatibilityApplication != 0)
            {
                SelectCompatibilityApplication(self);
            }
        }

        internal static unsafe std.ai* InitRange(std.ai* self, std.ec* _First_arg, std.ec* _Last_arg)
        {
            // Records the two pointers without copying the elements between them.
            self->_Myfirst = _First_arg;
            self->_Mylast = _Last_arg;
            return self;
        }

        [return: MarshalAs(UnmanagedType.U1)]
        internal static unsafe bool IteratorNotEquals(std.ed* self, std.ed* _Right)
        {
            // Two iterators differ exactly when their element addresses differ; IteratorEquals is
            // the opposite test.
            return self->_Myptr != _Right->_Myptr;
        }

        internal static unsafe std.ee* Increment(std.ee* self)
        {
            // Typed pointer arithmetic moves forward by one whole element, not by one byte.
            self->_Ptr++;
            return self;
        }

        internal static unsafe std.ec* Dereference(std.ee* self)
        {
            return self->_Ptr;
        }

        internal static unsafe std.ee* End(std.ef* self, std.ee* result)
        {
            // End and Begin fill the caller's result and return it, so they need no storage of
            // their own.
            result->_Ptr = self->_Mylast;
            return result;
        }

        internal static unsafe std.ee* Begin(std.ef* self, std.ee* result)
        {
            result->_Ptr = self->_Myfirst;
            return result;
        }

        internal static unsafe void DestroyVector(std.ef* self)
        {
            // Destruction is Tidy, which cleans each element before the block is released.
            Tidy(self);
        }

        internal static unsafe std.eg* ConstructAllocator(std.eg* self)
        {
            return self;
        }

        internal static unsafe uint Size(std.eh* self)
        {
            // The difference of two SlotInfo pointers counts elements, not bytes.
            return (uint)(self->_Mylast - self->_Myfirst);
        }

        internal static unsafe void DestroyVector(std.eh* self)
        {
            Tidy(self);
        }

        internal static unsafe std.eh* ConstructVector(std.eh* self)
        {
            // Three null pointers is the empty, unallocated state; Tidy checks _Myfirst for it.
            self->_Myfirst = null;
            self->_Mylast = null;
            self->_Myend = null;
            return self;
        }

        internal static unsafe std.aj* InitRange(std.aj* self, byte* _First_arg, byte* _Last_arg)
        {
            self->_Myfirst = _First_arg;
            self->_Mylast = _Last_arg;
            return self;
        }

        internal static unsafe byte* Data(std.ec* self)
        {
            // The first element's address is held in _Bx._Ptr rather than in a _Myfirst field.
            return self->_Bx._Ptr;
        }

        internal static unsafe byte* At(std.ec* self, uint _Pos)
        {
            // No range check is made, so _Pos must be below Size.
            return self->_Bx._Ptr + _Pos;
        }

        [return: MarshalAs(UnmanagedType.U1)]
        internal static unsafe bool IsEmpty(std.ec* self)
        {
            // Empty when the end pointer equals the start, including when both are null.
            return self->_Bx._Ptr == self->_Mylast;
        }

        internal static unsafe uint Size(std.ec* self)
        {
            // Byte pointers make this difference a byte count.
            return (uint)(self->_Mylast - self->_Bx._Ptr);
        }

        internal static unsafe std.bj* End(std.ec* self, std.bj* result)
        {
            result->_Ptr = self->_Mylast;
            return result;
        }

        internal static unsafe std.bj* Begin(std.ec* self, std.bj* result)
        {
            result->_Ptr = self->_Bx._Ptr;
            return result;
        }

        internal static unsafe void DestroyVector(std.ec* self)
        {
            Tidy(self);
        }

        /// <summary>
        /// Moves _Right's three pointers into self after releasing self's own block, then nulls
        /// _Right so only one object holds the block.
        /// </summary>
        internal static unsafe std.ec* MoveAssign(std.ec* self, std.ec* _Right)
        {
            byte* first;
            byte* last;
            byte* end;
            // Without the self check, Tidy would free the very block that is about to be taken
            // back.
            if ((self != _Right))
            {
                Tidy(self);
                first = _Right->_Bx._Ptr;
                last = _Right->_Mylast;
                end = _Right->_Myend;
                self->_Bx._Ptr = first;
                self->_Mylast = last;
                self->_Myend = end;
                _Right->_Bx._Ptr = null;
                _Right->_Mylast = null;
                _Right->_Myend = null;
            }
            return self;
        }

        internal static unsafe std.ec* ConstructVector(std.ec* self)
        {
            self->_Bx._Ptr = null;
            self->_Mylast = null;
            self->_Myend = null;
            return self;
        }

        internal static unsafe std.ei* ConstructAllocator(std.ei* self)
        {
            return self;
        }

        /// <summary>
        /// Measures _Ptr up to its zero byte, then passes all of self (offset 0, _Mysize
        /// characters) and that many bytes of _Ptr to bap.
        /// </summary>
        internal static unsafe int Compare(std.ds* self, sbyte* _Ptr)
        {
            sbyte* _Ptr2;
            uint _Count;
            // Same length scan as StringLength: an empty string gives _Count 0 without stepping
            // the pointer.
            if (((byte*)_Ptr)[0] == 0)
            {
                _Count = 0;
            }
            else
            {
                _Ptr2 = _Ptr;
                do
                {
                    ++_Ptr2;
                }
                while (((byte*)_Ptr2)[0] != 0);
                _Count = (uint)((byte*)_Ptr2 - (byte*)_Ptr);
            }
            return bap(self, 0, self->_Mysize, _Ptr, _Count);
        }

        internal static unsafe uint Find(std.ds* self, sbyte* _Ptr, uint _Off)
        {
            sbyte* _Ptr2;
            uint _Count;
            if (((byte*)_Ptr)[0] == 0)
            {
                _Count = 0;
            }
            else
            {
                _Ptr2 = _Ptr;
                do
                {
                    ++_Ptr2;
                }
                while (((byte*)_Ptr2)[0] != 0);
                _Count = (uint)((byte*)_Ptr2 - (byte*)_Ptr);
            }
            // The search text, its length and the starting offset _Off go to bar, and its result
            // is returned unchanged.
            return bar(self, _Ptr, _Off, _Count);
        }

        internal static unsafe uint ReverseFind(std.ds* self, sbyte* _Ptr, uint _Off)
        {
            sbyte* _Ptr2;
            uint _Count;
            if (((byte*)_Ptr)[0] == 0)
            {
                _Count = 0;
            }
            else
            {
                _Ptr2 = _Ptr;
                do
                {
                    ++_Ptr2;
                }
                while (((byte*)_Ptr2)[0] != 0);
                _Count = (uint)((byte*)_Ptr2 - (byte*)_Ptr);
            }
            // Same length scan as Find, with the search handed to bas.
            return bas(self, _Ptr, _Off, _Count);
        }

        internal static unsafe uint FindFirstOf(std.ds* self, sbyte* _Ptr, uint _Off)
        {
            sbyte* _Ptr2;
            uint _Count;
            if (((byte*)_Ptr)[0] == 0)
            {
                _Count = 0;
            }
            else
            {
                _Ptr2 = _Ptr;
                do
                {
                    ++_Ptr2;
                }
                while (((byte*)_Ptr2)[0] != 0);
                _Count = (uint)((byte*)_Ptr2 - (byte*)_Ptr);
            }
            // Same length scan again, with the search handed to bat.
            return bat(self, _Ptr, _Off, _Count);
        }

        [return: MarshalAs(UnmanagedType.U1)]
        internal static unsafe bool IsEmpty(std.ds* self)
        {
            // Only the stored size is tested; the characters are not examined.
            return self->_Mysize == 0;
        }

        internal static unsafe uint Length(std.ds* self)
        {
            return self->_Mysize;
        }

        internal static unsafe std.ce* End(std.ds* self, std.ce* result)
        {
            sbyte* _Ptr;
            // Where the characters live depends on _Myres. At 16 or more they are at _Bx._Ptr;
            // below 16 they start at the object's own address. With _Myres 15 and _Mysize 5, the
            // end is (sbyte*)self + 5.
            if (self->_Myres >= 16)
            {
                _Ptr = self->_Bx._Ptr;
            }
            else
            {
                _Ptr = (sbyte*)self;
            }
            result->_Ptr = _Ptr + self->_Mysize;
            return result;
        }

        internal static unsafe std.ce* Begin(std.ds* self, std.ce* result)
        {
            sbyte* _Ptr;
            // Uses the same _Myres test as End, so Begin and End always refer to the same buffer.
            if (self->_Myres >= 16)
            {
                _Ptr = self->_Bx._Ptr;
            }
            else
            {
                _Ptr = (sbyte*)self;
            }
            result->_Ptr = _Ptr;
            return result;
        }

        /// <summary>
        /// Appends the bytes at _Ptr, excluding their zero terminator, through bba and returns what
        /// bba returns.
        /// </summary>
        internal static unsafe std.ds* Append(std.ds* self, sbyte* _Ptr)
        {
            sbyte* _Ptr2;
            uint _Count;
            if (((byte*)_Ptr)[0] == 0)
            {
                _Count = 0;
            }
            else
            {
                _Ptr2 = _Ptr;
                do
                {
                    ++_Ptr2;
                }
                while (((byte*)_Ptr2)[0] != 0);
                _Count = (uint)((byte*)_Ptr2 - (byte*)_Ptr);
            }
            return bba(self, _Ptr, _Count);
        }

        internal static unsafe std.ds* Append(std.ds* self, std.ds* _Right)
        {
            // Whole-object append: offset 0 and count uint.MaxValue are passed, so any limit on
            // the count is left to bba.
            return bba(self, _Right, 0, uint.MaxValue);
        }

        /// <summary>
        /// Same length scan and call as the character-pointer Append.
        /// </summary>
        internal static unsafe std.ds* AppendAssign(std.ds* self, sbyte* _Ptr)
        {
            sbyte* _Ptr2;
            uint _Count;
            if (((byte*)_Ptr)[0] == 0)
            {
                _Count = 0;
            }
            else
            {
                _Ptr2 = _Ptr;
                do
                {
                    ++_Ptr2;
                }
                while (((byte*)_Ptr2)[0] != 0);
                _Count = (uint)((byte*)_Ptr2 - (byte*)_Ptr);
            }
            return bba(self, _Ptr, _Count);
        }

        internal static unsafe std.ds* AppendAssign(std.ds* self, std.ds* _Right)
        {
            return bba(self, _Right, 0, uint.MaxValue);
        }

        /// <summary>
        /// Replaces the contents with the bytes at _Ptr up to their zero byte, through bdg.
        /// </summary>
        internal static unsafe std.ds* AssignOperator(std.ds* self, sbyte* _Ptr)
        {
            sbyte* _Ptr2;
            uint _Count;
            if (((byte*)_Ptr)[0] == 0)
            {
                _Count = 0;
            }
            else
            {
                _Ptr2 = _Ptr;
                do
                {
                    ++_Ptr2;
                }
                while (((byte*)_Ptr2)[0] != 0);
                _Count = (uint)((byte*)_Ptr2 - (byte*)_Ptr);
            }
            return bdg(self, _Ptr, _Count);
        }

        internal static unsafe std.ds* AssignOperator(std.ds* self, std.ds* _Right)
        {
            // Self-assignment is skipped, so bdg never reads from the object it is rewriting.
            if ((self != _Right))
            {
                bdg(self, _Right, 0, uint.MaxValue);
            }
            return self;
        }

        internal static unsafe void DestroyString(std.ds* self)
        {
            // Destruction calls bdb with true; the construction paths below call it with false.
            bdb(self, true, 0);
        }

        internal static unsafe std.ds* MoveAssign(std.ds* self, std.ds* _Right)
        {
            if ((self != _Right))
            {
                // bdb runs with true, as in DestroyString, before MoveFrom overwrites size,
                // reserve and buffer.
                bdb(self, true, 0);
                MoveFrom(self, _Right);
            }
            return self;
        }

        internal static unsafe std.ds* MoveConstructString(std.ds* self, std.ds* _Right)
        {
            // Size and reserve are zeroed and bdb run before MoveFrom, so MoveFrom writes into a
            // defined empty object rather than arbitrary memory.
            self->_Mysize = 0;
            self->_Myres = 0;
            bdb(self, false, 0);
            MoveFrom(self, _Right);
            return self;
        }

        internal static unsafe std.ds* ConstructString(std.ds* self, sbyte* _Ptr)
        {
            sbyte* _Ptr2;
            uint _Count;
            self->_Mysize = 0;
            self->_Myres = 0;
            // Sets up the empty state first, then assigns the bytes at _Ptr up to their zero byte.
            bdb(self, false, 0);
            if (((byte*)_Ptr)[0] == 0)
            {
                _Count = 0;
            }
            else
            {
                _Ptr2 = _Ptr;
                do
                {
                    ++_Ptr2;
                }
                while (((byte*)_Ptr2)[0] != 0);
                _Count = (uint)((byte*)_Ptr2 - (byte*)_Ptr);
            }
            bdg(self, _Ptr, _Count);
            return self;
        }

        internal static unsafe std.ds* ConstructString(std.ds* self)
        {
            self->_Mysize = 0;
            self->_Myres = 0;
            bdb(self, false, 0);
            return self;
        }

        [System.Runtime.CompilerServices.SpecialName()]
        internal static unsafe std.ds* ConstructString(std.ds* self, std.ds* _Right)
        {
            self->_Mysize = 0;
            self->_Myres = 0;
            bdb(self, false, 0);
            // Copies _Right by assigning its whole range through bdg after the same empty setup.
            bdg(self, _Right, 0, uint.MaxValue);
            return self;
        }

        internal static unsafe std.fa* ConstructAllocator(std.fa* self)
        {
            return self;
        }

        internal static unsafe std.ec* End(std.ai* self)
        {
            return self->_Mylast;
        }

        internal static unsafe std.ec* Begin(std.ai* self)
        {
            return self->_Myfirst;
        }

        [return: MarshalAs(UnmanagedType.U1)]
        internal static unsafe bool IteratorEquals(std.ed* self, std.ed* _Right)
        {
            return self->_Myptr == _Right->_Myptr;
        }

        internal static unsafe std.ed* Increment(std.ed* self)
        {
            self->_Myptr++;
            return self;
        }

        internal static unsafe std.ec* Dereference(std.ed* self)
        {
            return self->_Myptr;
        }

        internal static unsafe std.ee* InitIterator(std.ee* self, std.ec* _Parg, std._Container_base0* _Pvector)
        {
            // _Pvector is not stored; the iterator keeps only the element pointer.
            self->_Ptr = _Parg;
            return self;
        }

        internal static unsafe std.ec** GetLastRef(std.fk* self)
        {
            // These getters return a field's address so the caller can update the field in place.
            return &self->_Mylast;
        }

        internal static unsafe std.ec** GetFirstRef(std.fk* self)
        {
            return &self->_Myfirst;
        }

        internal static unsafe std.fl* GetData(std.fk* self)
        {
            // Returns self reinterpreted as std.fl*; no separate object is created.
            return (std.fl*)self;
        }

        internal static unsafe std.fk* ConstructStorage(std.fk* self, std.eg* _Al)
        {
            // _Al is not read; only the three pointers are cleared.
            self->_Myfirst = null;
            self->_Mylast = null;
            self->_Myend = null;
            return self;
        }

        /// <summary>
        /// Runs Tidy on every element in [_Myfirst, _Mylast), frees the whole block sized by _Myend
        /// rather than _Mylast, then nulls all three pointers so a second call does nothing.
        /// </summary>
        internal static unsafe void Tidy(std.ef* self)
        {
            std.ec* _First;
            std.ec* _Last;
            std.ec* _Ptr;
            _First = self->_Myfirst;
            if (_First != null)
            {
                _Last = self->_Mylast;
                _Ptr = _First;
                if ((_Ptr != _Last))
                {
                    do
                    {
                        Tidy(_Ptr);
                        _Ptr++;
                    }
                    while ((_Ptr != _Last));
                }
                _First = self->_Myfirst;
                // The capacity count and element size 12 passed here must match the block's
                // allocation, as Deallocate requires.
                Deallocate(_First, (uint)(self->_Myend - _First), 12);
                self->_Myfirst = null;
                self->_Mylast = null;
                self->_Myend = null;
            }
        }

        internal static unsafe SlotInfo** GetLastRef(std.fm* self)
        {
            return &self->_Mylast;
        }

        internal static unsafe SlotInfo** GetFirstRef(std.fm* self)
        {
            return &self->_Myfirst;
        }

        internal static unsafe SlotInfo** GetFirstRefConst(std.fm* self)
        {
            return &self->_Myfirst;
        }

        internal static unsafe std.fm* ConstructStorage(std.fm* self, std.fn* _Al)
        {
            self->_Myfirst = null;
            self->_Mylast = null;
            self->_Myend = null;
            return self;
        }

        /// <summary>
        /// Same sequence for SlotInfo elements: bkr on each, then a release with sizeof(SlotInfo)
        /// as the element size.
        /// </summary>
        internal static unsafe void Tidy(std.eh* self)
        {
            SlotInfo* _First;
            SlotInfo* _Last;
            SlotInfo* _Ptr;
            _First = self->_Myfirst;
            if (_First != null)
            {
                _Last = self->_Mylast;
                _Ptr = _First;
                if ((_Ptr != _Last))
                {
                    do
                    {
                        bkr(_Ptr);
                        _Ptr++;
                    }
                    while ((_Ptr != _Last));
                }
                _First = self->_Myfirst;
                Deallocate(_First, (uint)(self->_Myend - _First), (uint)sizeof(SlotInfo));
                self->_Myfirst = null;
                self->_Mylast = null;
                self->_Myend = null;
            }
        }

        internal static unsafe std.fn* ConstructAllocator(std.fn* self)
        {
            return self;
        }

        internal static unsafe byte* End(std.aj* self)
        {
            return self->_Mylast;
        }

        internal static unsafe byte* Begin(std.aj* self)
        {
            return self->_Myfirst;
        }

        internal static unsafe std.bj* InitIterator(std.bj* self, byte* _Parg, std._Container_base0* _Pvector)
        {
            self->_Ptr = _Parg;
            return self;
        }

        internal static unsafe void Deallocate(std.fo* self, byte* _Ptr, uint _Count)
        {
            // With element size 1, _Count is a plain byte count.
            Deallocate(_Ptr, _Count, 1);
        }

        internal static unsafe std.fo* SelectOnCopy(std.fo* self, std.fo* result, std._Nil tag)
        {
            // Returns result untouched; self and tag are not read.
            return result;
        }

        internal static unsafe byte** GetEndRef(std.fq* self)
        {
            return &self->_Myend;
        }

        internal static unsafe byte** GetLastRef(std.fq* self)
        {
            return &self->_Mylast;
        }

        internal static unsafe byte** GetLastRefConst(std.fq* self)
        {
            return &self->_Mylast;
        }

        internal static unsafe byte** GetFirstRef(std.fq* self)
        {
            return &self->_Myfirst;
        }

        internal static unsafe byte** GetFirstRefConst(std.fq* self)
        {
            return &self->_Myfirst;
        }

        internal static unsafe std.fr* GetData(std.fq* self)
        {
            return (std.fr*)self;
        }

        internal static unsafe std.fo* GetAllocator(std.fq* self)
        {
            // The allocator is reinterpreted from self's own address rather than read from a
            // separate field.
            return (std.fo*)self;
        }

        internal static unsafe std.fo* GetAllocatorConst(std.fq* self)
        {
            return (std.fo*)self;
        }

        /// <summary>
        /// The proxy routines for this storage have empty bodies, so calling them changes nothing.
        /// </summary>
        internal static unsafe void FreeProxy(std.fq* self)
        {
        }

        internal static unsafe void AllocProxy(std.fq* self, std.fo* _Al)
        {
        }

        internal static unsafe void MoveAlloc(std.fq* self, std.fo* _Al)
        {
        }

        internal static unsafe std.fq* ConstructStorage(std.fq* self, std.ei* _Al)
        {
            self->_Myfirst = null;
            self->_Mylast = null;
            self->_Myend = null;
            return self;
        }

        internal static unsafe std.fq* ConstructStorageMove(std.fq* self, std.ei* _Al)
        {
            // Move construction clears the pointers exactly as plain construction does; _Al is not
            // read.
            self->_Myfirst = null;
            self->_Mylast = null;
            self->_Myend = null;
            return self;
        }

        /// <summary>
        /// Frees the byte block sized by capacity and nulls all three pointers. Storage that is
        /// already null is left alone.
        /// </summary>
        internal static unsafe void Tidy(std.ec* self)
        {
            byte* _First;
            _First = self->_Bx._Ptr;
            if (_First != null)
            {
                Deallocate(_First, (uint)(self->_Myend - _First), 1);
                self->_Bx._Ptr = null;
                self->_Mylast = null;
                self->_Myend = null;
            }
        }

        internal static unsafe void OrphanRange(std.ec* self, byte* _First, byte* _Last)
        {
        }

        internal static unsafe void Clear(std.ec* self)
        {
            // Only the end pointer moves, so the block and its capacity stay for reuse.
            self->_Mylast = self->_Bx._Ptr;
        }

        internal static unsafe std.cm* End(std.ec* self, std.cm* result)
        {
            result->_Ptr = self->_Mylast;
            return result;
        }

        internal static unsafe std.cm* Begin(std.ec* self, std.cm* result)
        {
            result->_Ptr = self->_Bx._Ptr;
            return result;
        }

        internal static unsafe uint Capacity(std.ec* self)
        {
            // Capacity in bytes, from the start of the block to _Myend.
            return (uint)(self->_Myend - self->_Bx._Ptr);
        }

        /// <summary>
        /// Takes _Right's block and leaves _Right empty, but never releases a block self already
        /// held. Self must hold no block beforehand, or that block is left with no owner.
        /// </summary>
        internal static unsafe void TakeContents(std.ec* self, std.ec* _Right)
        {
            byte* _Ptr;
            byte* _Mylast;
            byte* _Myend;
            _Ptr = _Right->_Bx._Ptr;
            _Mylast = _Right->_Mylast;
            _Myend = _Right->_Myend;
            self->_Bx._Ptr = _Ptr;
            self->_Mylast = _Mylast;
            self->_Myend = _Myend;
            _Right->_Bx._Ptr = null;
            _Right->_Mylast = null;
            _Right->_Myend = null;
        }

        internal static unsafe std.ce* InitIterator(std.ce* self, sbyte* _Parg, std._Container_base0* _Pstring)
        {
            self->_Ptr = _Parg;
            return self;
        }

        internal static unsafe std.fy* SelectOnCopy(std.fy* self, std.fy* result, std._Nil tag)
        {
            return result;
        }

        internal static unsafe uint* GetSizeRef(std.ga* self)
        {
            return &self->_Mysize;
        }

        internal static unsafe uint* GetSizeRefConst(std.ga* self)
        {
            return &self->_Mysize;
        }

        internal static unsafe std.gb* GetData(std.ga* self)
        {
            return (std.gb*)self;
        }

        internal static unsafe std.fy* GetAllocator(std.ga* self)
        {
            return (std.fy*)self;
        }

        internal static unsafe std.fy* GetAllocatorConst(std.ga* self)
        {
            return (std.fy*)self;
        }

        internal static unsafe void AllocProxy(std.ga* self, std.fy* _Al)
        {
        }

        internal static unsafe void MoveAlloc(std.ga* self, std.fy* _Al)
        {
        }

        internal static unsafe std.ga* ConstructStorage(std.ga* self, std.fa* _Al)
        {
            // Zeroes size and reserve only; the inline bytes are left as they were.
            self->_Mysize = 0;
            self->_Myres = 0;
            return self;
        }

        internal static unsafe std.ga* ConstructStorageMove(std.ga* self, std.fa* _Al)
        {
            self->_Mysize = 0;
            self->_Myres = 0;
            return self;
        }

        internal static unsafe std.fa* GetAllocator(std.ds* self, std.fa* result)
        {
            // Returns result as given; self is not read.
            return result;
        }

        internal static unsafe uint Capacity(std.ds* self)
        {
            // Reports _Myres, the value that also selects inline or pointed-to storage in Begin
            // and End.
            return self->_Myres;
        }

        internal static unsafe uint Size(std.ds* self)
        {
            return self->_Mysize;
        }

        internal static unsafe std.ds* Assign(std.ds* self, sbyte* _Ptr)
        {
            sbyte* _Ptr2;
            uint _Count;
            if (((byte*)_Ptr)[0] == 0)
            {
                _Count = 0;
            }
            else
            {
                _Ptr2 = _Ptr;
                do
                {
                    ++_Ptr2;
                }
                while (((byte*)_Ptr2)[0] != 0);
                _Count = (uint)((byte*)_Ptr2 - (byte*)_Ptr);
            }
            return bdg(self, _Ptr, _Count);
        }

        internal static unsafe std.ds* Assign(std.ds* self, std.ds* _Right)
        {
            return bdg(self, _Right, 0, uint.MaxValue);
        }

        /// <summary>
        /// Moves _Right into self. Inline characters (_Myres below 16) are copied; otherwise self
        /// takes the pointer and _Right's is nulled, so the block has one owner. Size and reserve
        /// are then copied, and bdb(_Right, false, 0) runs on _Right.
        /// </summary>
        internal static unsafe void MoveFrom(std.ds* self, std.ds* _Right)
        {
            uint length;
            if (_Right->_Myres < 16)
            {
                // One byte more than the size is copied from _Right's start: _Mysize 5 copies 6
                // bytes. The nonzero test fails only when _Mysize is uint.MaxValue and the sum
                // wraps to 0.
                length = _Right->_Mysize + 1;
                if (length != 0)
                {
                    memmove(self, _Right, length);
                }
            }
            else
            {
                if (self != null)
                {
                    self->_Bx._Ptr = _Right->_Bx._Ptr;
                }
                _Right->_Bx._Ptr = null;
            }
            self->_Mysize = _Right->_Mysize;
            self->_Myres = _Right->_Myres;
            bdb(_Right, false, 0);
        }

        internal static unsafe std.ds* ConstructString(std.ds* self, std.ds* _Right, uint _Roff, uint _Count, std.fa* _Al)
        {
            // After the empty setup, _Roff and _Count go to bdg together with _Right; _Al is not
            // read.
            self->_Mysize = 0;
            self->_Myres = 0;
            bdb(self, false, 0);
            bdg(self, _Right, _Roff, _Count);
            return self;
        }

        internal static unsafe std.fl* GetData(std.gf* self)
        {
            return (std.fl*)self;
        }

        /// <summary>
        /// The body is empty, so no compatibility is enforced between the two iterators.
        /// </summary>
        internal static unsafe void CheckCompatible(std.ed* self, std.ed* other)
        {
        }

        internal static unsafe std.ed* InitIterator(std.ed* self, std.ec* _Parg, std._Container_base0* _Pvector)
        {
            self->_Myptr = _Parg;
            return self;
        }

        internal static unsafe void Deallocate(std.gg* self, std.ec* _Ptr, uint _Count)
        {
            // Element size 12, the same size Tidy for std.ef uses.
            Deallocate(_Ptr, _Count, 12);
        }

        internal static unsafe std.ec** GetEndRef(std.fk* self)
        {
            return &self->_Myend;
        }

        internal static unsafe std.gg* GetAllocator(std.fk* self)
        {
            return (std.gg*)self;
        }

        internal static unsafe void FreeProxy(std.fk* self)
        {
        }

        /// <summary>
        /// Tidies each element in [_First, _Last) but neither frees the outer block nor moves
        /// _Mylast.
        /// </summary>
        internal static unsafe void DestroyRange(std.ef* self, std.ec* _First, std.ec* _Last)
        {
            std.ec* _Ptr;
            _Ptr = _First;
            if ((_First != _Last))
            {
                do
                {
                    Tidy(_Ptr);
                    _Ptr++;
                }
                while ((_Ptr != _Last));
            }
        }

        internal static unsafe void Deallocate(std.gi* self, SlotInfo* _Ptr, uint _Count)
        {
            // sizeof(SlotInfo) is the element size, the same one Tidy for std.eh uses.
            Deallocate(_Ptr, _Count, (uint)sizeof(SlotInfo));
        }

        internal static unsafe SlotInfo** GetEndRef(std.fm* self)
        {
            return &self->_Myend;
        }

        internal static unsafe SlotInfo** GetLastRefConst(std.fm* self)
        {
            return &self->_Mylast;
        }

        internal static unsafe std.gk* GetData(std.fm* self)
        {
            return (std.gk*)self;
        }

        internal static unsafe std.gk* GetDataConst(std.fm* self)
        {
            return (std.gk*)self;
        }

        internal static unsafe std.gi* GetAllocator(std.fm* self)
        {
            return (std.gi*)self;
        }

        internal static unsafe void FreeProxy(std.fm* self)
        {
        }

        /// <summary>
        /// Runs bkr on each SlotInfo in the range, leaving the storage and the pointers as they
        /// are.
        /// </summary>
        internal static unsafe void DestroyRange(std.eh* self, SlotInfo* _First, SlotInfo* _Last)
        {
            SlotInfo* _Ptr;
            _Ptr = _First;
            if ((_First != _Last))
            {
                do
                {
                    bkr(_Ptr);
                    _Ptr++;
                }
                while ((_Ptr != _Last));
            }
        }

        internal static unsafe std.fr* GetData(std.gl* self)
        {
            return (std.fr*)self;
        }

        internal static unsafe std.fo* GetAllocator(std.gl* self)
        {
            return (std.fo*)self;
        }

        internal static unsafe std.fo* GetAllocatorConst(std.gl* self)
        {
            return (std.fo*)self;
        }

        internal static unsafe std.cm* InitIterator(std.cm* self, byte* _Parg, std._Container_base0* _Pvector)
        {
            self->_Ptr = _Parg;
            return self;
        }

        internal static unsafe std.ei* CopyAllocator(std.ei* self, std.ei* _Al)
        {
            // Returns self; _Al is not read.
            return self;
        }

        internal static unsafe byte* Allocate(std.fo* self, uint _Count)
        {
            // Always asks for the aligned path, so byte blocks of 4096 or more get the header that
            // Deallocate expects at that size.
            return (byte*)Allocate(_Count, 1, true);
        }

        internal static unsafe std.fo* ConvertAllocator(std.fo* self, std.ei* _Right)
        {
            return self;
        }

        internal static unsafe byte** GetEndRefConst(std.fq* self)
        {
            return &self->_Myend;
        }

        internal static unsafe std.fr* GetDataConst(std.fq* self)
        {
            return (std.fr*)self;
        }

        internal static unsafe uint MaxSize(std.ec* self)
        {
            // Returns uint.MaxValue whatever the contents.
            return uint.MaxValue;
        }

    }
}
