using System.Runtime.InteropServices;

namespace WelraVan
{
    /// <summary>
    /// Handler for WMCommand. A handler can change wParam and lParam.
    /// </summary>
    [ComVisible(false)]
    public delegate void __xnDialogs_WMCommandEventHandler([In] int hDlg, [In, Out] ref int wParam, [In, Out] ref int lParam);
}
