using System.Runtime.InteropServices;

namespace WelraVan
{
    /// <summary>
    /// Handler for InitDialog. It receives the dialog handle.
    /// </summary>
    [ComVisible(false)]
    public delegate void __xnDialogs_InitDialogEventHandler([In] int hDlg);
}
