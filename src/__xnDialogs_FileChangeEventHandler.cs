using System.Runtime.InteropServices;

namespace WelraVan
{
    /// <summary>
    /// Handler for FileChange. It receives the dialog handle.
    /// </summary>
    [ComVisible(false)]
    public delegate void __xnDialogs_FileChangeEventHandler([In] int hDlg);
}
