using System.Runtime.InteropServices;

namespace WelraVan
{
    /// <summary>
    /// Handler for FolderChange. It receives the dialog handle.
    /// </summary>
    [ComVisible(false)]
    public delegate void __xnDialogs_FolderChangeEventHandler([In] int hDlg);
}
