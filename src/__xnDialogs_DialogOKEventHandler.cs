using System.Runtime.InteropServices;

namespace WelraVan
{
    /// <summary>
    /// Handler for DialogOK. Setting bCancel is passed back to the caller.
    /// </summary>
    [ComVisible(false)]
    public delegate void __xnDialogs_DialogOKEventHandler([In, Out] ref bool bCancel);
}
