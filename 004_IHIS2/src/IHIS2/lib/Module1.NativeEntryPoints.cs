/*
 * Gathers the native entry points and pinned static state that Module1 works through. Each static
 * field carries FixedAddressValueType, so its storage keeps one address and can be handed to
 * native code as a raw pointer. The DllImport methods bind exports of Windows system libraries,
 * the C and C++ runtimes and HCI.dll by name, and each is looked up on its first call. The other
 * extern methods name no library and carry MethodImplOptions.Unmanaged, which marks their bodies
 * as native code. Wherever a method takes a raw pointer, managed memory passed in must stay fixed
 * until the call returns.
 */
using System.Runtime.CompilerServices;
using System.Runtime.ConstrainedExecution;
using System.Runtime.InteropServices;
using System.Security;

namespace IHIS2.lib;

internal partial class Module1
{
	/// <summary>
	/// FixedAddressValueType keeps this field's storage at one address for the lifetime of the app
	/// domain, so a pointer taken to it stays valid across garbage collections. Every field in this
	/// block carries the same attribute, which allows their addresses to be passed to the extern
	/// methods below.
	/// </summary>
	[FixedAddressValueType]
	internal static b.Progress firstProgress;

	/// <summary>
	/// A 32-bit step counter beside firstProgress. Being static, it is a single value shared by all
	/// threads in the app domain, so concurrent callers see each other's writes.
	/// </summary>
	[FixedAddressValueType]
	internal static int firstProgressStep;

	/// <summary>
	/// Separate pinned storage of the same type as firstProgress, so writing one progress field
	/// leaves the others untouched.
	/// </summary>
	[FixedAddressValueType]
	internal static b.Progress secondProgress;

	/// <summary>
	/// Int step value declared next to secondProgress. Like every static int it reads as zero until
	/// assigned.
	/// </summary>
	[FixedAddressValueType]
	internal static int secondProgressStep;

	/// <summary>
	/// Declared without a matching step field, as is fourthProgress.
	/// </summary>
	[FixedAddressValueType]
	internal static b.Progress thirdProgress;

	/// <summary>
	/// A static bool flag, so it reads false until something assigns it. Its fixed address also
	/// allows native code to poll it through a pointer.
	/// </summary>
	[FixedAddressValueType]
	internal static bool progressRunning;

	/// <summary>
	/// Fourth pinned field of the same type as firstProgress.
	/// </summary>
	[FixedAddressValueType]
	internal static b.Progress fourthProgress;

	/// <summary>
	/// Typed as a pointer to parameterless native function pointers, so it addresses one slot in an
	/// array of callbacks rather than a single callback. It holds null until assigned.
	/// </summary>
	[FixedAddressValueType]
	internal unsafe static delegate*<void>* __onexitend_app_domain;

	/// <summary>
	/// An untyped native pointer that is null until assigned. Because it is void*, any reader must
	/// cast it to the real type before dereferencing it.
	/// </summary>
	[FixedAddressValueType]
	internal unsafe static void* nativeContext;

	/// <summary>
	/// Int state kept beside nativeContext. It defaults to zero.
	/// </summary>
	[FixedAddressValueType]
	internal static int nativeContextState;

	/// <summary>
	/// Unsigned count kept alongside the two function-pointer fields. Being a uint it cannot go
	/// negative, and in unchecked code 0 minus 1 wraps to 4294967295 instead.
	/// </summary>
	[FixedAddressValueType]
	internal static uint __exit_list_size_app_domain;

	/// <summary>
	/// Same type as __onexitend_app_domain. In C# pointer arithmetic, subtracting two
	/// delegate*&lt;void&gt;* values gives a count of elements, not bytes.
	/// </summary>
	[FixedAddressValueType]
	internal unsafe static delegate*<void>* __onexitbegin_app_domain;

	/// <summary>
	/// Schannel export that empties the TLS session cache. A null pszTargetName clears every entry,
	/// and dwFlags must be zero. The bool return uses default P/Invoke marshaling, a 4-byte Win32
	/// BOOL, so any nonzero native result reads as true. No SetLastError is set here, so
	/// Marshal.GetLastWin32Error does not reflect this call.
	/// </summary>
	[DllImport("SChannel.dll")]
	public unsafe static extern bool SslEmptyCache(sbyte* pszTargetName, int dwFlags);

	/// <summary>
	/// Reverses EncodePointer within the same process, so DecodePointer(EncodePointer(p)) gives p
	/// back. The ReliabilityContract allows calls inside constrained execution regions.
	/// SuppressUnmanagedCodeSecurity skips the per-call stack walk for the unmanaged-code
	/// permission.
	/// </summary>
	[DllImport("KERNEL32.dll")]
	[SuppressUnmanagedCodeSecurity]
	[ReliabilityContract(Consistency.WillNotCorruptState, Cer.Success)]
	[SecurityCritical]
	public unsafe static extern void* DecodePointer(void* _Ptr);

	/// <summary>
	/// Encodes a pointer with a per-process secret. The stored value cannot be called or
	/// dereferenced until it goes back through DecodePointer. Encoding null does not give null, so
	/// a test for null must be made on the decoded value.
	/// </summary>
	[SuppressUnmanagedCodeSecurity]
	[SecurityCritical]
	[ReliabilityContract(Consistency.WillNotCorruptState, Cer.Success)]
	[DllImport("KERNEL32.dll")]
	public unsafe static extern void* EncodePointer(void* _Ptr);

	/// <summary>
	/// C runtime allocator. It returns null when the block cannot be allocated, and a request for
	/// zero bytes gives an implementation-defined result. The block is released with free from the
	/// same runtime. SetLastError = true makes the marshaler capture the Win32 error right after
	/// the call.
	/// </summary>
	[DllImport("ucrtbase.dll", EntryPoint = "malloc", CallingConvention = CallingConvention.Cdecl, SetLastError = true)]
	[SuppressUnmanagedCodeSecurity]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	internal unsafe static extern void* malloc(uint p0);

	/// <summary>
	/// Invokes the C runtime's invalid-parameter handler and does not return. With the default
	/// handler the process ends, so nothing after a call to it runs.
	/// </summary>
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	[DllImport("ucrtbase.dll", EntryPoint = "_invalid_parameter_noinfo_noreturn", CallingConvention = CallingConvention.Cdecl, SetLastError = true)]
	internal static extern void _invalid_parameter_noinfo_noreturn();

	/// <summary>
	/// Takes a byte pointer and a uint pointer the native side can write through. PreserveSig hands
	/// the uint result back exactly as the native code produced it.
	/// </summary>
	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	internal unsafe static extern uint GetTLVDataLength(byte* p0, uint* p1);

	/// <summary>
	/// The bool p3 is marshaled as one byte (U1) rather than the default 4-byte BOOL, so it matches
	/// a one-byte C++ bool. Every bool parameter or return marked U1 below follows the same rule.
	/// p1 and p2 are a byte pointer and a 32-bit count.
	/// </summary>
	[SuppressUnmanagedCodeSecurity]
	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	internal unsafe static extern std.ds* BytesToHEXString(std.ds* p0, byte* p1, uint p2, [MarshalAs(UnmanagedType.U1)] bool p3, std.ds* p4);

	/// <summary>
	/// All three arguments are std.ec pointers passed as-is. Each must point at memory that stays
	/// live and unmoved until the call returns.
	/// </summary>
	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	internal unsafe static extern uint TLVParse_FindValueByPath(std.ec* p0, std.ec* p1, std.ec* p2);

