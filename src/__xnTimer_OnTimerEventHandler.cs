using System.Runtime.InteropServices;

namespace WelraVan
{
    /// <summary>
    /// Handler for the timer tick. It takes no arguments.
    /// </summary>
    [ComVisible(false)]
    public delegate void __xnTimer_OnTimerEventHandler();
}
