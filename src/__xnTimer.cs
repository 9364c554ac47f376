using System;
using System.Runtime.InteropServices;
using System.Runtime.CompilerServices;

namespace WelraVan
{
    /// <summary>
    /// Dispatch-only source interface. DispId 1 must match the id the library raises OnTimer with.
    /// </summary>
    [ComImport, Guid("05C0F454-62CB-436E-8094-9D6AC50D8AE5"), InterfaceType(ComInterfaceType.InterfaceIsIDispatch), TypeLibType((short)0x1050)]
    public interface __xnTimer
    {
        [DispId(1), MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        void OnTimer();
    }
}