	/// <summary>
	/// Takes SmartCardTransaction storage supplied by the caller and a SmartCard pointer, and
	/// returns a pointer of the same transaction type. The caller owns that storage, so its
	/// lifetime is the caller's to manage.
	/// </summary>
	[SuppressUnmanagedCodeSecurity]
	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	internal unsafe static extern SmartCardTransaction* SmartCardTransactionConstruct(SmartCardTransaction* p0, SmartCard* p1);

	/// <summary>
	/// Takes only the transaction pointer and returns void, so this signature has no way to report
	/// a failure back.
	/// </summary>
	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	internal unsafe static extern void SmartCardTransactionDestruct(SmartCardTransaction* p0);

	/// <summary>
	/// Receives the address of a narrow-string pointer rather than the pointer itself, so the
	/// native side can change the caller's variable. C# picks between this overload and the char**
	/// one below by the pointer type of the argument.
	/// </summary>
	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	internal unsafe static extern void SafeDeleteStr(sbyte** p0);

	/// <summary>
	/// Wide-string overload. Passing &amp;p, where p is a char*, selects this one.
	/// </summary>
	[SuppressUnmanagedCodeSecurity]
	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	internal unsafe static extern void SafeDeleteStr(char** p0);

	/// <summary>
	/// Skips leading whitespace, reads an optional sign and decimal digits, and stops at the first
	/// non-digit. For example, "42abc" gives 42 and "abc" gives 0, so a result of 0 cannot tell a
	/// real zero from text with no digits. Out-of-range input is not reported as an error.
	/// </summary>
	[SuppressUnmanagedCodeSecurity]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[DllImport("ucrtbase.dll", EntryPoint = "atoi", CallingConvention = CallingConvention.Cdecl, SetLastError = true)]
	internal unsafe static extern int atoi(sbyte* p0);

	/// <summary>
	/// Releases a block obtained from malloc. free(null) does nothing, but releasing a pointer
	/// twice, or a pointer from another allocator, corrupts the heap.
	/// </summary>
	[DllImport("ucrtbase.dll", EntryPoint = "free", CallingConvention = CallingConvention.Cdecl, SetLastError = true)]
	[SuppressUnmanagedCodeSecurity]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	internal unsafe static extern void free(void* p0);

	/// <summary>
	/// Returns the buffer size, in bytes, that the VC runtime uses for the exception-object
	/// bookkeeping passed to __CxxRegisterExceptionObject and __CxxUnregisterExceptionObject.
	/// </summary>
	[DllImport("VCRUNTIME140.dll", EntryPoint = "__CxxQueryExceptionSize", CallingConvention = CallingConvention.Cdecl, SetLastError = true)]
	[SuppressUnmanagedCodeSecurity]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	internal static extern int __CxxQueryExceptionSize();

	/// <summary>
	/// Scans the first p2 bytes at p0 for the byte value of p1 and returns a pointer to the first
	/// match, or null. For example, searching "a,b" for ',' with p2 = 3 returns p0 + 1. It does not
	/// stop at a zero byte.
	/// </summary>
	[DllImport("VCRUNTIME140.dll", EntryPoint = "memchr", CallingConvention = CallingConvention.Cdecl, SetLastError = true)]
	[SuppressUnmanagedCodeSecurity]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	internal unsafe static extern void* memchr(void* p0, int p1, uint p2);

