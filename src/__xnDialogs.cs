using System;
using System.Runtime.InteropServices;
using System.Runtime.CompilerServices;

namespace WelraVan
{
    /// <summary>
    /// This is a dispatch-only source interface, so COM calls each event by its DispId. The DispIds
    /// must match what the library raises.
    /// </summary>
    [ComImport, Guid("901E6C25-D073-4D75-89B9-F863E2D1BCE1"), InterfaceType(ComInterfaceType.InterfaceIsIDispatch), TypeLibType((short)0x1050)]
    public interface __xnDialogs
    {
        /// <summary>
        /// wParam and lParam are in/out, so the handler's values are marshaled back to the caller.
        /// </summary>
        [DispId(1), MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        void WMCommand([In] int hDlg, [Out, In] ref int wParam, [Out, In] ref int lParam);
        [DispId(2), MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        void InitDialog([In] int hDlg);
        [DispId(3), MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        void FileChange([In] int hDlg);
        [DispId(4), MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        void FolderChange([In] int hDlg);
        /// <summary>
        /// bCancel is in/out, so a handler can set it and the caller receives the value.
        /// </summary>
        [DispId(5), MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        void DialogOK([Out, In] ref bool bCancel);
        [DispId(6), MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        void TypeChange([In] int hDlg);
        [DispId(7), MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        void DialogClose();
    }
}
