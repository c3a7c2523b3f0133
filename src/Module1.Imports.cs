/*
 * Declares, for the partial Module1 class, a set of fixed-address static fields and the native
 * entry points through which managed code reaches the debug C runtime, the C++ standard library,
 * KERNEL32 and a few other unmanaged routines. None of the methods has a managed body: each is
 * marked MethodImplOptions.Unmanaged, most name their library and calling convention through
 * DllImport, and five carry only PreserveSig. Native objects and structures travel as raw
 * pointers, so the caller owns that memory and must keep it unmoved for the whole call. ThisCall
 * imports treat their first pointer as the object acted on, which must point at memory of that
 * object's size.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using System.Security;
using std;

namespace DialogEditor
{
    partial class Module1
    {
        #region CRT_stuff

        /// <summary>
        /// FixedAddressValueType keeps this static at one address for the life of the application
        /// domain, so a native pointer taken to it stays valid between calls. The same attribute on
        /// each field below gives it the same guarantee.
        /// </summary>
        [FixedAddressValueType]
        internal static int ou;

        [FixedAddressValueType]
        internal static b.Progress.State ox;

        /// <summary>
        /// Managed bool held at a fixed address; if native code reads it through a pointer, it must
        /// treat it as a single byte, because the CLR stores bool as one byte, not as a four-byte
        /// BOOL.
        /// </summary>
        [FixedAddressValueType]
        internal static bool oz;

        [FixedAddressValueType]
        internal static b.Progress.State pc;

        [FixedAddressValueType]
        internal static int pf;

        [FixedAddressValueType]
        internal static b.Progress.State pi;

        [FixedAddressValueType]
        internal static b.Progress.State pl;

        /// <summary>
        /// There is no DllImport here. MethodImplOptions.Unmanaged with PreserveSig declares a
        /// native routine whose void* result is handed back exactly as produced, with no
        /// HRESULT-to-exception translation.
        /// </summary>
        [SuppressUnmanagedCodeSecurity]
        [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
        public unsafe static extern void* _getFiberPtrId();

        [FixedAddressValueType]
        internal static uint __exit_list_size_app_domain;
        [FixedAddressValueType]
        internal static b.n qc;
        /// <summary>
        /// The field's type is a pointer to a slot that holds an unmanaged function pointer with no
        /// parameters and no return value. Reading the slot and calling through it needs unsafe
        /// code, and the slot's memory must stay valid for as long as this field can still be read.
        /// </summary>
        [FixedAddressValueType]
        internal static unsafe delegate*<void>* __onexitbegin_app_domain;
        [FixedAddressValueType]
        internal static unsafe delegate*<void>* __onexitend_app_domain;

        /// <summary>
        /// Every DllImport in this region sets SetLastError, so the marshaler saves the thread's
        /// last-error value right after each call and Marshal.GetLastWin32Error returns it. For
        /// KERNEL32 calls that value explains a failure. For CRT calls it is whatever was last left
        /// there and says nothing about the call's own outcome.
        /// </summary>
        [SuppressUnmanagedCodeSecurity]
        [DllImport("ucrtbased", CallingConvention = CallingConvention.Cdecl, SetLastError = true)]
        [MethodImpl(MethodImplOptions.Unmanaged)]
        public extern static void _amsg_exit(int p0);

        /// <summary>
        /// Seeds the stack-protection cookie that compiler-generated prologs and epilogs compare
        /// against. It has to run before any protected frame is entered; otherwise that frame
        /// stores one cookie value and checks a different one on return, and the check fails.
        /// </summary>
        [SuppressUnmanagedCodeSecurity]
        [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
        public extern static void __security_init_cookie();

        /// <summary>
        /// Suspends the calling thread for p0 milliseconds. A value of 0 gives the rest of the time
        /// slice to other ready threads, and 0xFFFFFFFF (INFINITE) never returns on its own.
        /// </summary>
        [SuppressUnmanagedCodeSecurity]
        [DllImport("KERNEL32", CallingConvention = CallingConvention.StdCall, SetLastError = true)]
        [MethodImpl(MethodImplOptions.Unmanaged)]
        public extern static void Sleep(uint p0);

        /// <summary>
        /// Two dje overloads bind the same name in ucrtbased and differ only by the trailing
        /// Exception. With no CharSet given, DllImport defaults to ANSI, so p0 reaches native code
        /// as a temporary null-terminated single-byte copy that is valid only during the call.
        /// </summary>
        [SuppressUnmanagedCodeSecurity]
        [DllImport("ucrtbased", CallingConvention = CallingConvention.Cdecl, SetLastError = true)]
        [MethodImpl(MethodImplOptions.Unmanaged)]
        public extern static void dje(string p0, Exception p1);

        [SuppressUnmanagedCodeSecurity]
        [MethodImpl(MethodImplOptions.Unmanaged)]
        [DllImport("ucrtbased", CallingConvention = CallingConvention.Cdecl, SetLastError = true)]
        public extern static void dje(string p0);

        [SuppressUnmanagedCodeSecurity]
        [MethodImpl(MethodImplOptions.Unmanaged)]
        [DllImport("ucrtbased", CallingConvention = CallingConvention.Cdecl, SetLastError = true)]
        public extern static void djf();

        [SuppressUnmanagedCodeSecurity]
        [MethodImpl(MethodImplOptions.Unmanaged)]
        [DllImport("ucrtbased", CallingConvention = CallingConvention.Cdecl, SetLastError = true)]
        public extern static void djg(Exception p0, Exception p1);

        /// <summary>
        /// The EventHandler is marshaled as an unmanaged function pointer to a runtime-made thunk.
        /// The runtime does not keep the delegate alive for native code, so the caller must hold a
        /// reference for as long as native code may call back; otherwise the thunk can be collected
        /// and the callback lands on freed code.
        /// </summary>
        [MethodImpl(MethodImplOptions.Unmanaged)]
        [DllImport("ucrtbased", CallingConvention = CallingConvention.Cdecl, SetLastError = true)]
        [SuppressUnmanagedCodeSecurity]
        public extern static void djh(EventHandler p0);

        /// <summary>
        /// Runs the registered atexit and onexit handlers and flushes CRT streams, then returns to
        /// the caller instead of ending the process.
        /// </summary>
        [SuppressUnmanagedCodeSecurity]
        [MethodImpl(MethodImplOptions.Unmanaged)]
        [DllImport("ucrtbased", CallingConvention = CallingConvention.Cdecl, SetLastError = true)]
        public extern static void _cexit();

        /// <summary>
        /// Calls the current C++ terminate handler, which by default calls abort. It does not
        /// return to the caller.
        /// </summary>
        [MethodImpl(MethodImplOptions.Unmanaged)]
        [DllImport("ucrtbased", CallingConvention = CallingConvention.Cdecl, SetLastError = true)]
        [SuppressUnmanagedCodeSecurity]
        public extern static void terminate();

        /// <summary>
        /// Encodes a pointer with a per-process secret. Passing the result to _decode_pointer gives
        /// back the original pointer, so the two must be paired, and an encoded value must never be
        /// dereferenced or called before it is decoded.
        /// </summary>
        [SuppressUnmanagedCodeSecurity]
        [DllImport("ucrtbased", CallingConvention = CallingConvention.Cdecl, SetLastError = true)]
        [MethodImpl(MethodImplOptions.Unmanaged)]
        public unsafe extern static void* _encode_pointer(void* p0);

        [SuppressUnmanagedCodeSecurity]
        [MethodImpl(MethodImplOptions.Unmanaged)]
        [DllImport("ucrtbased", CallingConvention = CallingConvention.Cdecl, SetLastError = true)]
        public unsafe extern static void* _decode_pointer(void* p0);

        /// <summary>
        /// Returns what _encode_pointer gives for null. A stored encoded value can be compared
        /// against it to test for null without decoding first.
        /// </summary>
        [DllImport("ucrtbased", CallingConvention = CallingConvention.Cdecl, SetLastError = true)]
        [SuppressUnmanagedCodeSecurity]
        [MethodImpl(MethodImplOptions.Unmanaged)]
        public unsafe extern static void* _encoded_null();

        /// <summary>
        /// Exception filter over an _EXCEPTION_POINTERS record. Its int result is an SEH filter
        /// disposition: 1 runs the handler, 0 keeps searching outer frames, and -1 resumes at the
        /// faulting instruction.
        /// </summary>
        [SuppressUnmanagedCodeSecurity]
        [DllImport("ucrtbased", CallingConvention = CallingConvention.Cdecl, SetLastError = true)]
        [MethodImpl(MethodImplOptions.Unmanaged)]
        public unsafe extern static int __FrameUnwindFilter(_EXCEPTION_POINTERS* p0);

        /// <summary>
        /// ThisCall passes p0 as the implicit object pointer, which is in ECX on x86, so p0 must
        /// point at a live exception object for the duration of the call. The same rule holds for
        /// every ThisCall import below.
        /// </summary>
        [DllImport("MSVCP71", CallingConvention = CallingConvention.ThisCall, SetLastError = true)]
        [MethodImpl(MethodImplOptions.Unmanaged)]
        [SuppressUnmanagedCodeSecurity]
        public unsafe extern static void djj(exception* p0);

        /// <summary>
        /// Releases a block from the ucrtbased heap, and null is accepted as a no-op. A block from
        /// a different heap or runtime, or one already freed, must not be passed, or the heap is
        /// corrupted.
        /// </summary>
        [SuppressUnmanagedCodeSecurity]
        [MethodImpl(MethodImplOptions.Unmanaged)]
        [DllImport("ucrtbased", CallingConvention = CallingConvention.Cdecl, SetLastError = true)]
        public unsafe extern static void free(void* p0);

        /// <summary>
        /// The sbyte* result is a native char pointer. Turning it into a managed string takes
        /// something like new string(sbyte*), which reads up to the first zero byte using the
        /// system ANSI code page.
        /// </summary>
        [DllImport("MSVCP71", CallingConvention = CallingConvention.ThisCall, SetLastError = true)]
        [SuppressUnmanagedCodeSecurity]
        [MethodImpl(MethodImplOptions.Unmanaged)]
        public unsafe extern static sbyte* djl(exception* p0);

        /// <summary>
        /// This djm overload is bound in ucrtbased, while the two taking sbyte** or nothing extra
        /// are bound in MSVCP71. All three use ThisCall with p0 as the target and return an
        /// exception*.
        /// </summary>
        [DllImport("ucrtbased", CallingConvention = CallingConvention.ThisCall, SetLastError = true)]
        [MethodImpl(MethodImplOptions.Unmanaged)]
        [SuppressUnmanagedCodeSecurity]
        public unsafe extern static exception* djm(exception* p0, exception* p1);

        [DllImport("MSVCP71", CallingConvention = CallingConvention.ThisCall, SetLastError = true)]
        [SuppressUnmanagedCodeSecurity]
        [MethodImpl(MethodImplOptions.Unmanaged)]
        public unsafe extern static void StringDtor(basic_string* p0);

        [DllImport("MSVCP71", CallingConvention = CallingConvention.ThisCall, SetLastError = true)]
        [SuppressUnmanagedCodeSecurity]
        [MethodImpl(MethodImplOptions.Unmanaged)]
        public unsafe extern static sbyte* StringCStr(basic_string* p0);

        /// <summary>
        /// StringCtor is declared three times: with a second basic_string*, with an sbyte*, or with
        /// no extra argument. C# chooses by the static type of the second argument, so a pointer
        /// from a fixed byte buffer selects the sbyte* form and a basic_string* selects this one.
        /// </summary>
        [DllImport("MSVCP71", CallingConvention = CallingConvention.ThisCall, SetLastError = true)]
        [MethodImpl(MethodImplOptions.Unmanaged)]
        [SuppressUnmanagedCodeSecurity]
        public unsafe extern static basic_string* StringCtor(basic_string* p0, basic_string* p1);

        [DllImport("msvcrtd", CallingConvention = CallingConvention.Cdecl, SetLastError = true)]
        [MethodImpl(MethodImplOptions.Unmanaged)]
        [SuppressUnmanagedCodeSecurity]
        public unsafe extern static void delete(void* p0);

        [MethodImpl(MethodImplOptions.Unmanaged)]
        [SuppressUnmanagedCodeSecurity]
        [DllImport("MSVCP71", CallingConvention = CallingConvention.ThisCall, SetLastError = true)]
        public unsafe extern static basic_string* StringAssign(basic_string* p0, basic_string* p1);

        [SuppressUnmanagedCodeSecurity]
        [DllImport("MSVCP71", CallingConvention = CallingConvention.ThisCall, SetLastError = true)]
        [MethodImpl(MethodImplOptions.Unmanaged)]
        public unsafe extern static uint djr(basic_string* p0);

        /// <summary>
        /// djs has int and uint overloads, and C# resolves them by argument type. For example,
        /// djs(p, 5) picks the int form, while djs(p, 5u) or a uint variable picks the uint form; a
        /// negative int never reaches the uint overload without an explicit cast.
        /// </summary>
        [DllImport("MSVCP71", CallingConvention = CallingConvention.ThisCall, SetLastError = true)]
        [SuppressUnmanagedCodeSecurity]
        [MethodImpl(MethodImplOptions.Unmanaged)]
        public unsafe extern static cr* djs(cr* p0, int p1);

        [SuppressUnmanagedCodeSecurity]
        [DllImport("MSVCP71", CallingConvention = CallingConvention.ThisCall, SetLastError = true)]
        [MethodImpl(MethodImplOptions.Unmanaged)]
        public unsafe extern static cr* djs(cr* p0, uint p1);

        [DllImport("MSVCP71", CallingConvention = CallingConvention.ThisCall, SetLastError = true)]
        [SuppressUnmanagedCodeSecurity]
        [MethodImpl(MethodImplOptions.Unmanaged)]
        public unsafe extern static sbyte djt(en* p0);

        [MethodImpl(MethodImplOptions.Unmanaged)]
        [DllImport("MSVCP71", CallingConvention = CallingConvention.ThisCall, SetLastError = true)]
        [SuppressUnmanagedCodeSecurity]
        public unsafe extern static int dju(bj* p0, sbyte* p1, int p2);

        [DllImport("MSVCP71", CallingConvention = CallingConvention.ThisCall, SetLastError = true)]
        [SuppressUnmanagedCodeSecurity]
        [MethodImpl(MethodImplOptions.Unmanaged)]
        public unsafe extern static void StringSwap(basic_string* p0, basic_string* p1);

        /// <summary>
        /// Copies p3 bytes from p2 to p0 and handles overlapping ranges, and p1 is p0's capacity.
        /// With p1 = 8 and p3 = 10, nothing is copied and a nonzero errno (ERANGE) comes back
        /// instead of 0. A null pointer with a nonzero count fails with EINVAL.
        /// </summary>
        [SuppressUnmanagedCodeSecurity]
        [DllImport("ucrtbased", CallingConvention = CallingConvention.Cdecl, SetLastError = true)]
        [MethodImpl(MethodImplOptions.Unmanaged)]
        public unsafe extern static int memmove_s(void* p0, uint p1, void* p2, uint p3);

        [SuppressUnmanagedCodeSecurity]
        [MethodImpl(MethodImplOptions.Unmanaged)]
        [DllImport("MSVCP71", CallingConvention = CallingConvention.ThisCall, SetLastError = true)]
        public unsafe extern static exception* djm(exception* p0, sbyte** p1);

        [SuppressUnmanagedCodeSecurity]
        [DllImport("MSVCP71", CallingConvention = CallingConvention.ThisCall, SetLastError = true)]
        [MethodImpl(MethodImplOptions.Unmanaged)]
        public unsafe extern static int djw(ios_base* p0, int p1);

        [MethodImpl(MethodImplOptions.Unmanaged)]
        [SuppressUnmanagedCodeSecurity]
        [DllImport("ucrtbased", CallingConvention = CallingConvention.Cdecl, SetLastError = true)]
        public extern static int djx();

        [SuppressUnmanagedCodeSecurity]
        [DllImport("MSVCP71", CallingConvention = CallingConvention.ThisCall, SetLastError = true)]
        [MethodImpl(MethodImplOptions.Unmanaged)]
        public unsafe extern static int djy(bj* p0, sbyte p1);

        /// <summary>
        /// [return: MarshalAs(UnmanagedType.U1)] reads a one-byte native bool. The default
        /// four-byte BOOL marshaling would also read three bytes of whatever else sits in the
        /// return register, so a false result could appear true. The same reasoning applies to the
        /// U1 returns and parameters below.
        /// </summary>
        [SuppressUnmanagedCodeSecurity]
        [MethodImpl(MethodImplOptions.Unmanaged)]
        [DllImport("ucrtbased", CallingConvention = CallingConvention.Cdecl, SetLastError = true)]
        [return: MarshalAs(UnmanagedType.U1)]
        public unsafe extern static bool djz(int* p0, int* p1);

        [DllImport("MSVCP71", CallingConvention = CallingConvention.ThisCall, SetLastError = true)]
        [SuppressUnmanagedCodeSecurity]
        [MethodImpl(MethodImplOptions.Unmanaged)]
        public unsafe extern static int djw(ios_base* p0);

        [DllImport("ucrtbased", CallingConvention = CallingConvention.Cdecl, SetLastError = true)]
        [SuppressUnmanagedCodeSecurity]
        [MethodImpl(MethodImplOptions.Unmanaged)]
        public unsafe extern static uint dka(sbyte* p0);

        [MethodImpl(MethodImplOptions.Unmanaged)]
        [DllImport("MSVCP71", CallingConvention = CallingConvention.ThisCall, SetLastError = true)]
        [SuppressUnmanagedCodeSecurity]
        public unsafe extern static exception* djm(exception* p0);

        /// <summary>
        /// Routes to the CRT invalid-parameter handler. The default handler ends the process, so a
        /// call here returns only if a handler that returns has been installed.
        /// </summary>
        [SuppressUnmanagedCodeSecurity]
        [MethodImpl(MethodImplOptions.Unmanaged)]
        [DllImport("ucrtbased", CallingConvention = CallingConvention.Cdecl, SetLastError = true)]
        public extern static void _invalid_parameter_noinfo();

        /// <summary>
        /// Raises a native C++ exception whose object is at p0 and whose type description is at p1,
        /// using StdCall. It does not return normally, so code after the call runs only through an
        /// exception handler.
        /// </summary>
        [SuppressUnmanagedCodeSecurity]
        [MethodImpl(MethodImplOptions.Unmanaged)]
        [DllImport("msvcrtd", CallingConvention = CallingConvention.StdCall, SetLastError = true)]
        public unsafe extern static void _CxxThrowException(void* p0, _s__ThrowInfo* p1);

        /// <summary>
        /// p2 crosses as a single byte, 0 or 1, matching a C++ bool parameter slot.
        /// </summary>
        [MethodImpl(MethodImplOptions.Unmanaged)]
        [DllImport("MSVCP71", CallingConvention = CallingConvention.ThisCall, SetLastError = true)]
        [SuppressUnmanagedCodeSecurity]
        public unsafe extern static void dkb(en* p0, int p1, [MarshalAs(UnmanagedType.U1)] bool p2);

        [SuppressUnmanagedCodeSecurity]
        [DllImport("ucrtbased", CallingConvention = CallingConvention.Cdecl, SetLastError = true)]
        [MethodImpl(MethodImplOptions.Unmanaged)]
        public unsafe extern static void __CxxUnregisterExceptionObject(void* p0, int p1);

        [SuppressUnmanagedCodeSecurity]
        [DllImport("ucrtbased", CallingConvention = CallingConvention.Cdecl, SetLastError = true)]
        [MethodImpl(MethodImplOptions.Unmanaged)]
        public extern static int __CxxQueryExceptionSize();

        [DllImport("ucrtbased", CallingConvention = CallingConvention.Cdecl, SetLastError = true)]
        [MethodImpl(MethodImplOptions.Unmanaged)]
        [SuppressUnmanagedCodeSecurity]
        public unsafe extern static int __CxxDetectRethrow(void* p0);

        [MethodImpl(MethodImplOptions.Unmanaged)]
        [DllImport("ucrtbased", CallingConvention = CallingConvention.Cdecl, SetLastError = true)]
        [SuppressUnmanagedCodeSecurity]
        public unsafe extern static int __CxxRegisterExceptionObject(void* p0, void* p1);

        [SuppressUnmanagedCodeSecurity]
        [MethodImpl(MethodImplOptions.Unmanaged)]
        [DllImport("ucrtbased", CallingConvention = CallingConvention.Cdecl, SetLastError = true)]
        public unsafe extern static int __CxxExceptionFilter(void* p0, void* p1, int p2, void* p3);

        [DllImport("MSVCP71", CallingConvention = CallingConvention.ThisCall, SetLastError = true)]
        [MethodImpl(MethodImplOptions.Unmanaged)]
        [SuppressUnmanagedCodeSecurity]
        public unsafe extern static bj* dkc(en* p0);

        [SuppressUnmanagedCodeSecurity]
        [MethodImpl(MethodImplOptions.Unmanaged)]
        [DllImport("MSVCP71", CallingConvention = CallingConvention.ThisCall, SetLastError = true)]
        public unsafe extern static int dkd(ios_base* p0);

        [SuppressUnmanagedCodeSecurity]
        [DllImport("MSVCP71", CallingConvention = CallingConvention.ThisCall, SetLastError = true)]
        [MethodImpl(MethodImplOptions.Unmanaged)]
        public unsafe extern static void dke(bj* p0);

        [MethodImpl(MethodImplOptions.Unmanaged)]
        [SuppressUnmanagedCodeSecurity]
        [DllImport("ucrtbased", CallingConvention = CallingConvention.Cdecl, SetLastError = true)]
        [return: MarshalAs(UnmanagedType.U1)]
        public extern static bool dkf();

        [SuppressUnmanagedCodeSecurity]
        [DllImport("MSVCP71", CallingConvention = CallingConvention.ThisCall, SetLastError = true)]
        [MethodImpl(MethodImplOptions.Unmanaged)]
        public unsafe extern static void dkg(cr* p0);

        [SuppressUnmanagedCodeSecurity]
        [MethodImpl(MethodImplOptions.Unmanaged)]
        [DllImport("MSVCP71", CallingConvention = CallingConvention.ThisCall, SetLastError = true)]
        public unsafe extern static cr* dkh(cr* p0);

        [MethodImpl(MethodImplOptions.Unmanaged)]
        [SuppressUnmanagedCodeSecurity]
        [DllImport("MSVCP71", CallingConvention = CallingConvention.ThisCall, SetLastError = true)]
        public unsafe extern static void dki(bj* p0);

        [MethodImpl(MethodImplOptions.Unmanaged)]
        [SuppressUnmanagedCodeSecurity]
        [DllImport("MSVCP71", CallingConvention = CallingConvention.ThisCall, SetLastError = true)]
        public unsafe extern static cr* dkj(en* p0);

        [MethodImpl(MethodImplOptions.Unmanaged)]
        [DllImport("MSVCP71", CallingConvention = CallingConvention.ThisCall, SetLastError = true)]
        [return: MarshalAs(UnmanagedType.U1)]
        [SuppressUnmanagedCodeSecurity]
        public unsafe extern static bool dkk(ios_base* p0);

        /// <summary>
        /// Writes p2 elements of p1 bytes each from p0 to the stream and returns how many complete
        /// elements were written. With p1 = 4, p2 = 10 and a failure after 38 bytes, it returns 9,
        /// so a short count signals an error.
        /// </summary>
        [SuppressUnmanagedCodeSecurity]
        [DllImport("ucrtbased", CallingConvention = CallingConvention.Cdecl, SetLastError = true)]
        [MethodImpl(MethodImplOptions.Unmanaged)]
        public unsafe extern static uint fwrite(void* p0, uint p1, uint p2, _iobuf* p3);

        /// <summary>
        /// The @ prefix lets the C# keyword new serve as the method name. The size is a uint, so an
        /// int of -1 cast to it asks for 4294967295 bytes.
        /// </summary>
        [SuppressUnmanagedCodeSecurity]
        [DllImport("msvcrtd", CallingConvention = CallingConvention.Cdecl, SetLastError = true)]
        [MethodImpl(MethodImplOptions.Unmanaged)]
        public unsafe extern static void* @new(uint p0);

        /// <summary>
        /// Reads up to p2 elements of p1 bytes into p0 and returns the count of complete elements.
        /// A result below p2 means end of file or an error, and feof or the stream's error flag
        /// tells which.
        /// </summary>
        [SuppressUnmanagedCodeSecurity]
        [MethodImpl(MethodImplOptions.Unmanaged)]
        [DllImport("ucrtbased", CallingConvention = CallingConvention.Cdecl, SetLastError = true)]
        public unsafe extern static uint fread(void* p0, uint p1, uint p2, _iobuf* p3);

        [SuppressUnmanagedCodeSecurity]
        [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
        public unsafe extern static void* dkl(uint p0);

        /// <summary>
        /// Returns the stream's current offset as a 32-bit int, or -1 on failure, so offsets past
        /// 2147483647 bytes cannot be reported through it.
        /// </summary>
        [SuppressUnmanagedCodeSecurity]
        [DllImport("ucrtbased", CallingConvention = CallingConvention.Cdecl, SetLastError = true)]
        [MethodImpl(MethodImplOptions.Unmanaged)]
        public unsafe extern static int ftell(_iobuf* p0);

        /// <summary>
        /// Moves the stream position to p1 bytes relative to p2, where 0 is the start, 1 the
        /// current position and 2 the end. It returns 0 on success and clears the end-of-file
        /// indicator.
        /// </summary>
        [SuppressUnmanagedCodeSecurity]
        [DllImport("ucrtbased", CallingConvention = CallingConvention.Cdecl, SetLastError = true)]
        [MethodImpl(MethodImplOptions.Unmanaged)]
        public unsafe extern static int fseek(_iobuf* p0, int p1, int p2);

        /// <summary>
        /// Skips leading whitespace, takes an optional sign and digits, and stops at the first
        /// other character. "42abc" gives 42, and a string with no leading digits, such as "abc",
        /// gives 0.
        /// </summary>
        [SuppressUnmanagedCodeSecurity]
        [MethodImpl(MethodImplOptions.Unmanaged)]
        [DllImport("ucrtbased", CallingConvention = CallingConvention.Cdecl, SetLastError = true)]
        public unsafe extern static int atoi(sbyte* p0);

        [SuppressUnmanagedCodeSecurity]
        [DllImport("MSVCP71", CallingConvention = CallingConvention.ThisCall, SetLastError = true)]
        [MethodImpl(MethodImplOptions.Unmanaged)]
        [return: MarshalAs(UnmanagedType.U1)]
        public unsafe extern static bool dkm(ios_base* p0);

        [DllImport("MSVCP71", CallingConvention = CallingConvention.ThisCall, SetLastError = true)]
        [MethodImpl(MethodImplOptions.Unmanaged)]
        [SuppressUnmanagedCodeSecurity]
        public unsafe extern static void dkn(cr* p0);

        [SuppressUnmanagedCodeSecurity]
        [DllImport("MSVCP71", CallingConvention = CallingConvention.ThisCall, SetLastError = true)]
        [MethodImpl(MethodImplOptions.Unmanaged)]
        public unsafe extern static void dko(strstreambuf* p0);

        [SuppressUnmanagedCodeSecurity]
        [MethodImpl(MethodImplOptions.Unmanaged)]
        [DllImport("MSVCP71", CallingConvention = CallingConvention.ThisCall, SetLastError = true)]
        public unsafe extern static void dkp(en* p0);

        [DllImport("MSVCP71", CallingConvention = CallingConvention.ThisCall, SetLastError = true)]
        [MethodImpl(MethodImplOptions.Unmanaged)]
        [SuppressUnmanagedCodeSecurity]
        public unsafe extern static en* dkq(en* p0);

        [DllImport("MSVCP71", CallingConvention = CallingConvention.ThisCall, SetLastError = true)]
        [MethodImpl(MethodImplOptions.Unmanaged)]
        [SuppressUnmanagedCodeSecurity]
        public unsafe extern static cr* dkr(cr* p0, bj* p1, [MarshalAs(UnmanagedType.U1)] bool p2, int p3);

        [DllImport("MSVCP71", CallingConvention = CallingConvention.ThisCall, SetLastError = true)]
        [MethodImpl(MethodImplOptions.Unmanaged)]
        [SuppressUnmanagedCodeSecurity]
        public unsafe extern static strstreambuf* dks(strstreambuf* p0, sbyte* p1, int p2, sbyte* p3);

        /// <summary>
        /// Flushes and closes the stream, returning 0 or EOF (-1) on failure. The _iobuf* must not
        /// be used after this call.
        /// </summary>
        [DllImport("ucrtbased", CallingConvention = CallingConvention.Cdecl, SetLastError = true)]
        [MethodImpl(MethodImplOptions.Unmanaged)]
        [SuppressUnmanagedCodeSecurity]
        public unsafe extern static int fclose(_iobuf* p0);

        /// <summary>
        /// Nonzero only after a read has tried to go past the end. A stream positioned exactly at
        /// its end, with no read attempted yet, still reports 0.
        /// </summary>
        [MethodImpl(MethodImplOptions.Unmanaged)]
        [SuppressUnmanagedCodeSecurity]
        [DllImport("ucrtbased", CallingConvention = CallingConvention.Cdecl, SetLastError = true)]
        public unsafe extern static int feof(_iobuf* p0);

        /// <summary>
        /// Opens p0 with the C mode string p1, both null-terminated single-byte strings, and
        /// returns null on failure. In text modes, fread and fwrite translate line endings, which
        /// changes byte counts.
        /// </summary>
        [SuppressUnmanagedCodeSecurity]
        [MethodImpl(MethodImplOptions.Unmanaged)]
        [DllImport("ucrtbased", CallingConvention = CallingConvention.Cdecl, SetLastError = true)]
        public unsafe extern static _iobuf* fopen(sbyte* p0, sbyte* p1);

        /// <summary>
        /// Copies the value for key p1 in section p0 of file p3 into p3's buffer... more precisely
        /// into p3 as a buffer of p4 chars, falling back to p2 when the key is missing, and returns
        /// the chars copied excluding the terminator. With p4 = 16 and a longer value, the text is
        /// cut and 15 is returned. A relative p5 path is looked up in the Windows directory.
        /// </summary>
        [SuppressUnmanagedCodeSecurity]
        [MethodImpl(MethodImplOptions.Unmanaged)]
        [DllImport("KERNEL32", CallingConvention = CallingConvention.StdCall, SetLastError = true)]
        public unsafe extern static uint GetPrivateProfileStringA(sbyte* p0, sbyte* p1, sbyte* p2, sbyte* p3, uint p4, sbyte* p5);

        /// <summary>
        /// Returns the integer for key p1 in section p0 of file p3, or p2 when the key is absent.
        /// Because p2 is an int and the result a uint, a default of -1 comes back as 4294967295.
        /// </summary>
        [DllImport("KERNEL32", CallingConvention = CallingConvention.StdCall, SetLastError = true)]
        [SuppressUnmanagedCodeSecurity]
        [MethodImpl(MethodImplOptions.Unmanaged)]
        public unsafe extern static uint GetPrivateProfileIntA(sbyte* p0, sbyte* p1, int p2, sbyte* p3);

        /// <summary>
        /// Sets, or with a null p1 queries, the CRT locale for category p0, where 0 is LC_ALL in
        /// this CRT. It returns null when the locale name is not accepted. The locale affects case
        /// conversion and multibyte conversion such as wcstombs.
        /// </summary>
        [SuppressUnmanagedCodeSecurity]
        [DllImport("ucrtbased", CallingConvention = CallingConvention.Cdecl, SetLastError = true)]
        [MethodImpl(MethodImplOptions.Unmanaged)]
        public unsafe extern static sbyte* setlocale(int p0, sbyte* p1);

        /// <summary>
        /// Milliseconds since system start as a 32-bit count. It wraps to 0 after 4294967296 ms,
        /// about 49.7 days, so intervals should be taken as an unsigned difference, which stays
        /// correct across one wrap.
        /// </summary>
        [MethodImpl(MethodImplOptions.Unmanaged)]
        [SuppressUnmanagedCodeSecurity]
        [DllImport("KERNEL32", CallingConvention = CallingConvention.StdCall, SetLastError = true)]
        public extern static uint GetTickCount();

        /// <summary>
        /// Seeds the CRT generator used by rand for the calling thread. The same seed gives the
        /// same sequence.
        /// </summary>
        [MethodImpl(MethodImplOptions.Unmanaged)]
        [SuppressUnmanagedCodeSecurity]
        [DllImport("ucrtbased", CallingConvention = CallingConvention.Cdecl, SetLastError = true)]
        public extern static void srand(uint p0);

        /// <summary>
        /// Converts the wide string p1 to multibyte text in the current CRT locale, writing at most
        /// p2 bytes into p0. It returns bytes written without the terminator, or 4294967295
        /// ((size_t)-1) when a character cannot be converted. If exactly p2 bytes are written, no
        /// terminator is added.
        /// </summary>
        [SuppressUnmanagedCodeSecurity]
        [DllImport("ucrtbased", CallingConvention = CallingConvention.Cdecl, SetLastError = true)]
        [MethodImpl(MethodImplOptions.Unmanaged)]
        public unsafe extern static uint wcstombs(sbyte* p0, char* p1, uint p2);

        [SuppressUnmanagedCodeSecurity]
        [MethodImpl(MethodImplOptions.Unmanaged)]
        [DllImport("MSVCP71", CallingConvention = CallingConvention.ThisCall, SetLastError = true)]
        public unsafe extern static basic_string* StringAssign(basic_string* p0, sbyte* p1);

        [DllImport("MSVCP71", CallingConvention = CallingConvention.ThisCall, SetLastError = true)]
        [MethodImpl(MethodImplOptions.Unmanaged)]
        [SuppressUnmanagedCodeSecurity]
        public unsafe extern static basic_string* StringCtor(basic_string* p0, sbyte* p1);

        [MethodImpl(MethodImplOptions.Unmanaged)]
        [DllImport("MSVCP71", CallingConvention = CallingConvention.ThisCall, SetLastError = true)]
        [SuppressUnmanagedCodeSecurity]
        public unsafe extern static basic_string* StringCtor(basic_string* p0);

        [DllImport("MSVCP71", CallingConvention = CallingConvention.ThisCall, SetLastError = true)]
        [SuppressUnmanagedCodeSecurity]
        [MethodImpl(MethodImplOptions.Unmanaged)]
        public unsafe extern static bc* dkt(bc* p0, bc* p1);

        [DllImport("MSVCP71", CallingConvention = CallingConvention.ThisCall, SetLastError = true)]
        [SuppressUnmanagedCodeSecurity]
        [MethodImpl(MethodImplOptions.Unmanaged)]
        public unsafe extern static au* dku(au* p0, au* p1);

        /// <summary>
        /// Nonzero on success, 0 on failure, with the reason in the saved last error; a missing
        /// file gives ERROR_FILE_NOT_FOUND.
        /// </summary>
        [MethodImpl(MethodImplOptions.Unmanaged)]
        [DllImport("KERNEL32", CallingConvention = CallingConvention.StdCall, SetLastError = true)]
        [SuppressUnmanagedCodeSecurity]
        public unsafe extern static int DeleteFileA(sbyte* p0);

        /// <summary>
        /// Writes p2 bytes from p1 to handle p0 and stores the count actually written at p3. With
        /// p4 null the call is synchronous on a handle that was not opened for overlapped I/O.
        /// </summary>
        [SuppressUnmanagedCodeSecurity]
        [DllImport("KERNEL32", CallingConvention = CallingConvention.StdCall, SetLastError = true)]
        [MethodImpl(MethodImplOptions.Unmanaged)]
        public unsafe extern static int WriteFile(void* p0, void* p1, uint p2, uint* p3, _OVERLAPPED* p4);

        /// <summary>
        /// Closes a search handle from FindFirstFileA. CloseHandle is not the matching call for
        /// such handles.
        /// </summary>
        [MethodImpl(MethodImplOptions.Unmanaged)]
        [DllImport("KERNEL32", CallingConvention = CallingConvention.StdCall, SetLastError = true)]
        [SuppressUnmanagedCodeSecurity]
        public unsafe extern static int FindClose(void* p0);

        /// <summary>
        /// Returns INVALID_HANDLE_VALUE, which is all bits set and not null, on failure. A result
        /// must be compared against that value, and every other handle must reach CloseHandle.
        /// </summary>
        [SuppressUnmanagedCodeSecurity]
        [MethodImpl(MethodImplOptions.Unmanaged)]
        [DllImport("KERNEL32", CallingConvention = CallingConvention.StdCall, SetLastError = true)]
        public unsafe extern static void* CreateFileA(sbyte* p0, uint p1, uint p2, _SECURITY_ATTRIBUTES* p3, uint p4, uint p5, void* p6);

        /// <summary>
        /// Like CreateFileA, this signals failure with INVALID_HANDLE_VALUE rather than null. The
        /// first match is written into the structure at p1.
        /// </summary>
        [SuppressUnmanagedCodeSecurity]
        [DllImport("KERNEL32", CallingConvention = CallingConvention.StdCall, SetLastError = true)]
        [MethodImpl(MethodImplOptions.Unmanaged)]
        public unsafe extern static void* FindFirstFileA(sbyte* p0, _WIN32_FIND_DATAA* p1);

        [SuppressUnmanagedCodeSecurity]
        [MethodImpl(MethodImplOptions.Unmanaged)]
        [DllImport("KERNEL32", CallingConvention = CallingConvention.StdCall, SetLastError = true)]
        public unsafe extern static int CloseHandle(void* p0);

        /// <summary>
        /// Reads up to p2 bytes into p1 and stores the count at p3. At end of file it succeeds with
        /// 0 bytes read, so a loop must stop on a zero count, not on a failure.
        /// </summary>
        [MethodImpl(MethodImplOptions.Unmanaged)]
        [DllImport("KERNEL32", CallingConvention = CallingConvention.StdCall, SetLastError = true)]
        [SuppressUnmanagedCodeSecurity]
        public unsafe extern static int ReadFile(void* p0, void* p1, uint p2, uint* p3, _OVERLAPPED* p4);

        /// <summary>
        /// Returns the low 32 bits of the size and stores the high part at p1. A 5 GiB file gives
        /// low 1073741824 and high 1. A return of 0xFFFFFFFF can be a real low part, so failure is
        /// confirmed through the saved last error.
        /// </summary>
        [SuppressUnmanagedCodeSecurity]
        [MethodImpl(MethodImplOptions.Unmanaged)]
        [DllImport("KERNEL32", CallingConvention = CallingConvention.StdCall, SetLastError = true)]
        public unsafe extern static uint GetFileSize(void* p0, uint* p1);

        /// <summary>
        /// There is no DllImport here. p0 and p2 are destination and source byte buffers, p3 is the
        /// source length, and p1 points at a uint that is read and written by the native routine.
        /// </summary>
        [SuppressUnmanagedCodeSecurity]
        [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
        public unsafe extern static int uncompress(byte* p0, uint* p1, byte* p2, uint p3);

        /// <summary>
        /// Same shape as uncompress: destination p0, in/out length at p1, source p2 of p3 bytes.
        /// The int result is returned unchanged because of PreserveSig.
        /// </summary>
        [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
        [SuppressUnmanagedCodeSecurity]
        public unsafe extern static int compress(byte* p0, uint* p1, byte* p2, uint p3);

        [MethodImpl(MethodImplOptions.Unmanaged)]
        [SuppressUnmanagedCodeSecurity]
        [DllImport("MSVCP71", CallingConvention = CallingConvention.ThisCall, SetLastError = true)]
        public unsafe extern static he* dkv(he* p0, int* p1);

        [MethodImpl(MethodImplOptions.Unmanaged)]
        [DllImport("MSVCP71", CallingConvention = CallingConvention.ThisCall, SetLastError = true)]
        [SuppressUnmanagedCodeSecurity]
        public unsafe extern static he* dkv(he* p0, uint* p1);

        /// <summary>
        /// Unlike the MSVCP71 string imports, this one is bound Cdecl in ucrtbased, so both
        /// basic_string pointers are passed explicitly; the bool comes back as one byte.
        /// </summary>
        [DllImport("ucrtbased", CallingConvention = CallingConvention.Cdecl, SetLastError = true)]
        [SuppressUnmanagedCodeSecurity]
        [MethodImpl(MethodImplOptions.Unmanaged)]
        [return: MarshalAs(UnmanagedType.U1)]
        public unsafe extern static bool StringLess(basic_string* p0, basic_string* p1);

        /// <summary>
        /// Compares two null-terminated strings ignoring ASCII case. It returns a negative value,
        /// 0, or a positive value, so "abc" and "ABC" compare equal.
        /// </summary>
        [DllImport("ucrtbased", CallingConvention = CallingConvention.Cdecl, SetLastError = true)]
        [SuppressUnmanagedCodeSecurity]
        [MethodImpl(MethodImplOptions.Unmanaged)]
        public unsafe extern static int _stricmp(sbyte* p0, sbyte* p1);

        [MethodImpl(MethodImplOptions.Unmanaged)]
        [SuppressUnmanagedCodeSecurity]
        [DllImport("ucrtbased", CallingConvention = CallingConvention.Cdecl, SetLastError = true)]
        public unsafe extern static he* dkx(he* p0, sbyte* p1);

        [SuppressUnmanagedCodeSecurity]
        [MethodImpl(MethodImplOptions.Unmanaged)]
        [DllImport("MSVCP71", CallingConvention = CallingConvention.ThisCall, SetLastError = true)]
        [return: MarshalAs(UnmanagedType.U1)]
        public unsafe extern static bool dky(ios_base* p0);

        [DllImport("ucrtbased", CallingConvention = CallingConvention.Cdecl, SetLastError = true)]
        [MethodImpl(MethodImplOptions.Unmanaged)]
        [SuppressUnmanagedCodeSecurity]
        public unsafe extern static he* dmh(he* p0, sbyte* p1);

        [SuppressUnmanagedCodeSecurity]
        [MethodImpl(MethodImplOptions.Unmanaged)]
        [DllImport("MSVCP71", CallingConvention = CallingConvention.ThisCall, SetLastError = true)]
        public unsafe extern static void dkz(he* p0);

        [DllImport("MSVCP71", CallingConvention = CallingConvention.ThisCall, SetLastError = true)]
        [MethodImpl(MethodImplOptions.Unmanaged)]
        [SuppressUnmanagedCodeSecurity]
        public unsafe extern static he* dla(he* p0, bj* p1, [MarshalAs(UnmanagedType.U1)] bool p2, int p3);

        [SuppressUnmanagedCodeSecurity]
        [MethodImpl(MethodImplOptions.Unmanaged)]
        [DllImport("MSVCP71", CallingConvention = CallingConvention.ThisCall, SetLastError = true)]
        public unsafe extern static strstreambuf* dks(strstreambuf* p0, sbyte* p1, int p2);

        [SuppressUnmanagedCodeSecurity]
        [DllImport("MSVCP71", CallingConvention = CallingConvention.ThisCall, SetLastError = true)]
        [MethodImpl(MethodImplOptions.Unmanaged)]
        public unsafe extern static basic_string* dlc(basic_string* p0, sbyte* p1);

        /// <summary>
        /// Creates one directory level. It fails if p0 already exists (ERROR_ALREADY_EXISTS) or a
        /// parent is missing (ERROR_PATH_NOT_FOUND), so nested paths need each level created in
        /// turn.
        /// </summary>
        [SuppressUnmanagedCodeSecurity]
        [DllImport("KERNEL32", CallingConvention = CallingConvention.StdCall, SetLastError = true)]
        [MethodImpl(MethodImplOptions.Unmanaged)]
        public unsafe extern static int CreateDirectoryA(sbyte* p0, _SECURITY_ATTRIBUTES* p1);

        /// <summary>
        /// Bound Cdecl in msvcrtd with three basic_string pointers. All three must be valid for the
        /// call.
        /// </summary>
        [SuppressUnmanagedCodeSecurity]
        [DllImport("msvcrtd", CallingConvention = CallingConvention.Cdecl, SetLastError = true)]
        [MethodImpl(MethodImplOptions.Unmanaged)]
        public unsafe extern static basic_string* dld(basic_string* p0, basic_string* p1, basic_string* p2);

        [DllImport("MSVCP71", CallingConvention = CallingConvention.ThisCall, SetLastError = true)]
        [MethodImpl(MethodImplOptions.Unmanaged)]
        [SuppressUnmanagedCodeSecurity]
        public unsafe extern static basic_string* dlc(basic_string* p0, basic_string* p1);

        [DllImport("MSVCP71", CallingConvention = CallingConvention.ThisCall, SetLastError = true)]
        [SuppressUnmanagedCodeSecurity]
        [MethodImpl(MethodImplOptions.Unmanaged)]
        public unsafe extern static uint StringLength(basic_string* p0);

        /// <summary>
        /// Returns 0 through RAND_MAX, which is 32767 in this CRT. rand() % n is therefore limited
        /// to values below 32768 however large n is.
        /// </summary>
        [DllImport("ucrtbased", CallingConvention = CallingConvention.Cdecl, SetLastError = true)]
        [SuppressUnmanagedCodeSecurity]
        [MethodImpl(MethodImplOptions.Unmanaged)]
        public extern static int rand();

        /// <summary>
        /// Stores the stream position as a 64-bit value at p1 and returns 0 on success, so unlike
        /// ftell it is not limited to 2147483647.
        /// </summary>
        [DllImport("ucrtbased", CallingConvention = CallingConvention.Cdecl, SetLastError = true)]
        [SuppressUnmanagedCodeSecurity]
        [MethodImpl(MethodImplOptions.Unmanaged)]
        public unsafe extern static int fgetpos(_iobuf* p0, long* p1);

        /// <summary>
        /// Formats p1 with the argument list at p2 into p0 and returns the chars written without
        /// the terminator, or a negative value on error. p0 takes no size, so it must already hold
        /// the full output plus the terminating zero.
        /// </summary>
        [SuppressUnmanagedCodeSecurity]
        [DllImport("ucrtbased", CallingConvention = CallingConvention.Cdecl, SetLastError = true)]
        [MethodImpl(MethodImplOptions.Unmanaged)]
        public unsafe extern static int vsprintf(sbyte* p0, sbyte* p1, sbyte* p2);

        /// <summary>
        /// Uppercases p0 in place and returns the same pointer. The buffer must be writable, so a
        /// string literal's storage cannot be passed.
        /// </summary>
        [SuppressUnmanagedCodeSecurity]
        [DllImport("ucrtbased", CallingConvention = CallingConvention.Cdecl, SetLastError = true)]
        [MethodImpl(MethodImplOptions.Unmanaged)]
        public unsafe extern static sbyte* _strupr(sbyte* p0);

        /// <summary>
        /// Lowercases p0 in place, following the current locale, and returns the same pointer.
        /// </summary>
        [DllImport("ucrtbased", CallingConvention = CallingConvention.Cdecl, SetLastError = true)]
        [SuppressUnmanagedCodeSecurity]
        [MethodImpl(MethodImplOptions.Unmanaged)]
        public unsafe extern static sbyte* _strlwr(sbyte* p0);

        /// <summary>
        /// Writes the performance-counter rate in counts per second, which stays fixed after boot,
        /// so it can be read once.
        /// </summary>
        [DllImport("KERNEL32", CallingConvention = CallingConvention.StdCall, SetLastError = true)]
        [SuppressUnmanagedCodeSecurity]
        [MethodImpl(MethodImplOptions.Unmanaged)]
        public unsafe extern static int QueryPerformanceFrequency(_LARGE_INTEGER* p0);

        /// <summary>
        /// Elapsed seconds are the counter difference divided by the frequency. With a frequency of
        /// 10000000 and readings that differ by 2500000, 0.25 seconds have passed.
        /// </summary>
        [SuppressUnmanagedCodeSecurity]
        [DllImport("KERNEL32", CallingConvention = CallingConvention.StdCall, SetLastError = true)]
        [MethodImpl(MethodImplOptions.Unmanaged)]
        public unsafe extern static int QueryPerformanceCounter(_LARGE_INTEGER* p0);

        [SuppressUnmanagedCodeSecurity]
        [MethodImpl(MethodImplOptions.Unmanaged)]
        [DllImport("ucrtbased", CallingConvention = CallingConvention.Cdecl, SetLastError = true)]
        public unsafe extern static sbyte* dmg(sbyte* p0, sbyte* p1);
        #endregion
    }
}