	/// <summary>
	/// Raises a C++ exception whose object is p0 and whose type description is p1, and does not
	/// return normally. It uses StdCall, unlike the Cdecl runtime entries around it.
	/// </summary>
	[DllImport("VCRUNTIME140.dll", EntryPoint = "_CxxThrowException", CallingConvention = CallingConvention.StdCall, SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal unsafe static extern void _CxxThrowException(void* p0, _s__ThrowInfo* p1);

	/// <summary>
	/// Caller-supplied HIC_GEN_2 storage goes in and a pointer of the same type comes back. The
	/// other ...Construct declarations below share this in-and-out shape for their own struct
	/// types.
	/// </summary>
	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	internal unsafe static extern HIC_GEN_2* HicGen2Construct(HIC_GEN_2* p0);

	/// <summary>
	/// All five trailing uints and both byte pointers share types with their neighbours.
	/// Transposing two of them still compiles, so argument order must match the native definition
	/// exactly. p1 is a uint the callee can write through.
	/// </summary>
	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	internal unsafe static extern uint WriteBytesToStruct(byte* p0, uint* p1, uint p2, byte* p3, uint p4, uint p5, uint p6);

	/// <summary>
	/// Takes only the SmartCard pointer and reports through an int result.
	/// </summary>
	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	internal unsafe static extern int SelectCompatibilityApplication(SmartCard* p0);

	/// <summary>
	/// Returns nonzero when the exception record at p0 is a rethrow of the exception already being
	/// handled. This lets the runtime avoid doing bookkeeping for the same object twice.
	/// </summary>
	[DllImport("VCRUNTIME140.dll", EntryPoint = "__CxxDetectRethrow", CallingConvention = CallingConvention.Cdecl, SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal unsafe static extern int __CxxDetectRethrow(void* p0);

	/// <summary>
	/// Reads from a byte pointer and returns an int. Nothing in the signature bounds how many bytes
	/// are read, so the buffer must cover whatever the native body consumes.
	/// </summary>
	[SuppressUnmanagedCodeSecurity]
	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	internal unsafe static extern int BCDToInt(byte* p0);

	/// <summary>
	/// Takes an opaque bookkeeping buffer and an int. The runtime defines the layout of that
	/// buffer.
	/// </summary>
	[SuppressUnmanagedCodeSecurity]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[DllImport("VCRUNTIME140.dll", EntryPoint = "__CxxUnregisterExceptionObject", CallingConvention = CallingConvention.Cdecl, SetLastError = true)]
	internal unsafe static extern void __CxxUnregisterExceptionObject(void* p0, int p1);

	/// <summary>
	/// Returns a one-byte C++ bool. Marshaling it as a 4-byte BOOL would also read undefined upper
	/// bytes of the return register, which is why the return is marked U1.
	/// </summary>
	[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	[return: MarshalAs(UnmanagedType.U1)]
	internal static extern bool CheckTimeout(int p0);

	/// <summary>
	/// Takes two byte values between two byte pointers. Swapping the two by-value bytes compiles
	/// without complaint, so keep their order.
	/// </summary>
	[SuppressUnmanagedCodeSecurity]
	[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.Unmanaged)]
	internal unsafe static extern void WriteByteToBCD(byte* p0, byte p1, byte p2, byte* p3);

	/// <summary>
	/// Every pointer argument is an opaque void*, so callers pass the runtime's own structures
	/// through without examining them.
	/// </summary>
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	[DllImport("VCRUNTIME140.dll", EntryPoint = "__CxxExceptionFilter", CallingConvention = CallingConvention.Cdecl, SetLastError = true)]
	internal unsafe static extern int __CxxExceptionFilter(void* p0, void* p1, int p2, void* p3);

	/// <summary>
	/// Overloaded with the uint-first version further down, and the compiler picks by the type of
	/// the first argument. p4 is a uint slot the callee can write through.
	/// </summary>
	[SuppressUnmanagedCodeSecurity]
	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	internal unsafe static extern int SCardReconnectEx(SmartCard* p0, uint p1, uint p2, uint p3, uint* p4);

	/// <summary>
	/// Takes two std.ds pointers and returns one.
	/// </summary>
	[SuppressUnmanagedCodeSecurity]
	[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.Unmanaged)]
	internal unsafe static extern std.ds* getIdentifier(std.ds* p0, std.ds* p1);

	/// <summary>
	/// Same in-and-out storage shape as HicGen2Construct, for HIC_GEN_1.
	/// </summary>
	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	internal unsafe static extern HIC_GEN_1* HicGen1Construct(HIC_GEN_1* p0);

	/// <summary>
	/// A std.ds pointer, a uint, then a second std.ds pointer. The result is a std.ds pointer.
	/// </summary>
	[SuppressUnmanagedCodeSecurity]
	[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.Unmanaged)]
	internal unsafe static extern std.ds* ConvertToUTF8(std.ds* p0, uint p1, std.ds* p2);

	/// <summary>
	/// Releases the exception_ptr held in the storage at p0. It is the counterpart of
	/// __ExceptionPtrCopy, which takes a new reference when copying.
	/// </summary>
	[DllImport("MSVCP140.dll", EntryPoint = "__ExceptionPtrDestroy", CallingConvention = CallingConvention.Cdecl, SetLastError = true)]
	[SuppressUnmanagedCodeSecurity]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	internal unsafe static extern void __ExceptionPtrDestroy(void* p0);

	/// <summary>
	/// Suspends the calling thread for at least p0 milliseconds. A value of 0 gives up the rest of
	/// the time slice, and 0xFFFFFFFF (INFINITE) never returns.
	/// </summary>
	[SuppressUnmanagedCodeSecurity]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[DllImport("KERNEL32.dll", EntryPoint = "Sleep", CallingConvention = CallingConvention.StdCall, SetLastError = true)]
	internal static extern void Sleep(uint p0);

	/// <summary>
	/// Same storage shape as the other Construct methods, for HIC_GEN_3.
	/// </summary>
	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	internal unsafe static extern HIC_GEN_3* HicGen3Construct(HIC_GEN_3* p0);

	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	internal unsafe static extern void delete(void* p0, uint p1);

	/// <summary>
	/// Single-argument overload, chosen when only a pointer is passed.
	/// </summary>
	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	internal unsafe static extern void delete(void* p0);

	/// <summary>
	/// Takes a std.ds pointer and a UTF-16 string pointer, and returns a std.ds pointer.
	/// </summary>
	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	internal unsafe static extern std.ds* logXmlData(std.ds* p0, char* p1);

	/// <summary>
	/// Same SmartCard-only signature as SelectCompatibilityApplication.
	/// </summary>
	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	internal unsafe static extern int SelectIASApplication(SmartCard* p0);

	/// <summary>
	/// Returns void, so any result it has must show up through p0 itself.
	/// </summary>
	[SuppressUnmanagedCodeSecurity]
	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	internal unsafe static extern void trim(std.ds* p0);

	/// <summary>
	/// Same in-and-out storage shape as the other Construct methods, for HPC_GEN_4.
	/// </summary>
	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	internal unsafe static extern HPC_GEN_4* HpcGen4Construct(HPC_GEN_4* p0);

	/// <summary>
	/// Takes a narrow string, an int, a std.ds pointer and a second int. Because the two ints share
	/// a type, swapping them still compiles.
	/// </summary>
	[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal unsafe static extern uint log_func(sbyte* p0, int p1, std.ds* p2, int p3);

	/// <summary>
	/// p2 is a uint the callee can write through, and p4 is marshaled as a one-byte bool.
	/// </summary>
	[SuppressUnmanagedCodeSecurity]
	[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.Unmanaged)]
	internal unsafe static extern uint TLVParse_FindByTag(std.ec* p0, std.ec* p1, uint* p2, std.ec* p3, [MarshalAs(UnmanagedType.U1)] bool p4);

	/// <summary>
	/// Copies the message data of the exception data at p0 into p1. When the source owns its
	/// string, the copy gets its own duplicate, so __std_exception_destroy must then run on p1.
	/// </summary>
	[SuppressUnmanagedCodeSecurity]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[DllImport("VCRUNTIME140.dll", EntryPoint = "__std_exception_copy", CallingConvention = CallingConvention.Cdecl, SetLastError = true)]
	internal unsafe static extern void __std_exception_copy(__std_exception_data* p0, __std_exception_data* p1);

	/// <summary>
	/// p3 is a single narrow character passed by value, after the int p2.
	/// </summary>
	[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal unsafe static extern std.ds* padString(std.ds* p0, std.ds* p1, int p2, sbyte p3);

	/// <summary>
	/// Same storage shape as the other Construct methods, for EIDC_GEN_1.
	/// </summary>
	[SuppressUnmanagedCodeSecurity]
	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	internal unsafe static extern EIDC_GEN_1* EidcGen1Construct(EIDC_GEN_1* p0);

	/// <summary>
	/// Same storage shape, for HIC_OLDER.
	/// </summary>
	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	internal unsafe static extern HIC_OLDER* HicOlderConstruct(HIC_OLDER* p0);

	/// <summary>
	/// Same storage shape, for HPC_GEN_3.
	/// </summary>
	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	internal unsafe static extern HPC_GEN_3* HpcGen3Construct(HPC_GEN_3* p0);

	/// <summary>
	/// P/Invoke binds lazily. The entry point is looked up on the first call, so a lookup failure
	/// surfaces then as EntryPointNotFoundException, not when the class loads.
	/// </summary>
	[SuppressUnmanagedCodeSecurity]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[DllImport("MSVCP140.dll", EntryPoint = "RaiseNativeError", CallingConvention = CallingConvention.Cdecl, SetLastError = true)]
	internal unsafe static extern void RaiseNativeError(sbyte* p0);

	/// <summary>
	/// Same narrow-string-only signature as RaiseNativeError.
	/// </summary>
	[DllImport("MSVCP140.dll", EntryPoint = "RaiseNativeFailure", CallingConvention = CallingConvention.Cdecl, SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal unsafe static extern void RaiseNativeFailure(sbyte* p0);

	/// <summary>
	/// Takes no arguments and returns nothing.
	/// </summary>
	[DllImport("MSVCP140.dll", EntryPoint = "RaiseNativeAllocationError", CallingConvention = CallingConvention.Cdecl, SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern void RaiseNativeAllocationError();

	/// <summary>
	/// Copies the exception_ptr at p1 into the storage at p0. That storage later has to go through
	/// __ExceptionPtrDestroy.
	/// </summary>
	[DllImport("MSVCP140.dll", EntryPoint = "__ExceptionPtrCopy", CallingConvention = CallingConvention.Cdecl, SetLastError = true)]
	[SuppressUnmanagedCodeSecurity]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	internal unsafe static extern void __ExceptionPtrCopy(void* p0, void* p1);

	/// <summary>
	/// Takes only SmartCardOperation storage. SmartCardOperationExecute, SetFlag, SetValue and
	/// Destruct below all take the same pointer as p0.
	/// </summary>
	[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal unsafe static extern void SmartCardOperationConstruct(SmartCardOperation* p0);

	/// <summary>
	/// The operation comes first, then the SmartCard, then two std.ec pointers on either side of an
	/// int. The uint result is the only status returned.
	/// </summary>
	[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal unsafe static extern uint SmartCardOperationExecute(SmartCardOperation* p0, SmartCard* p1, std.ec* p2, int p3, std.ec* p4);

	/// <summary>
	/// Takes the operation pointer and returns void, so this signature gives no failure signal.
	/// </summary>
	[SuppressUnmanagedCodeSecurity]
	[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.Unmanaged)]
	internal unsafe static extern void SmartCardOperationDestruct(SmartCardOperation* p0);

	/// <summary>
	/// The flag is marshaled as a one-byte bool.
	/// </summary>
	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	internal unsafe static extern void SmartCardOperationSetFlag(SmartCardOperation* p0, [MarshalAs(UnmanagedType.U1)] bool p1);

	/// <summary>
	/// Passes an int by value to the operation at p0.
	/// </summary>
	[SuppressUnmanagedCodeSecurity]
	[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.Unmanaged)]
	internal unsafe static extern void SmartCardOperationSetValue(SmartCardOperation* p0, int p1);

	/// <summary>
	/// The @ prefix lets the keyword new serve as a method name. The call takes a 32-bit byte count
	/// and returns an untyped pointer that must be cast before use.
	/// </summary>
	[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal unsafe static extern void* @new(uint p0);

	/// <summary>
	/// Writes through a SignatureAlgorithm pointer and returns a uint. GetSignatureAlgorithmFromOID
	/// takes a std.ds in place of this std.ec input.
	/// </summary>
	[SuppressUnmanagedCodeSecurity]
	[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.Unmanaged)]
	internal unsafe static extern uint GetSignatureAlgorithmFromOIDBytes(std.ec* p0, SignatureAlgorithm* p1);

	/// <summary>
	/// Same storage shape as the other Construct methods, for HIC_GEN_4.
	/// </summary>
	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	internal unsafe static extern HIC_GEN_4* HicGen4Construct(HIC_GEN_4* p0);

	/// <summary>
	/// Takes two opaque pointers and returns an int. It works with the buffer size reported by
	/// __CxxQueryExceptionSize.
	/// </summary>
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	[DllImport("VCRUNTIME140.dll", EntryPoint = "__CxxRegisterExceptionObject", CallingConvention = CallingConvention.Cdecl, SetLastError = true)]
	internal unsafe static extern int __CxxRegisterExceptionObject(void* p0, void* p1);

	/// <summary>
	/// Takes a UTF-16 string pointer and returns a std.ds pointer, with p0 as the first argument.
	/// </summary>
	[SuppressUnmanagedCodeSecurity]
	[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.Unmanaged)]
	internal unsafe static extern std.ds* convertFromWString(std.ds* p0, char* p1);

	/// <summary>
	/// Copies p2 bytes from p1 to p0 and returns p0. Unlike memcpy it handles overlapping ranges,
	/// so shifting bytes 0 to 9 of a buffer into positions 2 to 11 keeps all ten intact.
	/// </summary>
	[DllImport("VCRUNTIME140.dll", EntryPoint = "memmove", CallingConvention = CallingConvention.Cdecl, SetLastError = true)]
	[SuppressUnmanagedCodeSecurity]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	internal unsafe static extern void* memmove(void* p0, void* p1, uint p2);

	/// <summary>
	/// Cdecl export of HCI.dll taking two UTF-16 string pointers and a std.ec pointer. Its int
	/// result and the error captured by SetLastError are the failure signals available here.
	/// </summary>
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	[DllImport("HCI.dll", EntryPoint = "HCI_PINLogin", CallingConvention = CallingConvention.Cdecl, SetLastError = true)]
	internal unsafe static extern int HCI_PINLogin(char* p0, char* p1, std.ec* p2);

	/// <summary>
	/// A uint first, then a UTF-16 string, two uint values, and two uint slots the callee can write
	/// through.
	/// </summary>
	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	internal unsafe static extern int SCardConnectEx(uint p0, char* p1, uint p2, uint p3, uint* p4, uint* p5);

	/// <summary>
	/// Takes an a.kn pointer, a narrow-character pointer and a uint, and returns a narrow-character
	/// pointer.
	/// </summary>
	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	internal unsafe static extern sbyte* BCDToStr(a.kn* p0, sbyte* p1, uint p2);

	/// <summary>
	/// p2 is an int the callee can write through, placed between std.ec pointers.
	/// </summary>
	[SuppressUnmanagedCodeSecurity]
	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	internal unsafe static extern uint TLVParse_FindValueBySiblingValue(std.ec* p0, std.ec* p1, int* p2, std.ec* p3);

	/// <summary>
	/// Overload that takes a uint beside the pointer. The one-argument DeleteArray further down
	/// takes the pointer alone.
	/// </summary>
	[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal unsafe static extern void DeleteArray(void* p0, uint p1);

	/// <summary>
	/// Takes nothing and returns nothing, so whatever it does can only act on state held outside
	/// its signature.
	/// </summary>
	[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern void StartTiming();

	/// <summary>
	/// Releases what the __std_exception_data at p0 owns after __std_exception_copy.
	/// </summary>
	[SuppressUnmanagedCodeSecurity]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[DllImport("VCRUNTIME140.dll", EntryPoint = "__std_exception_destroy", CallingConvention = CallingConvention.Cdecl, SetLastError = true)]
	internal unsafe static extern void __std_exception_destroy(__std_exception_data* p0);

	/// <summary>
	/// Takes an HIC pointer, a std.ec pointer and a UTF-16 string, and returns a std.ec pointer.
	/// </summary>
	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	internal unsafe static extern std.ec* ReadHicData(HIC* p0, std.ec* p1, char* p2);

	/// <summary>
	/// Returns a raw UTF-16 pointer. The declaration states no owner for it, so whether and how it
	/// is released follows the native body.
	/// </summary>
	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	internal unsafe static extern char* ConvertToLPWSTR(std.ds* p0);

	/// <summary>
	/// The first argument is an LPCSTR that may hold either a provider name or a small integer
	/// provider id cast to a pointer, which is why it is typed sbyte*. The call returns a store
	/// handle, or null with the reason in the captured last error.
	/// </summary>
	[DllImport("CRYPT32.dll", EntryPoint = "CertOpenStore", CallingConvention = CallingConvention.StdCall, SetLastError = true)]
	[SuppressUnmanagedCodeSecurity]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	internal unsafe static extern void* CertOpenStore(sbyte* p0, uint p1, uint p2, uint p3, void* p4);

	/// <summary>
	/// Takes a std.ds input and writes through a SignatureAlgorithm pointer.
	/// </summary>
	[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal unsafe static extern uint GetSignatureAlgorithmFromOID(std.ds* p0, SignatureAlgorithm* p1);

	/// <summary>
	/// Takes a uint, a registry key handle, two UTF-16 strings and a byte pointer. The write
	/// counterpart takes a uint length as well.
	/// </summary>
	[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal unsafe static extern uint ReadRegistryValue(uint p0, HKEY__* p1, char* p2, char* p3, byte* p4);

	/// <summary>
	/// Sets property p1 on the certificate context, using flags p2 and the data at p3. A null p3
	/// deletes the property. It returns a nonzero BOOL on success.
	/// </summary>
	[SuppressUnmanagedCodeSecurity]
	[DllImport("CRYPT32.dll", EntryPoint = "CertSetCertificateContextProperty", CallingConvention = CallingConvention.StdCall, SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	internal unsafe static extern int CertSetCertificateContextProperty(_CERT_CONTEXT* p0, uint p1, uint p2, void* p3);

	/// <summary>
	/// Same leading arguments as ReadRegistryValue, plus a uint p5 after the byte pointer.
	/// </summary>
	[SuppressUnmanagedCodeSecurity]
	[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.Unmanaged)]
	internal unsafe static extern uint WriteRegistryValue(uint p0, HKEY__* p1, char* p2, char* p3, byte* p4, uint p5);

	/// <summary>
	/// Returns the calling thread's last Win32 error code.
	/// </summary>
	[SuppressUnmanagedCodeSecurity]
	[DllImport("KERNEL32.dll", EntryPoint = "GetLastError", CallingConvention = CallingConvention.StdCall, SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	internal static extern uint GetLastError();

	/// <summary>
	/// p2 is the add disposition, for example CERT_STORE_ADD_REPLACE_EXISTING. p3 may be null; when
	/// it is not, it receives a new context that must be released with CertFreeCertificateContext.
	/// </summary>
	[DllImport("CRYPT32.dll", EntryPoint = "CertAddCertificateContextToStore", CallingConvention = CallingConvention.StdCall, SetLastError = true)]
	[SuppressUnmanagedCodeSecurity]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	internal unsafe static extern int CertAddCertificateContextToStore(void* p0, _CERT_CONTEXT* p1, uint p2, _CERT_CONTEXT** p3);

	/// <summary>
	/// Drops one reference on the certificate context. Its return value is documented as always
	/// nonzero.
	/// </summary>
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	[DllImport("CRYPT32.dll", EntryPoint = "CertFreeCertificateContext", CallingConvention = CallingConvention.StdCall, SetLastError = true)]
	internal unsafe static extern int CertFreeCertificateContext(_CERT_CONTEXT* p0);

	/// <summary>
	/// Builds a context from p2 bytes of encoded certificate at p1, using encoding type p0. It
	/// returns null on failure, and a non-null result holds a reference that needs
	/// CertFreeCertificateContext.
	/// </summary>
	[SuppressUnmanagedCodeSecurity]
	[DllImport("CRYPT32.dll", EntryPoint = "CertCreateCertificateContext", CallingConvention = CallingConvention.StdCall, SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	internal unsafe static extern _CERT_CONTEXT* CertCreateCertificateContext(uint p0, byte* p1, uint p2);

	/// <summary>
	/// Converts from code page p0 with flags p1. A p3 of -1 treats p2 as null-terminated and counts
	/// the terminator. Calling with p5 = 0 returns the needed output size without writing. For
	/// example, "é" in UTF-8 with p3 = -1 needs 3 bytes. For CP_UTF8, p6 and p7 must be null.
	/// </summary>
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	[DllImport("KERNEL32.dll", EntryPoint = "WideCharToMultiByte", CallingConvention = CallingConvention.StdCall, SetLastError = true)]
	internal unsafe static extern int WideCharToMultiByte(uint p0, uint p1, char* p2, int p3, sbyte* p4, int p5, sbyte* p6, int* p7);

	/// <summary>
	/// Takes a 32-bit byte count and returns an untyped pointer. The DeleteArray overloads take
	/// that kind of pointer back.
	/// </summary>
	[SuppressUnmanagedCodeSecurity]
	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	internal unsafe static extern void* NewArray(uint p0);

	/// <summary>
	/// Copies the null-terminated string at p2 into p0, where p1 is the destination size in
	/// characters including the terminator. It returns 0 on success. A source of 5 characters needs
	/// p1 of at least 6; if the buffer is too small, the destination is emptied and the
	/// invalid-parameter handler runs.
	/// </summary>
	[DllImport("ucrtbase.dll", EntryPoint = "wcscpy_s", CallingConvention = CallingConvention.Cdecl, SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal unsafe static extern int wcscpy_s(char* p0, uint p1, char* p2);

	/// <summary>
	/// One-argument overload, chosen when only the pointer is passed.
	/// </summary>
	[SuppressUnmanagedCodeSecurity]
	[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.Unmanaged)]
	internal unsafe static extern void DeleteArray(void* p0);

	/// <summary>
	/// ThisCall passes p0 where a C++ member function expects its object, so p0 is the object
	/// pointer. The std.fc result is returned.
	/// </summary>
	[SuppressUnmanagedCodeSecurity]
	[DllImport("MSVCP140.dll", EntryPoint = "InitStream", CallingConvention = CallingConvention.ThisCall, SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	internal unsafe static extern std.fc* InitStream(std.fc* p0);

	/// <summary>
	/// ThisCall again, with p0 as the object. p1 is an int, and p2 is marshaled as a one-byte bool.
	/// </summary>
	[DllImport("MSVCP140.dll", EntryPoint = "SetStreamState", CallingConvention = CallingConvention.ThisCall, SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal unsafe static extern void SetStreamState(std.ff* p0, int p1, [MarshalAs(UnmanagedType.U1)] bool p2);

	/// <summary>
	/// ThisCall with p0 as the object. _Mbstatet is the C runtime's multibyte conversion state, and
	/// p4 is the address of a narrow pointer the callee can update.
	/// </summary>
	[SuppressUnmanagedCodeSecurity]
	[DllImport("MSVCP140.dll", EntryPoint = "ConvertUnshift", CallingConvention = CallingConvention.ThisCall, SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	internal unsafe static extern int ConvertUnshift(std.em* p0, _Mbstatet* p1, sbyte* p2, sbyte* p3, sbyte** p4);

	/// <summary>
	/// Both InitStreamBuffer overloads bind the same exported name with ThisCall. C# picks by
	/// argument count, so this seven-argument form passes pointer slots beyond the object.
	/// </summary>
	[SuppressUnmanagedCodeSecurity]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[DllImport("MSVCP140.dll", EntryPoint = "InitStreamBuffer", CallingConvention = CallingConvention.ThisCall, SetLastError = true)]
	internal unsafe static extern void InitStreamBuffer(std.fe* p0, sbyte** p1, sbyte** p2, int* p3, sbyte** p4, sbyte** p5, int* p6);

	/// <summary>
	/// One-argument form, passing only the object pointer.
	/// </summary>
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	[DllImport("MSVCP140.dll", EntryPoint = "InitStreamBuffer", CallingConvention = CallingConvention.ThisCall, SetLastError = true)]
	internal unsafe static extern void InitStreamBuffer(std.fe* p0);

	/// <summary>
	/// Fills p1, p2 and p3 with pointers to the base, current-position and count fields of the
	/// FILE's buffer. It returns 0 on success.
	/// </summary>
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	[DllImport("ucrtbase.dll", EntryPoint = "_get_stream_buffer_pointers", CallingConvention = CallingConvention.Cdecl, SetLastError = true)]
	internal unsafe static extern int _get_stream_buffer_pointers(_iobuf* p0, sbyte*** p1, sbyte*** p2, int** p3);

	/// <summary>
	/// Takes a std.ds pointer and a one-byte bool, and returns a uint.
	/// </summary>
	[SuppressUnmanagedCodeSecurity]
	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	internal unsafe static extern uint LogInstalledSoftware(std.ds* p0, [MarshalAs(UnmanagedType.U1)] bool p1);

	/// <summary>
	/// Takes a handle by value. PipeRequestResponse takes the address of such a handle instead.
	/// </summary>
	[SuppressUnmanagedCodeSecurity]
	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	internal unsafe static extern int PipeClose(void* p0);

	/// <summary>
	/// Returns the calling process's id and cannot fail. The id is unique only while the process
	/// runs, and Windows may reuse it afterwards.
	/// </summary>
	[DllImport("KERNEL32.dll", EntryPoint = "GetCurrentProcessId", CallingConvention = CallingConvention.StdCall, SetLastError = true)]
	[SuppressUnmanagedCodeSecurity]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	internal static extern uint GetCurrentProcessId();

	/// <summary>
	/// Takes an HCIConfig pointer with no marshaling, so the managed struct must match the native
	/// layout field for field.
	/// </summary>
	[DllImport("HCI.dll", EntryPoint = "HCI_Configure", CallingConvention = CallingConvention.Cdecl, SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal unsafe static extern void HCI_Configure(HCIConfig* p0);

	/// <summary>
	/// Writes p2 items of p1 bytes each and returns how many whole items were written. For example,
	/// p1 = 4 and p2 = 10 returning 10 means all 40 bytes went out; a smaller result means the
	/// write stopped early.
	/// </summary>
	[SuppressUnmanagedCodeSecurity]
	[DllImport("ucrtbase.dll", EntryPoint = "fwrite", CallingConvention = CallingConvention.Cdecl, SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	internal unsafe static extern uint fwrite(void* p0, uint p1, uint p2, _iobuf* p3);

	/// <summary>
	/// Takes a std.ds pointer and an int, and returns a uint.
	/// </summary>
	[SuppressUnmanagedCodeSecurity]
	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	internal unsafe static extern uint log(std.ds* p0, int p1);

	/// <summary>
	/// Takes a UTF-16 pointer and returns a uint. getLPTSTRLength further down has the identical
	/// signature, so mixing up the two calls compiles without error.
	/// </summary>
	[SuppressUnmanagedCodeSecurity]
	[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.Unmanaged)]
	internal unsafe static extern uint getLPTSTRSize(char* p0);

	/// <summary>
	/// Takes a std.ds pointer and returns a uint.
	/// </summary>
	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	internal unsafe static extern uint LogOSVersion(std.ds* p0);

	/// <summary>
	/// Maps one int to another entirely in native code.
	/// </summary>
	[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern int MapErrorCodeToAPI(int p0);

	/// <summary>
	/// p2 is the address of a std.mu pointer, so the callee can write a pointer into the caller's
	/// variable.
	/// </summary>
	[SuppressUnmanagedCodeSecurity]
	[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.Unmanaged)]
	internal unsafe static extern void initiateLogging(std.ds* p0, std.ds* p1, std.mu** p2);

	/// <summary>
	/// Same signature as getLPTSTRSize.
	/// </summary>
	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	internal unsafe static extern uint getLPTSTRLength(char* p0);

	/// <summary>
	/// Returns 0 on success and EOF (-1) on failure. Either way the FILE pointer must not be used
	/// afterwards.
	/// </summary>
	[SuppressUnmanagedCodeSecurity]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[DllImport("ucrtbase.dll", EntryPoint = "fclose", CallingConvention = CallingConvention.Cdecl, SetLastError = true)]
	internal unsafe static extern int fclose(_iobuf* p0);

	/// <summary>
	/// Takes a single uint by value and returns an int.
	/// </summary>
	[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern int SCardCancelEx(uint p0);

	/// <summary>
	/// Returns a one-byte C++ bool, marshaled with U1 like CheckTimeout.
	/// </summary>
	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	[return: MarshalAs(UnmanagedType.U1)]
	internal unsafe static extern bool directoryExists(std.ds* p0);

	/// <summary>
	/// Counts UTF-16 units before the terminator, so "PIN" gives 3 and a copy needs a buffer of 4.
	/// A null pointer gives 0.
	/// </summary>
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[DllImport("KERNEL32.dll", EntryPoint = "lstrlenW", CallingConvention = CallingConvention.StdCall, SetLastError = true)]
	[SuppressUnmanagedCodeSecurity]
	internal unsafe static extern int lstrlenW(char* p0);

	/// <summary>
	/// Returns the text length without the terminator, or 0 for empty text or on error. The value
	/// can be larger than the real length but not smaller, so result + 1 characters is an adequate
	/// buffer for GetWindowTextW.
	/// </summary>
	[DllImport("USER32.dll", EntryPoint = "GetWindowTextLengthW", CallingConvention = CallingConvention.StdCall, SetLastError = true)]
	[SuppressUnmanagedCodeSecurity]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	internal unsafe static extern int GetWindowTextLengthW(HWND__* p0);

	/// <summary>
	/// Runs the system's default processing for message p1 on window p0, with p2 and p3 as the
	/// message parameters.
	/// </summary>
	[SuppressUnmanagedCodeSecurity]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[DllImport("USER32.dll", EntryPoint = "DefWindowProcW", CallingConvention = CallingConvention.StdCall, SetLastError = true)]
	internal unsafe static extern int DefWindowProcW(HWND__* p0, uint p1, uint p2, int p3);

	/// <summary>
	/// Sends the message synchronously and returns only after the target window procedure has
	/// handled it. For a window owned by another thread, the caller blocks until that thread
	/// processes it.
	/// </summary>
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[DllImport("USER32.dll", EntryPoint = "SendMessageW", CallingConvention = CallingConvention.StdCall, SetLastError = true)]
	[SuppressUnmanagedCodeSecurity]
	internal unsafe static extern int SendMessageW(HWND__* p0, uint p1, uint p2, int p3);

	/// <summary>
	/// Marks a modal dialog to close. p1 becomes the value returned by the call that created the
	/// dialog. The dialog closes only after the current message handling returns.
	/// </summary>
	[SuppressUnmanagedCodeSecurity]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[DllImport("USER32.dll", EntryPoint = "EndDialog", CallingConvention = CallingConvention.StdCall, SetLastError = true)]
	internal unsafe static extern int EndDialog(HWND__* p0, int p1);

	/// <summary>
	/// Returns the child control with id p1 of dialog p0, or null when no such control exists.
	/// </summary>
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	[DllImport("USER32.dll", EntryPoint = "GetDlgItem", CallingConvention = CallingConvention.StdCall, SetLastError = true)]
	internal unsafe static extern HWND__* GetDlgItem(HWND__* p0, int p1);

	/// <summary>
	/// A nonzero p1 enables the window and zero disables it. The return is nonzero if the window
	/// was disabled before the call, so it is not a success flag.
	/// </summary>
	[DllImport("USER32.dll", EntryPoint = "EnableWindow", CallingConvention = CallingConvention.StdCall, SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal unsafe static extern int EnableWindow(HWND__* p0, int p1);

	/// <summary>
	/// Copies at most p2 - 1 characters into p1 and adds a terminator. For example, p2 = 5 with
	/// text "123456" gives "1234". It returns the number of characters copied, without the
	/// terminator.
	/// </summary>
	[SuppressUnmanagedCodeSecurity]
	[DllImport("USER32.dll", EntryPoint = "GetWindowTextW", CallingConvention = CallingConvention.StdCall, SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	internal unsafe static extern int GetWindowTextW(HWND__* p0, char* p1, int p2);

	/// <summary>
	/// Input pointers are paired with uint lengths, and each byte** slot is paired with a uint*
	/// beside it for the callee to write through. Two one-byte bools come last. Many neighbours
	/// share a type, so a transposed argument still compiles.
	/// </summary>
	[SuppressUnmanagedCodeSecurity]
	[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.Unmanaged)]
	internal unsafe static extern uint AESEncrypt(byte* p0, uint p1, byte** p2, uint* p3, byte* p4, uint p5, byte** p6, uint* p7, [MarshalAs(UnmanagedType.U1)] bool p8, [MarshalAs(UnmanagedType.U1)] bool p9);

	/// <summary>
	/// Two byte-pointer and length pairs go in, and a byte** with a uint* beside it serves as the
	/// slots the callee can write.
	/// </summary>
	[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal unsafe static extern uint RSADecrypt(byte* p0, uint p1, byte* p2, uint p3, byte** p4, uint* p5);

	/// <summary>
	/// p0 is the address of a handle variable, so the callee can write a handle into the caller's
	/// variable. PipeClose takes the handle itself.
	/// </summary>
	[SuppressUnmanagedCodeSecurity]
	[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.Unmanaged)]
	internal unsafe static extern int PipeRequestResponse(void** p0, char* p1, std.ds* p2, std.ds* p3, int p4);

	/// <summary>
	/// One input byte pointer and length, plus a byte** and uint* pair the callee can write
	/// through.
	/// </summary>
	[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal unsafe static extern uint RestoreDataFromSparseField(byte* p0, uint p1, byte** p2, uint* p3);

	/// <summary>
	/// Milliseconds since system start, as 64 bits. Unlike GetTickCount it does not wrap after
	/// about 49.7 days. Its resolution follows the system timer, typically 10 to 16 ms.
	/// </summary>
	[SuppressUnmanagedCodeSecurity]
	[DllImport("KERNEL32.dll", EntryPoint = "GetTickCount64", CallingConvention = CallingConvention.StdCall, SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	internal static extern ulong GetTickCount64();

	/// <summary>
	/// Takes a std.ec pointer and a uint count, and returns a uint.
	/// </summary>
	[SuppressUnmanagedCodeSecurity]
	[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.Unmanaged)]
	internal unsafe static extern uint GenerateRandomData(std.ec* p0, uint p1);

	/// <summary>
	/// Takes std.ec, std.ds and std.ec pointers, in that order.
	/// </summary>
	[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal unsafe static extern uint HashMessage(std.ec* p0, std.ds* p1, std.ec* p2);

	/// <summary>
	/// Returns void, so its only effect can come through the two pointers.
	/// </summary>
	[SuppressUnmanagedCodeSecurity]
	[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.Unmanaged)]
	internal unsafe static extern void HEXStringToBytes(std.ds* p0, std.ec* p1);

	/// <summary>
	/// Takes a std.ds pointer and a std.os pointer, and returns an int.
	/// </summary>
	[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal unsafe static extern int ParseJSON(std.ds* p0, std.os* p1);

	/// <summary>
	/// Three byte-pointer and length pairs, then a byte** and uint* pair the callee can write
	/// through.
	/// </summary>
	[SuppressUnmanagedCodeSecurity]
	[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.Unmanaged)]
	internal unsafe static extern uint AESDecrypt(byte* p0, uint p1, byte* p2, uint p3, byte* p4, uint p5, byte** p6, uint* p7);

	/// <summary>
	/// The provider handle is passed as a 32-bit uint. p1 selects the parameter, and p2 and p3
	/// carry its data and flags.
	/// </summary>
	[SuppressUnmanagedCodeSecurity]
	[DllImport("ADVAPI32.dll", EntryPoint = "CryptSetProvParam", CallingConvention = CallingConvention.StdCall, SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	internal unsafe static extern int CryptSetProvParam(uint p0, uint p1, byte* p2, uint p3);

	/// <summary>
	/// Writes the provider handle through p0 on success. p1 is the key container name and p2 the
	/// provider name, each null for the default. p3 is the provider type and p4 the flags, such as
	/// CRYPT_VERIFYCONTEXT. A handle acquired here is released with CryptReleaseContext.
	/// </summary>
	[DllImport("ADVAPI32.dll", EntryPoint = "CryptAcquireContextW", CallingConvention = CallingConvention.StdCall, SetLastError = true)]
	[SuppressUnmanagedCodeSecurity]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	internal unsafe static extern int CryptAcquireContextW(uint* p0, char* p1, char* p2, uint p3, uint p4);

	/// <summary>
	/// Returns a one-byte C++ bool for the given SmartCard.
	/// </summary>
	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	[return: MarshalAs(UnmanagedType.U1)]
	internal unsafe static extern bool IsSmartCardReady(SmartCard* p0);

	/// <summary>
	/// Takes only the SmartCard pointer and returns a uint.
	/// </summary>
	[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal unsafe static extern uint GetSmartCardState(SmartCard* p0);

	/// <summary>
	/// Same signature as GetSmartCardState.
	/// </summary>
	[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal unsafe static extern uint GetSmartCardProtocol(SmartCard* p0);

	/// <summary>
	/// Two bytes by value, then a std.ec pointer and a byte pointer.
	/// </summary>
	[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal unsafe static extern int SelectFile(SmartCard* p0, byte p1, byte p2, std.ec* p3, byte* p4);

	/// <summary>
	/// Takes a SmartCard pointer, then byte and uint values together with an _SCARD_IO_REQUEST
	/// pointer. p5 is a uint slot the callee can write through.
	/// </summary>
	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	internal unsafe static extern int SCardTransmitEx(SmartCard* p0, byte* p1, uint p2, _SCARD_IO_REQUEST* p3, byte* p4, uint* p5);

	/// <summary>
	/// A one-byte bool sits between two byte values, and two byte pointers follow.
	/// </summary>
	[SuppressUnmanagedCodeSecurity]
	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	internal unsafe static extern int Verify(SmartCard* p0, byte p1, [MarshalAs(UnmanagedType.U1)] bool p2, byte p3, byte* p4, byte* p5);

	/// <summary>
	/// Takes an int and returns an int, with no pointers involved.
	/// </summary>
	[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern int IsSystemError(int p0);

	/// <summary>
	/// Call once with p2 null to get the needed size in *p3, then again with a buffer of that size.
	/// A buffer that is too small fails with ERROR_MORE_DATA and updates *p3.
	/// </summary>
	[SuppressUnmanagedCodeSecurity]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[DllImport("ADVAPI32.dll", EntryPoint = "CryptGetProvParam", CallingConvention = CallingConvention.StdCall, SetLastError = true)]
	internal unsafe static extern int CryptGetProvParam(uint p0, uint p1, byte* p2, uint* p3, uint p4);

	/// <summary>
	/// p1 must be zero. After this call the handle from CryptAcquireContextW is no longer valid.
	/// </summary>
	[DllImport("ADVAPI32.dll", EntryPoint = "CryptReleaseContext", CallingConvention = CallingConvention.StdCall, SetLastError = true)]
	[SuppressUnmanagedCodeSecurity]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	internal static extern int CryptReleaseContext(uint p0, uint p1);

	/// <summary>
	/// p2 is the address of a UTF-16 pointer and p3 a uint slot, both of which the callee can write
	/// through.
	/// </summary>
	[SuppressUnmanagedCodeSecurity]
	[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.Unmanaged)]
	internal unsafe static extern int SCardListReadersEx(uint p0, char* p1, char** p2, uint* p3);

	/// <summary>
	/// Takes a std.ds pointer and returns one.
	/// </summary>
	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	internal unsafe static extern std.ds* getCurrentTime(std.ds* p0);

	/// <summary>
	/// Takes a SmartCard pointer and a uint.
	/// </summary>
	[SuppressUnmanagedCodeSecurity]
	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	internal unsafe static extern int SCardDisconnectEx(SmartCard* p0, uint p1);

	/// <summary>
	/// The parameter types line up with WinSCard's SCardGetStatusChange: a context, a DWORD, an
	/// SCARD_READERSTATEW array and a DWORD. The array is passed raw, so its elements must stay
	/// fixed for the whole call.
	/// </summary>
	[SuppressUnmanagedCodeSecurity]
	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	internal unsafe static extern int SCardGetStatusChangeEx(uint p0, uint p1, SCARD_READERSTATEW* p2, uint p3);

	/// <summary>
	/// Four std.ds pointers and an int, where the int sits between the third and fourth pointers.
	/// </summary>
	[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal unsafe static extern void LogException(std.ds* p0, std.ds* p1, std.ds* p2, int p3, std.ds* p4);

	/// <summary>
	/// Takes nothing and returns an int status.
	/// </summary>
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[DllImport("HCI.dll", EntryPoint = "HCI_Cleanup", CallingConvention = CallingConvention.Cdecl, SetLastError = true)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern int HCI_Cleanup();

	/// <summary>
	/// Types line up with SCardEstablishContext: a scope value, two untyped pointers, and a uint
	/// slot for the context.
	/// </summary>
	[SuppressUnmanagedCodeSecurity]
	[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.Unmanaged)]
	internal unsafe static extern int SCardEstablishContextEx(uint p0, void* p1, void* p2, uint* p3);

	/// <summary>
	/// The uint-first overload of SCardReconnectEx, chosen when the first argument is a uint rather
	/// than a SmartCard pointer.
	/// </summary>
	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	internal unsafe static extern int SCardReconnectEx(uint p0, uint p1, uint p2, uint p3, uint* p4);

	/// <summary>
	/// p2 is a pointer to SmartCard pointers and p3 a uint.
	/// </summary>
	[SuppressUnmanagedCodeSecurity]
	[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.Unmanaged)]
	internal unsafe static extern std.ds* LogCardInfo(std.ds* p0, std.ds* p1, SmartCard** p2, uint p3);

	/// <summary>
	/// Takes a uint context by value.
	/// </summary>
	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern int SCardReleaseContextEx(uint p0);

	/// <summary>
	/// Takes a uint context and an untyped pointer.
	/// </summary>
	[SuppressUnmanagedCodeSecurity]
	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	internal unsafe static extern int SCardFreeMemoryEx(uint p0, void* p1);

	/// <summary>
	/// Returns elapsed ticks in units of CLOCKS_PER_SEC, which is 1000 in the Microsoft C runtime,
	/// counted from process start, or -1 when unavailable. As an int it wraps after about 24.8
	/// days.
	/// </summary>
	[DllImport("ucrtbase.dll", EntryPoint = "clock", CallingConvention = CallingConvention.Cdecl, SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern int clock();

	/// <summary>
	/// Ends the calling thread, which must have been started with _beginthread. Code after the call
	/// never runs.
	/// </summary>
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[DllImport("ucrtbase.dll", EntryPoint = "_endthread", CallingConvention = CallingConvention.Cdecl, SetLastError = true)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern void _endthread();

	/// <summary>
	/// Takes a std.ec input and returns a std.ds pointer, with p0 as the first argument.
	/// </summary>
	[SuppressUnmanagedCodeSecurity]
	[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.Unmanaged)]
	internal unsafe static extern std.ds* ConvertToBase64(std.ds* p0, std.ec* p1);

	/// <summary>
	/// Takes std.ec and std.ds inputs, a SignatureAlgorithm pointer and a std.ec pointer, and
	/// returns a uint.
	/// </summary>
	[SuppressUnmanagedCodeSecurity]
	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	internal unsafe static extern uint calculateSignatureValueUsingCertificate(std.ec* p0, std.ds* p1, SignatureAlgorithm* p2, std.ec* p3);

	/// <summary>
	/// Takes a std.ds pointer and a uint, and returns a std.ds pointer.
	/// </summary>
	[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal unsafe static extern std.ds* LogSCardState(std.ds* p0, uint p1);

	/// <summary>
	/// Takes nothing and returns an untyped pointer.
	/// </summary>
	[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal unsafe static extern void* _getFiberPtrId();

	/// <summary>
	/// Runs the C runtime's termination handlers and flushes streams without ending the process, so
	/// execution continues afterwards.
	/// </summary>
	[DllImport("ucrtbase.dll", EntryPoint = "_cexit", CallingConvention = CallingConvention.Cdecl, SetLastError = true)]
	[SuppressUnmanagedCodeSecurity]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	internal static extern void _cexit();

	/// <summary>
	/// Raises SIGABRT and by default ends the process without running atexit handlers or flushing
	/// streams.
	/// </summary>
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[DllImport("ucrtbase.dll", EntryPoint = "abort", CallingConvention = CallingConvention.Cdecl, SetLastError = true)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern void abort();

	/// <summary>
	/// Seeds the stack-buffer guard value. It must run before any function that checks the guard,
	/// because changing the value while such a function is active makes its check fail on return.
	/// </summary>
	[SuppressUnmanagedCodeSecurity]
	[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.Unmanaged)]
	internal static extern void __security_init_cookie();

	/// <summary>
	/// Takes the exception pointers record and returns an int filter result.
	/// </summary>
	[DllImport("VCRUNTIME140.dll", EntryPoint = "__FrameUnwindFilter", CallingConvention = CallingConvention.Cdecl, SetLastError = true)]
	[SuppressUnmanagedCodeSecurity]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	internal unsafe static extern int __FrameUnwindFilter(_EXCEPTION_POINTERS* p0);

	/// <summary>
	/// Calls the current terminate handler, which by default aborts the process. It does not
	/// return.
	/// </summary>
	[DllImport("ucrtbase.dll", EntryPoint = "terminate", CallingConvention = CallingConvention.Cdecl, SetLastError = true)]
	[SuppressUnmanagedCodeSecurity]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	internal static extern void terminate();

	/// <summary>
	/// Takes nothing and returns nothing.
	/// </summary>
	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	internal unsafe static extern void bzk();

	/// <summary>
	/// Returns a one-byte C++ bool for a SmartCard pointer.
	/// </summary>
	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	[return: MarshalAs(UnmanagedType.U1)]
	internal unsafe static extern bool ays(SmartCard* p0);

	/// <summary>
	/// A std.ds pointer, two uints, a narrow-character pointer and a final uint. Several neighbours
	/// share the uint type, so keep their order.
	/// </summary>
	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	internal unsafe static extern int bap(std.ds* p0, uint p1, uint p2, sbyte* p3, uint p4);

	/// <summary>
	/// Same parameter list as bas and bat, which differ only in name, so a wrong name compiles
	/// silently.
	/// </summary>
	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	internal unsafe static extern uint bar(std.ds* p0, sbyte* p1, uint p2, uint p3);

	/// <summary>
	/// Same signature as bar.
	/// </summary>
	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	internal unsafe static extern uint bas(std.ds* p0, sbyte* p1, uint p2, uint p3);

	/// <summary>
	/// Same signature as bar.
	/// </summary>
	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	internal unsafe static extern uint bat(std.ds* p0, sbyte* p1, uint p2, uint p3);

	/// <summary>
	/// One of two bba overloads. The type of the second argument and the argument count decide
	/// which one is bound.
	/// </summary>
	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	internal unsafe static extern std.ds* bba(std.ds* p0, sbyte* p1, uint p2);

	/// <summary>
	/// std.ds second-argument overload, taking two uints.
	/// </summary>
	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	internal unsafe static extern std.ds* bba(std.ds* p0, std.ds* p1, uint p2, uint p3);

	/// <summary>
	/// One of two bdg overloads, with the same shapes as the bba pair.
	/// </summary>
	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	internal unsafe static extern std.ds* bdg(std.ds* p0, sbyte* p1, uint p2);

	/// <summary>
	/// std.ds second-argument overload of bdg.
	/// </summary>
	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	internal unsafe static extern std.ds* bdg(std.ds* p0, std.ds* p1, uint p2, uint p3);

	/// <summary>
	/// A std.ds pointer, a one-byte bool and a uint, returning void.
	/// </summary>
	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	internal unsafe static extern void bdb(std.ds* p0, [MarshalAs(UnmanagedType.U1)] bool p1, uint p2);

	/// <summary>
	/// Takes a SlotInfo pointer and returns void.
	/// </summary>
	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	internal unsafe static extern void bkr(SlotInfo* p0);
}
