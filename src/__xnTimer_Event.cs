using System;
using System.Runtime.InteropServices;

namespace WelraVan
{
    /// <summary>
    /// The timer object's event. The runtime binds this interface to __xnTimer_EventProvider.
    /// </summary>
    [ComEventInterface(typeof(__xnTimer), typeof(__xnTimer_EventProvider)), ComVisible(false)]
    public interface __xnTimer_Event
    {
        event __xnTimer_OnTimerEventHandler OnTimer;
    }
}
