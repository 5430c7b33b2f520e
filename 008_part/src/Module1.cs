/*
 * Declares the native entry points this module calls as static externs on one partial class:
 * string, list, widget, event and dialog functions, drawing database and editor functions, Win32
 * window calls, and logging and protobuf helpers. It adds managed helpers that work directly on
 * native object layouts, and it carries the module's load and unload support. Loading keeps a
 * GCHandle in the first eight bytes of a LanguageSupport block; each stage stores its failure
 * message there before it does its work, and a failure turns the last stored message into a
 * ModuleLoadException. The counter su is raised once on load and lowered by OnUnloadEvent or
 * HandleUnloadException, and whichever call brings it to zero also calls abx. EnsureLockObject and
 * LeaveInitScope must be called in pairs, because acm runs only when the nesting depth returns to
 * zero.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using System.Runtime.ConstrainedExecution;
using System.Security;
using System.Security.Permissions;
using System.Threading;
using System.Diagnostics;
using b;

#region Module1

#region Fields

internal unsafe partial class Module1
{
    /// <summary>
    /// FixedAddressValueType keeps each of these static fields at one address for the life of the
    /// module, so a pointer taken to one of them stays valid. The four progress-state fields are
    /// set back to Progress.State.NotStarted only by the Reset*ProgressState helpers further down.
    /// </summary>
    [FixedAddressValueType]
    internal static Progress.State PrimaryProgressState;
    /// <summary>
    /// In the shown code this flag is only ever written to false, by ClearShutdownFlag.
    /// </summary>
    [FixedAddressValueType]
    internal static bool IsShutdownStarted;
    [FixedAddressValueType]
    internal static Progress.State SecondaryProgressState;
    [FixedAddressValueType]
    internal static Progress.State TertiaryProgressState;
    /// <summary>
    /// One-shot gate for OnUnloadEvent. That handler swaps it from 0 to 1 with Interlocked.Exchange
    /// and acts only when the old value was 0, so two racing unload events run the exit work once.
    /// ResetUnloadHandlerEntered puts it back to 0, which lets the next event run the work again.
    /// </summary>
    [FixedAddressValueType]
    internal static int UnloadHandlerEntered;
    /// <summary>
    /// OnUnloadEvent returns at once while this is 0. ResetUnloadHandlerCount zeroes it, so after
    /// that reset the unload handler does nothing until other code sets a nonzero value.
    /// </summary>
    [FixedAddressValueType]
    internal static int UnloadHandlerCount;
    [FixedAddressValueType]
    internal static Progress.State AltProgressState;
    /// <summary>
    /// Capacity of the app-domain exit list in entries, set to 32 by _initatexit_app_domain: a
    /// 256-byte buffer divided by 8-byte function pointers gives 32 slots.
    /// </summary>
    [FixedAddressValueType]
    internal static ulong __exit_list_size_app_domain;
    /// <summary>
    /// Holds the start of the app-domain exit list as an EncodePointer result, not as a raw
    /// address. The value must go through DecodePointer before anything reads the buffer behind it.
    /// </summary>
    [FixedAddressValueType]
    internal static unsafe delegate*<void>* __onexitbegin_app_domain;
    /// <summary>
    /// Set to the same encoded value as __onexitbegin_app_domain when the list is created, so begin
    /// and end start out equal.
    /// </summary>
    [FixedAddressValueType]
    internal static unsafe delegate*<void>* __onexitend_app_domain;
    /// <summary>
    /// Nesting depth for EnterInitDepth and ExitInitDepth. It is reset to 0 whenever a new lock
    /// object is created, and acm is called each time it drops back to 0. Example: two enters take
    /// it to 2; the first exit leaves 1, and the second reaches 0 and calls acm.
    /// </summary>
    [FixedAddressValueType]
    internal static int ExitCallDepth;
    /// <summary>
    /// Raw pointer that GetManagedValueSlot turns into a GCHandle through GCHandle.FromIntPtr. Null
    /// means the slot holds nothing, and SetManagedValueSlot writes null here before it calls ack.
    /// </summary>
    [FixedAddressValueType]
    internal static unsafe void* ManagedValueSlot;

    #region Methods

    /// <summary>
    /// Win32 DecodePointer reverses EncodePointer within the same process. The ReliabilityContract
    /// says the call neither corrupts state nor fails, which lets it appear inside constrained
    /// execution regions.
    /// </summary>
    [DllImport("KERNEL32.dll", EntryPoint = "DecodePointer")]
    [ReliabilityContract(Consistency.WillNotCorruptState, Cer.Success)]
    [SecurityCritical]
    [SuppressUnmanagedCodeSecurity]
    public static extern unsafe void* DecodePointer(void* Ptr);

    [DllImport("MSVCR100.dll", CallingConvention = CallingConvention.Cdecl, EntryPoint = "_encoded_null")]
    [ReliabilityContract(Consistency.WillNotCorruptState, Cer.Success)]
    [SecurityCritical]
    [SuppressUnmanagedCodeSecurity]
    public static extern unsafe void* _encoded_null();

    /// <summary>
    /// Win32 EncodePointer. Both _initatexit_m and _initatexit_app_domain store the address of
    /// their freshly allocated exit buffer only in this encoded form, so the stored fields are not
    /// directly usable addresses.
    /// </summary>
    [DllImport("KERNEL32.dll", EntryPoint = "EncodePointer")]
    [ReliabilityContract(Consistency.WillNotCorruptState, Cer.Success)]
    [SecurityCritical]
    [SuppressUnmanagedCodeSecurity]
    public static extern unsafe void* EncodePointer(void* Ptr);

    /// <summary>
    /// Each DllImport entry below uses the Cdecl convention and sets SetLastError, so the runtime
    /// saves the Win32 last-error value after every call for Marshal.GetLastWin32Error.
    /// SuppressUnmanagedCodeSecurity drops the per-call permission check for calling unmanaged
    /// code. This overload builds a string at p0 from p1, and AssignNodeString uses it to construct
    /// a copy in place inside a list node.
    /// </summary>
    [DllImport("", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static unsafe extern QString* QStringConstructor(QString* p0, QString* p1);

    /// <summary>
    /// Runs the string's destructor only; the memory holding the QString object itself is not
    /// released. DestroyQString calls this first and then frees the storage with delete only when
    /// bit 0 of its flags is set.
    /// </summary>
    [DllImport("", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static unsafe extern void QStringDestructor(QString* p0);

    [DllImport("", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static unsafe extern void** ListDataBegin(QListData* p0);

    [DllImport("", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static unsafe extern void** ListDataEnd(QListData* p0);

    /// <summary>
    /// Allocates p0 bytes of native memory and may return null. CopyNodeTagPair calls it with 8,
    /// checks for null, and gives the block back through delete if constructing into it throws.
    /// </summary>
    [DllImport("", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static unsafe extern void* @new(ulong p0);

    [DllImport("", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static unsafe extern void QVariantDestructor(QVariant* p0);

    [DllImport("", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern int __CxxQueryExceptionSize();

    [DllImport("", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static unsafe extern int __CxxDetectRethrow(void* p0);

    /// <summary>
    /// WidgetMetaCast and WidgetMetaCall take the object as QWidget*. DispatchWidgetMetaCall
    /// reaches WidgetMetaCall by casting its QWinWidget pointer to that type.
    /// </summary>
    [DllImport("", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static unsafe extern void* WidgetMetaCast(QWidget* p0, sbyte* p1);

    [DllImport("", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static unsafe extern int WidgetMetaCall(QWidget* p0, QMetaObject.Call p1, int p2, void** p3);

    [DllImport("", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static unsafe extern void _CxxThrowException(void* p0, _s__ThrowInfo* p1);

    [DllImport("", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static unsafe extern QMetaObject* DynamicMetaObject(QObjectData* p0);

    [DllImport("", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static unsafe extern void __CxxUnregisterExceptionObject(void* p0, int p1);

    [DllImport("", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static unsafe extern void delete(void* p0);

    [DllImport("", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static unsafe extern int __CxxExceptionFilter(void* p0, void* p1, int p2, void* p3);

    [DllImport("", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static unsafe extern void FreeBlock(void* p0);

    [DllImport("", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static unsafe extern QString* Translate(QMetaObject* p0, QString* p1, sbyte* p2, sbyte* p3, int p4);

    [DllImport("", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static unsafe extern int __CxxRegisterExceptionObject(void* p0, void* p1);

    [DllImport("", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static unsafe extern QListData.Data* DetachListData(QListData* p0, int p1);

    [DllImport("", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static unsafe extern void DisposeListData(QListData.Data* p0);

    /// <summary>
    /// Takes the byte count as a 64-bit ulong, matching a native size_t on a 64-bit process. Source
    /// and destination may overlap.
    /// </summary>
    [DllImport("", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static unsafe extern void* memmove(void* p0, void* p1, ulong p2);

    [DllImport("", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static unsafe extern void HandleNativeMessage(sbyte* p0);

    [DllImport("", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static unsafe extern void HandleNativeError(sbyte* p0);

    [DllImport("", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static unsafe extern std.exception* ExceptionConstructor(std.exception* p0, std.exception* p1);

    [DllImport("", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static unsafe extern std.exception* ExceptionConstructor(std.exception* p0, sbyte** p1);

    [DllImport("", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static unsafe extern void ExceptionDestructor(std.exception* p0);

    [DllImport("", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static unsafe extern QMessageLogger* MessageLoggerConstructor(QMessageLogger* p0, sbyte* p1, int p2, sbyte* p3);

    [DllImport("", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static unsafe extern void QByteArrayDestructor(QByteArray* p0);

    [DllImport("", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static unsafe extern QString* QStringConstructor(QString* p0);

    /// <summary>
    /// The return value is marshaled as one byte to match a native bool. Without [return:
    /// MarshalAs(UnmanagedType.U1)] the default four-byte BOOL marshaling would read three bytes
    /// the native side never wrote. Every bool return and bool parameter below carries the same U1
    /// attribute for this reason.
    /// </summary>
    [DllImport("", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [return: MarshalAs(UnmanagedType.U1)]
    [SuppressUnmanagedCodeSecurity]
    internal static unsafe extern bool IsWidgetType(QObject* p0);

    /// <summary>
    /// GetEventType, GetChild, ChildAdded and ChildRemoved read an event object that the native
    /// side passes in. The caller does not own the pointers these calls return.
    /// </summary>
    [DllImport("", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static unsafe extern QEvent.Type GetEventType(QEvent* p0);

    [DllImport("", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static unsafe extern QObject* GetChild(QChildEvent* p0);

    [DllImport("", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [return: MarshalAs(UnmanagedType.U1)]
    [SuppressUnmanagedCodeSecurity]
    internal static unsafe extern bool ChildAdded(QChildEvent* p0);

    [DllImport("", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [return: MarshalAs(UnmanagedType.U1)]
    [SuppressUnmanagedCodeSecurity]
    internal static unsafe extern bool ChildRemoved(QChildEvent* p0);

    [DllImport("", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [return: MarshalAs(UnmanagedType.U1)]
    [SuppressUnmanagedCodeSecurity]
    internal static unsafe extern bool ObjectEvent(QObject* p0, QEvent* p1);

    [DllImport("", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [return: MarshalAs(UnmanagedType.U1)]
    [SuppressUnmanagedCodeSecurity]
    internal static unsafe extern bool IsVisible(QWidget* p0);

    [DllImport("", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [return: MarshalAs(UnmanagedType.U1)]
    [SuppressUnmanagedCodeSecurity]
    internal static unsafe extern bool IsWindow(QWidget* p0);

    [DllImport("", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [return: MarshalAs(UnmanagedType.U1)]
    [SuppressUnmanagedCodeSecurity]
    internal static unsafe extern bool IsHidden(QWidget* p0);

    [DllImport("", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static unsafe extern void SetGeometry(QWidget* p0, int p1, int p2, int p3, int p4);

    [DllImport("", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [return: MarshalAs(UnmanagedType.U1)]
    [SuppressUnmanagedCodeSecurity]
    internal static unsafe extern bool TestAttribute(QWidget* p0, Qt.WidgetAttribute p1);

    [DllImport("", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static unsafe extern QVariant* QVariantConstructor(QVariant* p0, ulong p1);

    [DllImport("", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static unsafe extern QEvent* QEventConstructor(QEvent* p0, QEvent.Type p1);

    [DllImport("", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static unsafe extern void QEventDestructor(QEvent* p0);

    [DllImport("", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static unsafe extern int GetWindowRect(HWND__* p0, tagRECT* p1);

    [DllImport("", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static unsafe extern HWND__* SetActiveWindow(HWND__* p0);

    [DllImport("", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static unsafe extern QWidget* QWidgetConstructor(QWidget* p0, QWidget* p1, ItemCount p2);

    [DllImport("", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static unsafe extern void QWidgetDestructor(QWidget* p0);

    [DllImport("", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static unsafe extern ulong WinId(QWidget* p0);

    [DllImport("", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static unsafe extern QWidget* GetTopLevelWidget(QWidget* p0);

    /// <summary>
    /// HandleFocusEvent passes this the focus reason read back from the incoming event, so the
    /// widget that finally gets focus sees the same reason the event carried.
    /// </summary>
    [DllImport("", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static unsafe extern void SetFocusWithReason(QWidget* p0, Qt.FocusReason p1);

    /// <summary>
    /// Returns a flags value. HandleFocusEvent masks it with FocusPolicy.TabFocus and treats a zero
    /// result as a widget that keyboard tabbing cannot reach.
    /// </summary>
    [DllImport("", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static unsafe extern Qt.FocusPolicy GetFocusPolicy(QWidget* p0);

    [DllImport("", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static unsafe extern void ShowWidget(QWidget* p0);

    [DllImport("", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static unsafe extern void HideWidget(QWidget* p0);

    [DllImport("", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static unsafe extern QWidget* ParentWidget(QWidget* p0);

    /// <summary>
    /// HandleFocusEvent walks this chain from the widget and stops when the walk comes back to the
    /// starting widget. The loop therefore relies on the chain leading back to where it began.
    /// </summary>
    [DllImport("", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static unsafe extern QWidget* NextInFocusChain(QWidget* p0);

    /// <summary>
    /// The bool argument is marshaled as one byte for the same reason as the U1 returns.
    /// HandleFocusEvent passes true here to set WA_KeyboardFocusChange.
    /// </summary>
    [DllImport("", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static unsafe extern void SetAttribute(QWidget* p0, Qt.WidgetAttribute p1, [MarshalAs(UnmanagedType.U1)] bool p2);

    [DllImport("", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static unsafe extern QWindow* GetWindowHandle(QWidget* p0);

    /// <summary>
    /// HandleFocusEvent calls this with false, and only on its backtab path.
    /// </summary>
    [DllImport("", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [return: MarshalAs(UnmanagedType.U1)]
    [SuppressUnmanagedCodeSecurity]
    internal static unsafe extern bool FocusNextPrevChild(QWidget* p0, [MarshalAs(UnmanagedType.U1)] bool p1);

    [DllImport("", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern short GetKeyState(int p0);

    [DllImport("", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static unsafe extern HWND__* GetFocus();

    [DllImport("", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static unsafe extern HWND__* SetParent(HWND__* p0, HWND__* p1);

    [DllImport("", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static unsafe extern HWND__* SetFocus(HWND__* p0);

    [DllImport("", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static unsafe extern int SetWindowLongA(HWND__* p0, int p1, int p2);

    [DllImport("", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static unsafe extern int BringWindowToTop(HWND__* p0);

    [DllImport("", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static unsafe extern QPlatformNativeInterface* GetPlatformNativeInterface();

    [DllImport("", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static unsafe extern QByteArray* QByteArrayConstructor(QByteArray* p0, sbyte* p1, int p2);

    [DllImport("", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static unsafe extern void SetWindowFlags(QWindow* p0, ItemCount p1);

    [DllImport("", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static unsafe extern int EnableWindow(HWND__* p0, int p1);

    [DllImport("", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static unsafe extern QObject* qt_qFindChild_helper(QObject* p0, QString* p1, QMetaObject* p2, BufferRef p3);

    [DllImport("", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [return: MarshalAs(UnmanagedType.U1)]
    [SuppressUnmanagedCodeSecurity]
    internal static unsafe extern bool EventFilter(QObject* p0, QObject* p1, QEvent* p2);

    [DllImport("", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static unsafe extern void InstallEventFilter(QObject* p0, QObject* p1);

    [DllImport("", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static unsafe extern void RemoveEventFilter(QObject* p0, QObject* p1);

    [DllImport("", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static unsafe extern void SetObjectParent(QObject* p0, QObject* p1);

    [DllImport("", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [return: MarshalAs(UnmanagedType.U1)]
    [SuppressUnmanagedCodeSecurity]
    internal static unsafe extern bool SetProperty(QObject* p0, sbyte* p1, QVariant* p2);

    [DllImport("", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static unsafe extern void DeleteLater(QObject* p0);

    [DllImport("", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static unsafe extern void ChildEvent(QObject* p0, QChildEvent* p1);

    [DllImport("", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static unsafe extern QFocusEvent* QFocusEventConstructor(QFocusEvent* p0, QEvent.Type p1, Qt.FocusReason p2);

    [DllImport("", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static unsafe extern void QFocusEventDestructor(QFocusEvent* p0);

    [DllImport("", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static unsafe extern Qt.FocusReason GetFocusReason(QFocusEvent* p0);

    [DllImport("", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static unsafe extern QChar* QCharConstructor(QChar* p0, int p1);

    [DllImport("", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static unsafe extern void* GetArrayData(QArrayData* p0);

    [DllImport("", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static unsafe extern int ByteArraySize(QByteArray* p0);

    [DllImport("", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static unsafe extern sbyte ByteRefValue(QByteRef* p0);

    /// <summary>
    /// The byte reference is written into caller-provided storage at p1 and returned. ByteRefValue
    /// then reads the single byte out of that reference.
    /// </summary>
    [DllImport("", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static unsafe extern QByteRef* ByteArrayAt(QByteArray* p0, QByteRef* p1, int p2);

    [DllImport("", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static unsafe extern QString* AssignString(QString* p0, QString* p1);

    [DllImport("", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static unsafe extern int StringSize(QString* p0);

    [DllImport("", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static unsafe extern QString* StringToLower(QString* p0, QString* p1);

    [DllImport("", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static unsafe extern QString* StringFromUtf8(QString* p0, sbyte* p1, int p2);

    [DllImport("", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static unsafe extern QString* QStringConstructor(QString* p0, sbyte* p1);

    [DllImport("", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static unsafe extern QString* AssignString(QString* p0, sbyte* p1);

    [DllImport("", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static unsafe extern QString* AppendString(QString* p0, sbyte* p1);

    [DllImport("", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static unsafe extern int StringLength(QString* p0);

    [DllImport("", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [return: MarshalAs(UnmanagedType.U1)]
    [SuppressUnmanagedCodeSecurity]
    internal static unsafe extern bool IsStringEmpty(QString* p0);

    [DllImport("", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static unsafe extern QChar* StringData(QString* p0);

    [DllImport("", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [return: MarshalAs(UnmanagedType.U1)]
    [SuppressUnmanagedCodeSecurity]
    internal static unsafe extern bool StringStartsWith(QString* p0, QString* p1, Qt.CaseSensitivity p2);

    [DllImport("", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static unsafe extern std.Archive* ToStdString(QString* p0, std.Archive* p1);

    [DllImport("", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static unsafe extern void DisposeListData(QListData* p0);

    [DllImport("", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static unsafe extern int ListDataSize(QListData* p0);

    [DllImport("", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static unsafe extern void** ListDataAt(QListData* p0, int p1);

    [DllImport("", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static unsafe extern QMetaObject.Connection* Connect(QObject* p0, QMetaObject.Connection* p1, QObject* p2, sbyte* p3, sbyte* p4, Qt.ConnectionType p5);

    [DllImport("", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [return: MarshalAs(UnmanagedType.U1)]
    [SuppressUnmanagedCodeSecurity]
    internal static unsafe extern bool HashDataWillGrow(QHashData* p0);

    [DllImport("", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static unsafe extern QHashData.Node* HashDataFirstNode(QHashData* p0);

    [DllImport("", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static unsafe extern void AddListItems(QListWidget* p0, QStringList* p1);

    [DllImport("", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static unsafe extern QUuid* QUuidConstructor(QUuid* p0);

    [DllImport("", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [return: MarshalAs(UnmanagedType.U1)]
    [SuppressUnmanagedCodeSecurity]
    internal static unsafe extern bool UuidEquals(QUuid* p0, QUuid* p1);

    [DllImport("", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static unsafe extern log4cxx.helpers.LogMessageBuffer* CopyLogMessageBuffer(log4cxx.helpers.LogMessageBuffer* p0, log4cxx.helpers.LogMessageBuffer* p1);

    [DllImport("", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static unsafe extern void DestroyLogMessageBuffer(log4cxx.helpers.LogMessageBuffer* p0);

    [DllImport("", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static unsafe extern log4cxx.Level* GetLogLevel(log4cxx.helpers.LogMessageBuffer* p0);

    [DllImport("", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static unsafe extern void DestroyOpaqueHandle(log4cxx.helpers.OpaqueHandle* p0);

    [DllImport("", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static unsafe extern log4cxx.Logger* GetLoggerFromHandle(log4cxx.helpers.OpaqueHandle* p0);

    [DllImport("", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static unsafe extern QListWidget* QListWidgetConstructor(QListWidget* p0, QWidget* p1);

    [DllImport("", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static unsafe extern uint GetCurrentProcessId();

    [DllImport("", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static unsafe extern QDialogButtonBox* QDialogButtonBoxConstructor(QDialogButtonBox* p0, ColorValue p1, QWidget* p2);

    [DllImport("", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static unsafe extern QLabel* QLabelConstructor(QLabel* p0, QString* p1, QWidget* p2, ItemCount p3);

    [DllImport("", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [return: MarshalAs(UnmanagedType.U1)]
    [SuppressUnmanagedCodeSecurity]
    internal static unsafe extern bool acrxRegisterAppMDIAware(void* p0);

    [DllImport("", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static unsafe extern void SetWindowTitle(QWidget* p0, QString* p1);

    [DllImport("", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static unsafe extern void SetLayout(QWidget* p0, QLayout* p1);

    /// <summary>
    /// The entries marked Unmanaged | PreserveSig without a DllImport are implemented in unmanaged
    /// code but are not bound to a named library export. Their signatures are kept as written, with
    /// no HRESULT translation.
    /// </summary>
    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [SuppressUnmanagedCodeSecurity]
    internal static unsafe extern PersistenceManager_SQL* PersistenceManagerConstructor(PersistenceManager_SQL* p0, QString* p1, DatabaseFlavor p2);

    [DllImport("", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static unsafe extern void* AllocateHashNode(QHashData* p0, int p1);

    [DllImport("", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static unsafe extern QHashData.Node* NextHashNode(QHashData.Node* p0);

    [DllImport("", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static unsafe extern HWND__* GetTopWindow(HWND__* p0);

    [DllImport("", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static unsafe extern void SetViewCenterPoint(AcDbAbstractViewTableRecord* p0, AcGePoint2d* p1);

    [DllImport("", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static unsafe extern void SetViewHeight(AcDbAbstractViewTableRecord* p0, double p1);

    [DllImport("", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static unsafe extern void SetViewWidth(AcDbAbstractViewTableRecord* p0, double p1);

    [DllImport("", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static unsafe extern void SetViewTarget(AcDbAbstractViewTableRecord* p0, AcGePoint3d* p1);

    [DllImport("", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static unsafe extern void SetViewDirection(AcDbAbstractViewTableRecord* p0, AcGeVector3d* p1);

    [DllImport("", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static unsafe extern void SetLensLength(AcDbAbstractViewTableRecord* p0, double p1);

    [DllImport("", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static unsafe extern void SetFrontClipDistance(AcDbAbstractViewTableRecord* p0, double p1);

    [DllImport("", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static unsafe extern void SetBackClipDistance(AcDbAbstractViewTableRecord* p0, double p1);

    [DllImport("", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static unsafe extern void SetViewTwist(AcDbAbstractViewTableRecord* p0, double p1);

    [DllImport("", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static unsafe extern void SetPerspectiveEnabled(AcDbAbstractViewTableRecord* p0, [MarshalAs(UnmanagedType.U1)] bool p1);

    [DllImport("", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static unsafe extern void SetFrontClipEnabled(AcDbAbstractViewTableRecord* p0, [MarshalAs(UnmanagedType.U1)] bool p1);

    [DllImport("", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static unsafe extern void SetBackClipEnabled(AcDbAbstractViewTableRecord* p0, [MarshalAs(UnmanagedType.U1)] bool p1);

    [DllImport("", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static unsafe extern void SetFrontClipAtEye(AcDbAbstractViewTableRecord* p0, [MarshalAs(UnmanagedType.U1)] bool p1);

    [DllImport("", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [return: MarshalAs(UnmanagedType.U1)]
    [SuppressUnmanagedCodeSecurity]
    internal static unsafe extern bool IsDerivedFrom(AcRxClass* p0, AcRxClass* p1);

    [DllImport("", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static unsafe extern uint qHash(QString* p0, uint p1);

    [DllImport("", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [return: MarshalAs(UnmanagedType.U1)]
    [SuppressUnmanagedCodeSecurity]
    internal static unsafe extern bool IteratorDone(AcDbSymbolTableIterator* p0);

    [DllImport("", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static unsafe extern void IteratorStep(AcDbSymbolTableIterator* p0, [MarshalAs(UnmanagedType.U1)] bool p1, [MarshalAs(UnmanagedType.U1)] bool p2);

    /// <summary>
    /// ProgressReporterConstructor and ProgressReporterDestructor work as a pair on caller-provided
    /// storage. The destructor does not free that storage, so the caller keeps ownership of the
    /// memory.
    /// </summary>
    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [SuppressUnmanagedCodeSecurity]
    internal static unsafe extern DWG_ProgressReporter* ProgressReporterConstructor(DWG_ProgressReporter* p0);

    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [SuppressUnmanagedCodeSecurity]
    internal static unsafe extern void ProgressReporterDestructor(DWG_ProgressReporter* p0);

    [DllImport("", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static unsafe extern AcDbViewTableRecord* ViewTableRecordConstructor(AcDbViewTableRecord* p0);

    [DllImport("", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static unsafe extern void ViewTableRecordDestructor(AcDbViewTableRecord* p0);

    [DllImport("", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static unsafe extern QGridLayout* QGridLayoutConstructor(QGridLayout* p0);

    [DllImport("", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static unsafe extern void AddGridWidget(QGridLayout* p0, QWidget* p1, int p2, int p3, ArrayIndex p4);

    /// <summary>
    /// C# char is a 16-bit UTF-16 unit, so char* parameters in this class carry wide strings. The
    /// sbyte* parameters elsewhere carry 8-bit strings, and mixing the two pointer types would pass
    /// the wrong text encoding.
    /// </summary>
    [DllImport("", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static unsafe extern int acedGetVar(char* p0, resbuf* p1);

    [DllImport("", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static unsafe extern AcDbHostApplicationServices* acdbHostApplicationServices();

    [DllImport("", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static unsafe extern QMessageBox* QMessageBoxConstructor(QMessageBox* p0, QWidget* p1);

    [DllImport("", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static unsafe extern void QMessageBoxDestructor(QMessageBox* p0);

    [DllImport("", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static unsafe extern void SetMessageBoxText(QMessageBox* p0, QString* p1);

    [DllImport("", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static unsafe extern void SetMessageBoxInformativeText(QMessageBox* p0, QString* p1);

    [DllImport("", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static unsafe extern void SetMessageBoxDetailedText(QMessageBox* p0, QString* p1);

    [DllImport("", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static unsafe extern QPushButton* QPushButtonConstructor(QPushButton* p0, QString* p1, QWidget* p2);

    [DllImport("", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static unsafe extern void SetDefaultButton(QPushButton* p0, [MarshalAs(UnmanagedType.U1)] bool p1);

    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [SuppressUnmanagedCodeSecurity]
    internal static unsafe extern void UuidToGuid(QUuid* p0, m6pb.Guid* p1);

    [DllImport("", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static unsafe extern void ConnectionDestructor(QMetaObject.Connection* p0);

    [DllImport("", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [return: MarshalAs(UnmanagedType.U1)]
    [SuppressUnmanagedCodeSecurity]
    internal static unsafe extern bool acrxUnlockApplication(void* p0);

    [DllImport("", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static unsafe extern QVBoxLayout* QVBoxLayoutConstructor(QVBoxLayout* p0, QWidget* p1);

    [DllImport("", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static unsafe extern QVBoxLayout* QVBoxLayoutConstructor(QVBoxLayout* p0);

    [DllImport("", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static unsafe extern void SetSizeConstraint(QLayout* p0, QLayout.SizeConstraint p1);

    [DllImport("", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static unsafe extern QString* StringTrimmed(QString* p0, QString* p1);

    [DllImport("", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [return: MarshalAs(UnmanagedType.U1)]
    [SuppressUnmanagedCodeSecurity]
    internal static unsafe extern bool StringEndsWith(QString* p0, QString* p1, Qt.CaseSensitivity p2);

    [DllImport("", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static unsafe extern QString* StringToUpper(QString* p0, QString* p1);

    [DllImport("", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static unsafe extern QString* AppendString(QString* p0, QString* p1);

    [DllImport("", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static unsafe extern QStringList* SplitString(QString* p0, QStringList* p1, QChar p2, QString.SplitBehavior p3, Qt.CaseSensitivity p4);

    [DllImport("", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static unsafe extern QByteArray* StringToUtf8(QString* p0, QByteArray* p1);

    [DllImport("", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static unsafe extern int acedGetStringB(int p0, char* p1, char* p2, int p3);

    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [SuppressUnmanagedCodeSecurity]
    internal static unsafe extern void DateTimeToProto(QDateTime* p0, m6pb.DateTime* p1);

    [DllImport("", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static unsafe extern AcRxClass* GetDescClass();

    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [SuppressUnmanagedCodeSecurity]
    internal static unsafe extern void DrawableFactoryDestructor(DrawableFactory* p0);

    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [SuppressUnmanagedCodeSecurity]
    internal static unsafe extern DrawableFactory* DrawableFactoryConstructor(DrawableFactory* p0);

    [DllImport("", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static unsafe extern QString* CreateEmptyString(QString* p0);

    [DllImport("", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static unsafe extern void QStringListDestructor(QStringList* p0);

    [DllImport("", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static unsafe extern AcString* acedGetUnitsValueString(AcDb.UnitsValue p0);

    [DllImport("", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static unsafe extern QUuid* QUuidConstructor(QUuid* p0, QString* p1);

    [DllImport("", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static unsafe extern QString* UuidToString(QUuid* p0, QString* p1);

    [DllImport("", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [return: MarshalAs(UnmanagedType.U1)]
    [SuppressUnmanagedCodeSecurity]
    internal static unsafe extern bool IsUuidNull(QUuid* p0);

    [DllImport("", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static unsafe extern QUuid* CreateUuid(QUuid* p0);

    [DllImport("", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern void InvokeNativeRoutine();

    [DllImport("", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static unsafe extern log4cxx.helpers.LogMessageBuffer* LoggerGetBuffer(log4cxx.Logger* p0, log4cxx.helpers.LogMessageBuffer* p1);

    [DllImport("", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static unsafe extern log4cxx.helpers.OpaqueHandle* ConstructOpaqueHandle(log4cxx.helpers.OpaqueHandle* p0);

    [DllImport("", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static unsafe extern log4cxx.helpers.LogMessageBuffer* ConstructLogMessageBuffer(log4cxx.helpers.LogMessageBuffer* p0);

    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [SuppressUnmanagedCodeSecurity]
    internal static unsafe extern DWG_Importer* DwgImporterConstructor(DWG_Importer* p0, PersistenceManager_SQL* p1, User* p2, JobProgressReporterHelper* p3, [MarshalAs(UnmanagedType.U1)] bool p4);

    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [SuppressUnmanagedCodeSecurity]
    internal static unsafe extern void DwgImporterDestructor(DWG_Importer* p0);

    /// <summary>
    /// The three identifiers p3 to p5 are passed as QUuid by value, while p6 is a QUuid pointer.
    /// The success result comes back as a one-byte bool.
    /// </summary>
    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [return: MarshalAs(UnmanagedType.U1)]
    [SuppressUnmanagedCodeSecurity]
    internal static unsafe extern bool ImportDwg(DWG_Importer* p0, QString* p1, QString* p2, QUuid p3, QUuid p4, QUuid p5, QUuid* p6, dj* p7, m6pb.SceneGraphExportSettings* p8, int p9, Token* p10);

    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [SuppressUnmanagedCodeSecurity]
    internal static unsafe extern void CollectImportResults(DWG_Importer* p0, Bucket* p1);

    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [SuppressUnmanagedCodeSecurity]
    internal static unsafe extern void StoreConfigurationString(QString* p0);

    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [SuppressUnmanagedCodeSecurity]
    internal static unsafe extern QString* GetConfigurationPath(QString* p0);

    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [SuppressUnmanagedCodeSecurity]
    internal static unsafe extern QString* GetConfigurationName(QString* p0);

    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [SuppressUnmanagedCodeSecurity]
    internal static unsafe extern QUuid* GetConfigurationId(QUuid* p0);

    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [SuppressUnmanagedCodeSecurity]
    internal static unsafe extern QString* GetConfigurationValue(QString* p0);

    [DllImport("", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static unsafe extern Acad.ErrorStatus GetBlockName(AcDbBlockTableRecord* p0, char** p1);

    [DllImport("", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [return: MarshalAs(UnmanagedType.U1)]
    [SuppressUnmanagedCodeSecurity]
    internal static unsafe extern bool IsLayout(AcDbBlockTableRecord* p0);

    [DllImport("", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static unsafe extern AcDb.UnitsValue GetBlockInsertUnits(AcDbBlockTableRecord* p0);

    [DllImport("", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static unsafe extern Acad.ErrorStatus GetBlockTableRecord(AcDbBlockTableIterator* p0, AcDbBlockTableRecord** p1, AcDb.OpenMode p2, [MarshalAs(UnmanagedType.U1)] bool p3);

    [DllImport("", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static unsafe extern int acedTrans(double* p0, resbuf* p1, resbuf* p2, int p3, double* p4);

    [DllImport("", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static unsafe extern Acad.ErrorStatus acedGetCurrentSelectionSet(di* p0);

    [DllImport("", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static unsafe extern int acedGetString(int p0, char* p1, char* p2);

    /// <summary>
    /// Win32 GetWindowTextW copies at most p2 UTF-16 units, counting the terminating null, into the
    /// char* buffer p1. It returns the number of characters copied, not counting that null.
    /// </summary>
    [DllImport("", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static unsafe extern int GetWindowTextW(HWND__* p0, char* p1, int p2);

    [DllImport("", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static unsafe extern Acad.ErrorStatus GetSymbolName(AcDbSymbolTableRecord* p0, char** p1);

    [DllImport("", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static unsafe extern Acad.ErrorStatus acedSetCurrentView(AcDbViewTableRecord* p0, AcDbViewport* p1);

    [DllImport("", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static unsafe extern QApplication* QApplicationConstructor(QApplication* p0, int* p1, sbyte** p2, int p3);

    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [SuppressUnmanagedCodeSecurity]
    internal static unsafe extern QString* StringFromWChar(QString* p0, char* p1);

    [DllImport("", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static unsafe extern HWND__* GetDesktopWindow();

    [DllImport("", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [return: MarshalAs(UnmanagedType.U1)]
    [SuppressUnmanagedCodeSecurity]
    internal static unsafe extern bool StringsEqual(QString* p0, QString* p1);

    [DllImport("", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static unsafe extern QString* JoinStrings(QString* p0, QStringList* p1, QChar* p2, int p3);

    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [SuppressUnmanagedCodeSecurity]
    internal static unsafe extern TagNameValuePair* TagNameValuePairConstructor(TagNameValuePair* p0, QString* p1, QString* p2);

    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [SuppressUnmanagedCodeSecurity]
    internal static unsafe extern TagNameValuePair* TagNameValuePairConstructor(TagNameValuePair* p0, TagNameValuePair* p1);

    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [SuppressUnmanagedCodeSecurity]
    internal static unsafe extern TagNameValuePair* TagNameValuePairConstructor(TagNameValuePair* p0);

    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [return: MarshalAs(UnmanagedType.U1)]
    [SuppressUnmanagedCodeSecurity]
    internal static unsafe extern bool TagNameValuePairEquals(TagNameValuePair* p0, TagNameValuePair* p1);

    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [SuppressUnmanagedCodeSecurity]
    internal static unsafe extern QString* GetTagName(TagNameValuePair* p0, QString* p1);

    /// <summary>
    /// AllocateArrayData calls this with 8 and 8 as the first two arguments. DeallocateQArrayData
    /// must later receive the same two values, which FreeArrayData supplies.
    /// </summary>
    [DllImport("", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static unsafe extern QArrayData* AllocateQArrayData(ulong p0, ulong p1, ulong p2, WindowHandle p3);

    [DllImport("", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static unsafe extern void DeallocateQArrayData(QArrayData* p0, ulong p1, ulong p2);

    [DllImport("", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static unsafe extern Acad.ErrorStatus NewBlockTableIterator(AcDbBlockTable* p0, AcDbBlockTableIterator** p1, [MarshalAs(UnmanagedType.U1)] bool p2, [MarshalAs(UnmanagedType.U1)] bool p3);

    [DllImport("", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static unsafe extern QListData.Data* DetachListDataGrow(QListData* p0, int* p1, int p2);

    [DllImport("", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static unsafe extern void ReallocListData(QListData* p0, int p1);

    [DllImport("", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static unsafe extern void** AppendListData(QListData* p0);

    [DllImport("", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static unsafe extern void RemoveListDataAt(QListData* p0, int p1);

    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [SuppressUnmanagedCodeSecurity]
    internal static unsafe extern User* UserConstructor(User* p0, QUuid* p1, QUuid* p2, QString* p3, QString* p4, [MarshalAs(UnmanagedType.U1)] bool p5, [MarshalAs(UnmanagedType.U1)] bool p6, [MarshalAs(UnmanagedType.U1)] bool p7);

    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [SuppressUnmanagedCodeSecurity]
    internal static unsafe extern User* UserConstructor(User* p0);

    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [SuppressUnmanagedCodeSecurity]
    internal static unsafe extern m6pb.DateTime* ProtoDateTimeConstructor(m6pb.DateTime* p0);

    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [SuppressUnmanagedCodeSecurity]
    internal static unsafe extern m6pb.Entitlements* ProtoEntitlementsCopy(m6pb.Entitlements* p0, m6pb.Entitlements* p1);

    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [SuppressUnmanagedCodeSecurity]
    internal static unsafe extern m6pb.Guid* ProtoGuidConstructor(m6pb.Guid* p0);

    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [SuppressUnmanagedCodeSecurity]
    internal static unsafe extern m6pb.ContactInfo* ContactInfoCopy(m6pb.ContactInfo* p0, m6pb.ContactInfo* p1);

    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [SuppressUnmanagedCodeSecurity]
    internal static unsafe extern void ContactInfoDestructor(m6pb.ContactInfo* p0);

    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [SuppressUnmanagedCodeSecurity]
    internal static unsafe extern void ContactInfoCopyFrom(m6pb.ContactInfo* p0, m6pb.ContactInfo* p1);

    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [SuppressUnmanagedCodeSecurity]
    internal static unsafe extern m6pb.SceneGraphExportSettings* ExportSettingsConstructor(m6pb.SceneGraphExportSettings* p0);

    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [SuppressUnmanagedCodeSecurity]
    internal static unsafe extern void ExportSettingsDestructor(m6pb.SceneGraphExportSettings* p0);

    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [SuppressUnmanagedCodeSecurity]
    internal static unsafe extern m6pb.UserEntitlements* UserEntitlementsCopy(m6pb.UserEntitlements* p0, m6pb.UserEntitlements* p1);

    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [SuppressUnmanagedCodeSecurity]
    internal static unsafe extern void UserEntitlementsDestructor(m6pb.UserEntitlements* p0);

    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [SuppressUnmanagedCodeSecurity]
    internal static unsafe extern void UserEntitlementsCopyFrom(m6pb.UserEntitlements* p0, m6pb.UserEntitlements* p1);

    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [SuppressUnmanagedCodeSecurity]
    internal static unsafe extern m6pb.Project* ProjectConstructor(m6pb.Project* p0, m6pb.Project* p1);

    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [SuppressUnmanagedCodeSecurity]
    internal static unsafe extern m6pb.Project* ProjectConstructor(m6pb.Project* p0);

    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [SuppressUnmanagedCodeSecurity]
    internal static unsafe extern void ProjectDestructor(m6pb.Project* p0);

    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [SuppressUnmanagedCodeSecurity]
    internal static unsafe extern m6pb.UserSettings* UserSettingsCopy(m6pb.UserSettings* p0, m6pb.UserSettings* p1);

    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [SuppressUnmanagedCodeSecurity]
    internal static unsafe extern void UserSettingsDestructor(m6pb.UserSettings* p0);

    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [SuppressUnmanagedCodeSecurity]
    internal static unsafe extern void UserSettingsCopyFrom(m6pb.UserSettings* p0, m6pb.UserSettings* p1);

    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [SuppressUnmanagedCodeSecurity]
    internal static unsafe extern m6pb.ProjectSGLinkSet* ProjectLinkSetConstructor(m6pb.ProjectSGLinkSet* p0);

    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [SuppressUnmanagedCodeSecurity]
    internal static unsafe extern m6pb.ProjectSGLink* ProjectLinkConstructor(m6pb.ProjectSGLink* p0);

    [DllImport("", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static unsafe extern char* AcStringBuffer(AcString* p0);

    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [SuppressUnmanagedCodeSecurity]
    internal static unsafe extern void AccessGroupDestructor(AccessGroup* p0);

    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [SuppressUnmanagedCodeSecurity]
    internal static unsafe extern void* AllocateNative(ulong p0);

    [DllImport("", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static unsafe extern void AddBoxWidget(QBoxLayout* p0, QWidget* p1, int p2, ArrayIndex p3);

    [DllImport("", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static unsafe extern void AddBoxLayout(QBoxLayout* p0, QLayout* p1, int p2);

    [DllImport("", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static unsafe extern Acad.ErrorStatus GetBlockTable(AcDbDatabase* p0, AcDbBlockTable** p1, AcDb.OpenMode p2);

    [DllImport("", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern void qBadAlloc();

    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [SuppressUnmanagedCodeSecurity]
    internal static unsafe extern void AppendIndexedValue(IndexedSequence* p0, int* p1);

    [DllImport("", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static unsafe extern void QDateTimeDestructor(QDateTime* p0);

    [DllImport("", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static unsafe extern QDateTime* QDateTimeConstructor(QDateTime* p0);

    [DllImport("", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static unsafe extern QDialog* QDialogConstructor(QDialog* p0, QWidget* p1, ItemCount p2);

    [DllImport("", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static unsafe extern void QDialogDestructor(QDialog* p0);

    [DllImport("", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static unsafe extern void SetDialogModal(QDialog* p0, [MarshalAs(UnmanagedType.U1)] bool p1);

    [DllImport("", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static unsafe extern int ExecDialog(QDialog* p0);

    [DllImport("", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static unsafe extern Acad.ErrorStatus CloseObject(AcDbObject* p0);

    /// <summary>
    /// Parses p2 bytes starting at p1 into the message object p0, and reports success as a one-byte
    /// bool.
    /// </summary>
    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [return: MarshalAs(UnmanagedType.U1)]
    [SuppressUnmanagedCodeSecurity]
    internal static unsafe extern bool ParseMessage(google.protobuf.MessageLite* p0, void* p1, int p2);

    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [SuppressUnmanagedCodeSecurity]
    internal static unsafe extern void ReserveRepeatedField(google.protobuf.@internal.RepeatedPtrFieldBase* p0, int p1);

    [DllImport("", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static unsafe extern AcRxDictionary* acrxSysRegistry();

    [DllImport("", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static unsafe extern uint GetWindowThreadProcessId(HWND__* p0, uint* p1);

    [DllImport("", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static unsafe extern HWND__* GetWindow(HWND__* p0, uint p1);

    [DllImport("", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static unsafe extern void SetButtonChecked(QAbstractButton* p0, [MarshalAs(UnmanagedType.U1)] bool p1);

    [DllImport("", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [return: MarshalAs(UnmanagedType.U1)]
    [SuppressUnmanagedCodeSecurity]
    internal static unsafe extern bool IsButtonChecked(QAbstractButton* p0);

    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [SuppressUnmanagedCodeSecurity]
    internal static unsafe extern JobProgressReporterHelper* JobProgressHelperConstructor(JobProgressReporterHelper* p0, JobProgressReporter* p1, QString* p2, QString* p3, JobProgressReporter.DisplayMode p4, JobProgressReporter.JobType p5, [MarshalAs(UnmanagedType.U1)] bool p6, QString* p7);

    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [SuppressUnmanagedCodeSecurity]
    internal static unsafe extern void JobProgressHelperDestructor(JobProgressReporterHelper* p0);

    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [SuppressUnmanagedCodeSecurity]
    internal static unsafe extern void SetJobProgressText(JobProgressReporterHelper* p0, QString* p1);

    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [SuppressUnmanagedCodeSecurity]
    internal static unsafe extern void FinishJobProgress(JobProgressReporterHelper* p0);

    [DllImport("", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static unsafe extern QByteArray* QByteArrayConstructor(QByteArray* p0);

    [DllImport("", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static unsafe extern QUrl* QUrlConstructor(QUrl* p0);

    [DllImport("", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static unsafe extern void QUrlDestructor(QUrl* p0);

    [DllImport("", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static unsafe extern void SetUrlScheme(QUrl* p0, QString* p1);

    [DllImport("", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static unsafe extern void SetUrlHost(QUrl* p0, QString* p1, QUrl.ParsingMode p2);

    [DllImport("", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static unsafe extern void SetUrlPort(QUrl* p0, int p1);

    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [SuppressUnmanagedCodeSecurity]
    internal static unsafe extern RALDEVAN_Messaging.Messenger* MessengerConstructor(RALDEVAN_Messaging.Messenger* p0, RALDEVAN_Messaging.MessageHandler* p1, RALDEVAN_Messaging.MessageHandler_Server* p2);

    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [SuppressUnmanagedCodeSecurity]
    internal static unsafe extern QUuid* MessengerConnect(RALDEVAN_Messaging.Messenger* p0, QUuid* p1, QUrl* p2);

    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [SuppressUnmanagedCodeSecurity]
    internal static unsafe extern void MessengerDisconnect(RALDEVAN_Messaging.Messenger* p0, QUrl* p1);

    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [SuppressUnmanagedCodeSecurity]
    internal static unsafe extern void MessengerSendRequest(RALDEVAN_Messaging.Messenger* p0, QUuid* p1, m6pb.Message* p2, m6pb.Message* p3);

    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [SuppressUnmanagedCodeSecurity]
    internal static unsafe extern void UserToProto(User* p0, m6pb.User* p1);

    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [SuppressUnmanagedCodeSecurity]
    internal static unsafe extern m6pb.User* ProtoUserConstructor(m6pb.User* p0);

    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [SuppressUnmanagedCodeSecurity]
    internal static unsafe extern m6pb.Msg_PersistenceManagerItemCatalog* ItemCatalogMessageConstructor(m6pb.Msg_PersistenceManagerItemCatalog* p0);

    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [SuppressUnmanagedCodeSecurity]
    internal static unsafe extern m6pb.PersistenceManagerItemCatalog* ItemCatalogConstructor(m6pb.PersistenceManagerItemCatalog* p0);

    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [SuppressUnmanagedCodeSecurity]
    internal static unsafe extern m6pb.PersistenceManagerItem* ProtoItemConstructor(m6pb.PersistenceManagerItem* p0);

    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [SuppressUnmanagedCodeSecurity]
    internal static unsafe extern m6pb.Message* ProtoMessageConstructor(m6pb.Message* p0);

    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [SuppressUnmanagedCodeSecurity]
    internal static unsafe extern void ProtoMessageDestructor(m6pb.Message* p0);

    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [SuppressUnmanagedCodeSecurity]
    internal static unsafe extern m6pb.ProjectItemCatalog* ProjectItemCatalogConstructor(m6pb.ProjectItemCatalog* p0);

    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [SuppressUnmanagedCodeSecurity]
    internal static unsafe extern m6pb.Msg_RevitPlugin* RevitPluginMessageConstructor(m6pb.Msg_RevitPlugin* p0);

    [DllImport("", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static unsafe extern QDateTime* QDateTimeCopy(QDateTime* p0, QDateTime* p1);

    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [SuppressUnmanagedCodeSecurity]
    internal static unsafe extern void ItemToProto(PersistenceManagerItem* p0, m6pb.PersistenceManagerItem* p1);

    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [SuppressUnmanagedCodeSecurity]
    internal static unsafe extern void* _getFiberPtrId();

    [DllImport("", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern void _amsg_exit(int p0);

    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern void __security_init_cookie();

    [DllImport("", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern void Sleep(uint p0);

    /// <summary>
    /// OnProcessExit calls this only while the flag sx is set, then clears sx, so the call happens
    /// at most once for each time sx is raised.
    /// </summary>
    [DllImport("", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern void _cexit();

    [DllImport("", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static unsafe extern int __FrameUnwindFilter(_EXCEPTION_POINTERS* p0);

    [DllImport("", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern void terminate();

    #endregion
}

#endregion

#region Module1

internal unsafe partial class Module1
{
    internal static unsafe void delete(void* c, void* d)
    {
    }

    /// <summary>
    /// Runs the base exception destructor on the same address, because a runtime_error begins with
    /// its exception part. No delete follows, so the memory itself stays with the caller.
    /// </summary>
    internal static unsafe void DestroyRuntimeError(std.runtime_error* _this)
    {
        ExceptionDestructor((std.exception*)(_this));
    }

    internal static unsafe void DispatchMetaCall(QObject* _this, QMetaObject.Call arg0, int arg1, void** arg2)
    {
    }

    /// <summary>
    /// Forwards the meta-call unchanged to the widget implementation, with the QWinWidget pointer
    /// treated as a QWidget. The arg1 variable is reused to hold the result, and whatever
    /// WidgetMetaCall returns is handed back.
    /// </summary>
    internal static unsafe int DispatchWidgetMetaCall(QWinWidget* _this, QMetaObject.Call arg0, int arg1, void** arg2)
    {
        arg1 = WidgetMetaCall((QWidget*)(_this), arg0, arg1, arg2);
        return arg1;
    }

    /// <summary>
    /// Destroys the string contents and then frees the object's storage only when bit 0 of
    /// deleteFlags is set; all other bits are ignored. Example: flags 1 or 3 destroy and free,
    /// while flags 0 or 2 destroy only, leaving storage the caller still owns.
    /// </summary>
    internal static unsafe void* DestroyQString(QString* _this, uint deleteFlags)
    {
        QStringDestructor(_this);
        if ((deleteFlags & (uint)1) != default)
        {
            delete(_this);
        }

        // The same address is returned even after delete has freed it. When bit 0 was set, the
        // result may be compared but must not be dereferenced.
        return _this;
    }

    /// <summary>
    /// Handles an incoming focus event only when its reason is numerically 1 or 2; every other
    /// reason falls out of the switch untouched. In those two cases it hands focus to the widget
    /// itself or to the next widget in the focus chain that accepts tab focus.
    /// </summary>
    internal static unsafe void HandleFocusEvent(QWinWidget* _this, QFocusEvent* arg0)
    {
        // The walk starts at the widget itself. If the widget already accepts tab focus, no walk
        // happens and focus is set on the widget.
        QWidget* parent = (QWidget*)_this;
        global::Qt.FocusReason reason = GetFocusReason(arg0);
        switch ((int)reason)
        {
            case 1:case 2:
            {
                // When the widget itself lacks TabFocus, this loop steps along the focus chain to
                // the first widget that has it. Example: chain W, A (no TabFocus), B (TabFocus)
                // ends with parent = B. Chain W, A, W returns without changing focus.
                if ((GetFocusPolicy((QWidget*)_this) & global::Qt.FocusPolicy.TabFocus) == default)
                {
                    do
                    {
                        parent = NextInFocusChain(parent);
                        if (parent == _this)
                        {
                            return;
                        }
                    } while ((GetFocusPolicy(parent) & global::Qt.FocusPolicy.TabFocus) == default);
                }

                if (parent != null)
                {
                    SetFocusWithReason(parent, GetFocusReason(arg0));
                    // Only for tab and backtab reasons, both the chosen widget and its top-level
                    // widget get WA_KeyboardFocusChange. Other reasons set focus without touching
                    // that attribute.
                    if (GetFocusReason(arg0) == global::Qt.FocusReason.BacktabFocusReason || GetFocusReason(arg0) == global::Qt.FocusReason.TabFocusReason)
                    {
                        SetAttribute(parent, global::Qt.WidgetAttribute.WA_KeyboardFocusChange, true);
                        SetAttribute(GetTopLevelWidget(parent), global::Qt.WidgetAttribute.WA_KeyboardFocusChange, true);
                    }

                    // On backtab there is one further step: FocusNextPrevChild is called with
                    // false on the original widget, not on the widget that just received focus.
                    if (GetFocusReason(arg0) == global::Qt.FocusReason.BacktabFocusReason)
                    {
                        FocusNextPrevChild((QWidget*)(_this), false);
                    }
                }

                break;
            }
        }
    }

    /// <summary>
    /// Reinterprets the User pointer as a QUuid pointer with no offset. The result is only
    /// meaningful if a User object begins with its QUuid.
    /// </summary>
    internal static unsafe QUuid* UserToUuid(User* @this)
    {
        return (QUuid*)(@this);
    }

    internal static unsafe void DisposeDjValue(dj* @this)
    {
        xh((Pointer*)(@this));
    }

    internal static unsafe dj* AssignDj(dj* @this, dj* arg0)
    {
        yd((Pointer*)(@this), (Pointer*)(arg0));
        return @this;
    }

    /// <summary>
    /// Each call builds a new exporter, a new interop object and a new export UI with the default
    /// export option, then opens the settings through ExportSettingAcad. Nothing is kept in static
    /// state between calls.
    /// </summary>
    internal static void VEOsettings()
    {
        RALDEVAN_AutoCAD_Plugin.Interop.RALDEVAN.RALDEVANExporter exporter = new RALDEVAN_AutoCAD_Plugin.Interop.RALDEVAN.RALDEVANExporter();
        RALDEVAN_AutoCAD_Plugin.Interop.AutoCAD.AutoCADInterop parent = new RALDEVAN_AutoCAD_Plugin.Interop.AutoCAD.AutoCADInterop();
        ExportUI.RALDEVANExportUI raldeVanExportUI = new ExportUI.RALDEVANExportUI(exporter, parent, default(ExportUI.Base.EnumExportOption));
        raldeVanExportUI.ExportSettingAcad();
    }

    internal static unsafe void DestroyDl(TimerRecord* @this)
    {
        wz((ItemSequence*)(@this));
    }

    /// <summary>
    /// VEOnew and VEOupdate make the same three calls in the same order: wk(1.0), then wr, then
    /// wk(-1.0). They differ only in the bool passed to wr, true here and false in VEOupdate.
    /// </summary>
    internal static void VEOnew()
    {
        wk(1.0);
        wr(true);
        wk(-1.0);
    }

    internal static void VEOupdate()
    {
        wk(1.0);
        wr(false);
        wk(-1.0);
    }

    /// <summary>
    /// Writes zero into the first four bytes of the target and returns the same pointer. The e
    /// argument is not read.
    /// </summary>
    internal static unsafe ItemCount* InitializeAw(ItemCount* @this, a.cd e)
    {
        *(int*)@this = 0;
        return @this;
    }

    /// <summary>
    /// The iterator's first field is the pointer to the current string, so reading it does not copy
    /// the string.
    /// </summary>
    internal static unsafe QString* GetConstIteratorValue(au.const_iterator* _this)
    {
        return *(QString**)(_this);
    }

    /// <summary>
    /// Replaces the node pointer held in the iterator's first field with the next hash node. The
    /// same iterator comes back, so this acts as an in-place increment.
    /// </summary>
    internal static unsafe ItemSequence.const_iterator* AdvanceConstIterator(ItemSequence.const_iterator* @this)
    {
        *(QHashData.Node**)@this = NextHashNode(*(QHashData.Node**)@this);
        return @this;
    }

    /// <summary>
    /// The tag value is default-initialized, so only its type reaches yx, not any data.
    /// </summary>
    internal static unsafe bool TestArrayCompatibility(LinkedEntry* @this, QUuid* t)
    {
        QListData.NotArrayCompatibleLayout dummy = default;
        return yx(@this, t, dummy);
    }

    /// <summary>
    /// Returns the element storage that follows the array header. The x0 argument is not read.
    /// </summary>
    internal static unsafe TagNameValuePair* GetDataPointer(Segment* _this, TagNameValuePair* x0)
    {
        return (TagNameValuePair*)(GetArrayData((QArrayData*)(_this)));
    }

    /// <summary>
    /// Requests array storage for capacity elements, passing 8 and 8 as the first two size
    /// arguments. Memory obtained here must be released through FreeArrayData, which passes the
    /// same 8 and 8 back.
    /// </summary>
    internal static unsafe Segment* AllocateArrayData(ulong capacity, WindowHandle options)
    {
        return (Segment*)(AllocateQArrayData((ulong)(8), (ulong)(8), capacity, options));
    }

    internal static unsafe void FreeArrayData(QArrayData* data)
    {
        DeallocateQArrayData(data, (ulong)(8), (ulong)(8));
    }

    /// <summary>
    /// Constructs a string copy of t directly in the node's memory. A null node is skipped
    /// silently, and the caller then has no copy.
    /// </summary>
    internal static unsafe void AssignNodeString(au* @this, au.Node* n, QString* t)
    {
        if (n != null)
        {
            QStringConstructor((QString*)(n), t);
        }
    }

    internal static unsafe void CopyNodeTagPair(EntryList* @this, EntryList.Node* n, TagNameValuePair* t)
    {
        TagNameValuePair* cpy = (TagNameValuePair*)(@new((ulong)(8)));
        bool alloc = false;
        TagNameValuePair* result;
        try
        {
            if (cpy != null)
            {
                result = TagNameValuePairConstructor(cpy, t);
            }
            else
            {
                result = null;
            }

            // Reached only when no exception was thrown, so the finally block keeps the block only
            // after a successful construction or a null allocation.
            alloc = true;
        }
        finally
        {
            if (!alloc)
            {
                delete((void*)(cpy));
            }
        }

        *(TagNameValuePair**)n = result;
    }

    /// <summary>
    /// Same deleteFlags rule as DestroyQString: zq always runs, and the storage is freed only when
    /// bit 0 is set. The returned pointer is not usable once it has been freed.
    /// </summary>
    internal static unsafe void* DestroyPersistenceItem(PersistenceManagerItem* _this, uint deleteFlags)
    {
        zq(_this);
        if ((deleteFlags & (uint)1) != default)
        {
            delete(_this);
        }

        return _this;
    }

    internal static unsafe void OnPluginMessage(PluginMessageHandler* _this, m6pb.Message* m)
    {
    }

    internal static unsafe void OnPluginRequestReply(PluginMessageHandler* _this, m6pb.Message* request, m6pb.Message* reply)
    {
    }

    internal static unsafe void OnUrlAdded(PluginMessageHandler* _this, QUrl* url)
    {
    }

    internal static unsafe void OnUrlRemoved(PluginMessageHandler* _this, QUrl* url)
    {
    }

    internal static unsafe void OnServerMessage(PluginMessageHandler_Server* _this, m6pb.Message* m, RALDEVAN_Messaging.SessionState* sessionState)
    {
    }

    internal static unsafe void OnServerRequestReply(PluginMessageHandler_Server* _this, m6pb.Message* request, m6pb.Message* reply, RALDEVAN_Messaging.SessionState* sessionState)
    {
    }
}

#endregion

#region LanguageSupport.LoaderSupport_ManagedModule

internal unsafe partial class Module1
{
    #region Methods

    /// <summary>
    /// Evaluates three conditions on the saved reasons, and any one of them is enough for a true
    /// result. Example: dllmain reason 1 with vcclrit reason uint.MaxValue gives false. Dllmain
    /// reason 2 gives true, and so does any vcclrit reason other than uint.MaxValue.
    /// </summary>
    internal static bool CanSkipNativeShutdown()
    {
        return __native_dllmain_reason == uint.MaxValue
            || __native_vcclrit_reason != uint.MaxValue
            || (__native_dllmain_reason != 1u && __native_dllmain_reason != 0u);
    }

    /// <summary>
    /// Always throws. The exception keeps both the exception that first failed the load and the one
    /// raised while cleaning up, so neither is lost.
    /// </summary>
    internal static void ThrowNestedLoadFailure(Exception innerException, Exception nestedException)
    {
        throw new ModuleLoadExceptionHandlerException("A nested exception occurred after the primary exception that caused the C++ module to fail to load.\n", innerException, nestedException);
    }

    /// <summary>
    /// Always throws. ModuleLoadException carries only the given message and has no inner
    /// exception.
    /// </summary>
    internal static void ThrowModuleLoadFailure(string errorMessage)
    {
        throw new ModuleLoadException(errorMessage);
    }

    /// <summary>
    /// Always throws, wrapping innerException, which may be null.
    /// </summary>
    internal static void ThrowModuleLoadFailure(string errorMessage, Exception innerException)
    {
        throw new ModuleLoadException(errorMessage, innerException);
    }

    /// <summary>
    /// Adds the handler to the module uninitializer. RegisterUnloadEvents uses this to hook
    /// OnUnloadEvent.
    /// </summary>
    internal static void RegisterUninitializer(EventHandler handler)
    {
        ModuleUninitializer._ModuleUninitializer.AddHandler(handler);
    }

    [SecuritySafeCritical]
    internal static unsafe int KeepCookieAlive(void* cookie)
    {
        GC.KeepAlive(int.MaxValue);
        return 0;
    }

    /// <summary>
    /// True when abc() holds and sq is false, or when abd() holds, st is false and
    /// __native_startup_state is 0. OnProcessExit clears sq and st and can zero the startup state,
    /// so its result depends on whether OnProcessExit has already run.
    /// </summary>
    [SecuritySafeCritical]
    internal static bool ShouldRunNativeExit()
    {
        return (abc() && !sq) || (abd() && !st && __native_startup_state == 0);
    }

    internal static bool GetStartupFlag()
    {
        return ss;
    }

    /// <summary>
    /// Together with ResetUnloadHandlerEntered, this zeroing leaves OnUnloadEvent inactive until
    /// UnloadHandlerCount is made nonzero again.
    /// </summary>
    internal static void ResetUnloadHandlerCount()
    {
        UnloadHandlerCount = 0;
    }

    internal static void ResetUnloadHandlerEntered()
    {
        UnloadHandlerEntered = 0;
    }

    internal static void ClearShutdownFlag()
    {
        IsShutdownStarted = false;
    }

    /// <summary>
    /// The four progress resets are independent; each sets only its own field back to NotStarted.
    /// </summary>
    internal static void ResetPrimaryProgressState()
    {
        PrimaryProgressState = Progress.State.NotStarted;
    }

    internal static void ResetTertiaryProgressState()
    {
        TertiaryProgressState = Progress.State.NotStarted;
    }

    internal static void ResetAltProgressState()
    {
        AltProgressState = Progress.State.NotStarted;
    }

    internal static void ResetSecondaryProgressState()
    {
        SecondaryProgressState = Progress.State.NotStarted;
    }

    /// <summary>
    /// Stores the default-domain failure text in the handle before calling abg. If abg throws, a
    /// later read of the handle yields this text rather than an earlier one.
    /// </summary>
    [SecurityCritical]
    internal static unsafe void MarkDefaultDomainFailure(LanguageSupport* data)
    {
        SetGCHandleTarget((Timestamp*)(data), "The C++ module failed to load while attempting to initialize the default appdomain.\n");
        abg();
    }

    /// <summary>
    /// Stores the message first, so a failure while registering is reported with text about the
    /// unload-event registration. It then hooks OnUnloadEvent into module uninitialization.
    /// </summary>
    [SecurityCritical]
    [DebuggerStepThrough]
    internal static unsafe void RegisterUnloadEvents(LanguageSupport* data)
    {
        SetGCHandleTarget((Timestamp*)(data), "The C++ module failed to load during registration for the unload events.\n");
        RegisterUninitializer(new EventHandler(OnUnloadEvent));
    }

    [SecurityCritical]
    internal static void RunAppExitCallback()
    {
        _app_exit_callback();
    }

    /// <summary>
    /// Calls _exit_callback and clears sq. Only while sx is set does it also run _cexit, zero
    /// __native_startup_state and clear sx. It then clears st. The result is always 0.
    /// </summary>
    [SecurityCritical]
    internal static unsafe int OnProcessExit(void* cookie)
    {
        _exit_callback();
        sq = false;
        if (sx)
        {
            _cexit();
            __native_startup_state = 0;
            sx = false;
        }

        st = false;
        return (int)0;
    }

    /// <summary>
    /// Runs the exit work at most once per arming of the gate, and only while UnloadHandlerCount is
    /// nonzero. It lowers su, runs the app exit callback, and calls abx only if su reached zero.
    /// Example: su 1 goes to 0, so abx runs; su 2 goes to 1, so abx is skipped.
    /// </summary>
    [ReliabilityContract(Consistency.WillNotCorruptState, Cer.Success)]
    [PrePrepareMethod]
    [SecurityCritical]
    internal static void OnUnloadEvent(object source, EventArgs arguments)
    {
        if (UnloadHandlerCount != 0 && Interlocked.Exchange(ref UnloadHandlerEntered, 1) == 0)
        {
            // su is decremented before the callback runs. If RunAppExitCallback throws, the count
            // is already lowered but abx does not run.
            bool finalized = Interlocked.Decrement(ref su) == 0;
            RunAppExitCallback();
            if ((byte)(finalized ? 1 : 0) != 0)
            {
                abx();
            }
        }
    }

    /// <summary>
    /// Undoes the load-time increment of su after a failed load: it lowers the count, runs the app
    /// exit callback and calls abx if the count hit zero. Any exception raised during this cleanup
    /// is rethrown together with the original one.
    /// </summary>
    [ReliabilityContract(Consistency.WillNotCorruptState, Cer.Success)]
    [DebuggerStepThrough]
    [SecurityCritical]
    internal static unsafe void HandleUnloadException(LanguageSupport* data, Exception innerException)
    {
        try
        {
            bool finalized = (byte)(Interlocked.Decrement(ref su) == 0 ? 1 : 0) != 0;
            RunAppExitCallback();
            if (finalized)
            {
                abx();
            }
        }
        catch (Exception nestedException)
        {
            ThrowNestedLoadFailure(innerException, nestedException);
        }
        catch
        {
            // The bare catch handles throws that are not Exception objects; they are reported with
            // a null nested exception.
            ThrowNestedLoadFailure(innerException, null);
        }
    }

    /// <summary>
    /// Stores a new GCHandle in the block's first eight bytes and returns the same pointer. It must
    /// run before any SetGCHandleTarget or GetGCHandleTarget on this block.
    /// </summary>
    [SecurityCritical]
    internal static unsafe LanguageSupport* AllocateLanguageSupportHandle(LanguageSupport* data)
    {
        AllocGCHandle((Timestamp*)(data));
        return data;
    }

    [SecurityCritical]
    internal static unsafe void FreeLanguageSupportHandle(LanguageSupport* data)
    {
        FreeGCHandle((Timestamp*)(data));
    }

    /// <summary>
    /// Load sequence: store the generic failure message, raise su inside a constrained region, then
    /// call abu. On any exception it undoes the increment, but only if that increment happened, and
    /// rethrows as ModuleLoadException. The message used is the one last stored in the handle, so a
    /// later stage that overwrote it supplies more specific text.
    /// </summary>
    [ReliabilityContract(Consistency.WillNotCorruptState, Cer.Success)]
    [SecurityCritical]
    [DebuggerStepThrough]
    internal static unsafe void InitializeNativeModule(LanguageSupport* data)
    {
        bool finalized = false;
        RuntimeHelpers.PrepareConstrainedRegions();
        try
        {
            SetGCHandleTarget((Timestamp*)(data), "The C++ module failed to load.\n");
            // The empty try paired with a finally in a prepared constrained region keeps the su
            // increment and the finalized flag together. A thread abort cannot land between them,
            // so the catch blocks undo the increment exactly when it was made.
            RuntimeHelpers.PrepareConstrainedRegions();
            try
            {
            }
            finally
            {
                Interlocked.Increment(ref su);
                finalized = true;
            }

            abu(data);
        }
        catch (Exception innerException)
        {
            if (finalized)
            {
                HandleUnloadException(data, innerException);
            }

            // GetGCHandleTarget reads whichever message was stored last, which need not be the one
            // set at the top of this method.
            ThrowModuleLoadFailure(GetGCHandleTarget((Timestamp*)(data)), innerException);
        }
        catch
        {
            if (finalized)
            {
                HandleUnloadException(data, null);
            }

            ThrowModuleLoadFailure(GetGCHandleTarget((Timestamp*)(data)), (Exception)null);
        }
    }

    /// <summary>
    /// Allocates a normal GCHandle whose target is null and writes its IntPtr into the first eight
    /// bytes of c. The handle lives until FreeGCHandle; without that call it is never released.
    /// </summary>
    [SecuritySafeCritical]
    [DebuggerStepThrough]
    internal static unsafe Timestamp* AllocGCHandle(Timestamp* c)
    {
        IntPtr h = (IntPtr)GCHandle.Alloc(null);
        *(void**)c = h.ToPointer();
        return c;
    }

    /// <summary>
    /// Reads the handle from the first eight bytes, frees it and writes 0 back. After that, any Set
    /// or Get on this block fails, because a zero value cannot be converted back to a GCHandle.
    /// </summary>
    [SecurityCritical]
    [DebuggerStepThrough]
    internal static unsafe void FreeGCHandle(Timestamp* c)
    {
        nint h = new nint((void*)*(long*)(c));
        GCHandle gCHandle = (GCHandle)h;
        gCHandle.Free();
        *(long*)c = 0L;
    }

    /// <summary>
    /// Replaces the handle's target with the string t and returns c. A later GetGCHandleTarget
    /// therefore returns this newest text.
    /// </summary>
    [DebuggerStepThrough]
    [SecurityCritical]
    internal static unsafe Timestamp* SetGCHandleTarget(Timestamp* c, string t)
    {
        nint h = new nint((void*)*(long*)c);
        GCHandle gCHandle = (GCHandle)h;
        gCHandle.Target = t;
        return c;
    }

    /// <summary>
    /// Casts the handle's target to string. A null target returns null, and a target of any other
    /// type throws InvalidCastException.
    /// </summary>
    [SecuritySafeCritical]
    internal static unsafe string GetGCHandleTarget(Timestamp* c)
    {
        nint h = new nint((void*)*(long*)c);
        GCHandle gCHandle = (GCHandle)h;
        return (string)gCHandle.Target;
    }

    /// <summary>
    /// Returns the GCHandle struct itself, boxed as a ValueType, and not the object it refers to;
    /// callers reach the object through its Target. A null slot gives null.
    /// </summary>
    [DebuggerStepThrough]
    [SecurityCritical]
    internal static unsafe ValueType GetManagedValueSlot()
    {
        void* value = ManagedValueSlot;
        if (value != null)
        {
            nint h = new nint(value);
            return (ValueType)GCHandle.FromIntPtr(h);
        }

        return null;
    }

    /// <summary>
    /// Clears ManagedValueSlot before calling ack, so GetManagedValueSlot sees null from this point
    /// on unless something writes the slot again.
    /// </summary>
    [SecurityCritical]
    [DebuggerStepThrough]
    internal static unsafe void SetManagedValueSlot(object value)
    {
        ManagedValueSlot = null;
        ack(value);
    }

    /// <summary>
    /// True only when acl() returns a non-null object. EnterInitDepth, TryEnterLock and TryExitLock
    /// all branch on this.
    /// </summary>
    [SecuritySafeCritical]
    [DebuggerStepThrough]
    internal static bool HasManagedLockObject()
    {
        return (byte)(acl() != null ? 1 : 0) != 0;
    }

    /// <summary>
    /// Creates a new lock object the first time through, or again after it has gone, and restarts
    /// the depth at 0. The depth is then raised by one on every call.
    /// </summary>
    [SecurityCritical]
    [DebuggerStepThrough]
    internal static void EnterInitDepth()
    {
        if (!HasManagedLockObject())
        {
            SetManagedValueSlot(new object());
            ExitCallDepth = 0;
        }

        ExitCallDepth++;
    }

    [SecurityCritical]
    [DebuggerStepThrough]
    internal static void ExitInitDepth()
    {
        ExitCallDepth--;
        if (ExitCallDepth == 0)
        {
            acm();
        }
    }

    /// <summary>
    /// Monitor.Enter throws ArgumentNullException if acl() returns null. Callers that cannot be
    /// sure a lock object exists use TryEnterLock instead.
    /// </summary>
    [DebuggerStepThrough]
    [SecurityCritical]
    internal static void EnterLock()
    {
        Monitor.Enter(acl());
    }

    /// <summary>
    /// Monitor.Exit throws SynchronizationLockException unless the calling thread holds the lock on
    /// the object acl() returns at this moment.
    /// </summary>
    [DebuggerStepThrough]
    [SecurityCritical]
    internal static void ExitLock()
    {
        Monitor.Exit(acl());
    }

    /// <summary>
    /// Enters the lock only when a lock object exists, and reports through its result whether it
    /// did. A false result means no lock is held and ExitLock must not follow.
    /// </summary>
    [DebuggerStepThrough]
    [SecurityCritical]
    internal static bool TryEnterLock()
    {
        if (HasManagedLockObject())
        {
            EnterLock();
            return true;
        }

        return false;
    }

    /// <summary>
    /// Releases the lock only when a lock object exists; false means nothing was released.
    /// </summary>
    [DebuggerStepThrough]
    [SecurityCritical]
    internal static bool TryExitLock()
    {
        if (HasManagedLockObject())
        {
            ExitLock();
            return true;
        }

        return false;
    }

    /// <summary>
    /// Raises the nesting depth on every call, whatever the result, and then reports whether a lock
    /// object now exists. LeaveInitScope is the matching call that lowers the depth again.
    /// </summary>
    [DebuggerStepThrough]
    [SecurityCritical]
    internal static bool EnsureLockObject()
    {
        EnterInitDepth();
        return HasManagedLockObject();
    }

    [SecurityCritical]
    [DebuggerStepThrough]
    internal static void LeaveInitScope()
    {
        ExitInitDepth();
    }

    /// <summary>
    /// Sets up an exit list only when EnsureLockObject reports a lock object, and returns 1 in that
    /// case; otherwise it returns 0 and allocates nothing. The list is 256 bytes of unmanaged
    /// memory, stored in encoded form.
    /// </summary>
    [DebuggerStepThrough]
    [SecurityCritical]
    internal static unsafe int _initatexit_m()
    {
        bool _owns_initatexit = true;
        int _ret_initatexit = 0;
        if (EnsureLockObject() == _owns_initatexit)
        {
            nint hGlobal = Marshal.AllocHGlobal(256);
            // Both tf and tg receive the same encoded start address.
            delegate*<void>* f = (tf = (delegate*<void>*)(EncodePointer(hGlobal.ToPointer())));
            tg = f;
            // 32 is the 256-byte buffer divided by 8-byte function pointers.
            te = (ulong)(32);
            _ret_initatexit = 1;
        }

        return _ret_initatexit;
    }

    /// <summary>
    /// Same setup as _initatexit_m but stored in the app-domain fields. It returns 1 even when
    /// EnsureLockObject reports no lock object and nothing was allocated.
    /// </summary>
    [SecurityCritical]
    [DebuggerStepThrough]
    internal static unsafe int _initatexit_app_domain()
    {
        bool _owns_initatexit = true;
        if (EnsureLockObject() == _owns_initatexit)
        {
            nint hGlobal = Marshal.AllocHGlobal(256);
            delegate*<void>* f = (__onexitbegin_app_domain = (delegate*<void>*)(EncodePointer(hGlobal.ToPointer())));
            __onexitend_app_domain = f;
            __exit_list_size_app_domain = (ulong)(32);
        }

        return 1;
    }

    /// <summary>
    /// Resolves the module that defines ThisModule, so method tokens are looked up in this module
    /// and not in whichever assembly called in.
    /// </summary>
    [DebuggerStepThrough]
    internal static ModuleHandle GetThisModuleHandle()
    {
        return typeof(ThisModule).Module.ModuleHandle;
    }

    /// <summary>
    /// Treats the low 32 bits of the pointer value as a method metadata token, resolves it in this
    /// module and returns the method's native entry point. The unchecked cast drops any upper bits,
    /// and a value that is not a valid method token makes ResolveMethodHandle throw.
    /// </summary>
    [SecurityCritical]
    [DebuggerStepThrough]
    internal static unsafe delegate*<void*> ResolveMethodPointer(delegate*<void*> methodToken)
    {
        return (delegate*<void*>)GetThisModuleHandle().ResolveMethodHandle(unchecked((int)(nint)methodToken)).GetFunctionPointer()
            .ToPointer();
    }

    #endregion
}

#endregion

#endregion
