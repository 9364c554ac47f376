using System.Runtime.InteropServices;

namespace WelraVan
{
    /// <summary>
    /// Handler for DialogClose. It takes no arguments.
    /// </summary>
    [ComVisible(false)]
    public delegate void __xnDialogs_DialogCloseEventHandler();
}
