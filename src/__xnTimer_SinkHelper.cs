using System.Runtime.InteropServices;

namespace WelraVan
{
    /// <summary>
    /// One sink per OnTimer subscription. It does nothing if its delegate is null.
    /// </summary>
    [ClassInterface(ClassInterfaceType.None), TypeLibType(TypeLibTypeFlags.FHidden)]
    public sealed class __xnTimer_SinkHelper : __xnTimer
    {
        public void OnTimer()
        {
            if (m_OnTimerDelegate != null) { m_OnTimerDelegate(); }
        }
    
        internal __xnTimer_SinkHelper()
        {
            m_dwCookie = 0;
            m_OnTimerDelegate = null;
        }
    
        public __xnTimer_OnTimerEventHandler m_OnTimerDelegate;
        /// <summary>
        /// The Advise cookie that Unadvise needs to detach this sink.
        /// </summary>
        public int m_dwCookie;
    }
}
