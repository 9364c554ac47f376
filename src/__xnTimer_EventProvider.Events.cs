using System.Runtime.InteropServices;

namespace WelraVan
{
    internal sealed partial class __xnTimer_EventProvider
    {
        event __xnTimer_OnTimerEventHandler __xnTimer_Event.OnTimer
        {
            add { add_OnTimer(value); }
            remove { remove_OnTimer(value); }
        }

        /// <summary>
        /// Unadvises every sink and releases the connection point, so that a later add calls Init
        /// again. Without a connection point it does nothing.
        /// </summary>
        public void Finalize()
        {
            lock (this)
            {
                if (m_ConnectionPoint != null)
                {
                    int numHelpers = m_aEventSinkHelpers.Count;
                    for (int i = 0; i < numHelpers; i++)
                    {
                        __xnTimer_SinkHelper helper = (__xnTimer_SinkHelper) m_aEventSinkHelpers[i];
                        m_ConnectionPoint.Unadvise(helper.m_dwCookie);
                    }
                    Marshal.ReleaseComObject(m_ConnectionPoint);
                    m_ConnectionPoint = null;
                    m_aEventSinkHelpers = null;
                }
            }
        }
    }
}
