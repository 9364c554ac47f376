using System.Runtime.InteropServices;

namespace WelraVan
{
    /// <summary>
    /// Handler for TypeChange. It receives the dialog handle.
    /// </summary>
    [ComVisible(false)]
    public delegate void __xnDialogs_TypeChangeEventHandler([In] int hDlg);
}
