using System;
using System.Collections;
using System.Runtime.InteropServices;
using System.Runtime.InteropServices.ComTypes;

namespace WelraVan
{
    internal sealed partial class __xnTimer_EventProvider : __xnTimer_Event, IDisposable
    {
        /// <summary>
        /// Each add is a separate Advise, so adding the same handler twice makes it fire twice per
        /// tick.
        /// </summary>
        public void add_OnTimer(__xnTimer_OnTimerEventHandler handler)
        {
            lock(this)
            {
                if (m_ConnectionPoint == null) { Init(); }
    
                __xnTimer_SinkHelper helper = new __xnTimer_SinkHelper();
                int iCookie = 0;
                m_ConnectionPoint.Advise(helper, out iCookie);
                helper.m_dwCookie = iCookie;
                helper.m_OnTimerDelegate = handler;
                m_aEventSinkHelpers.Add(helper);
            }
        }
    
        /// <summary>
        /// Removes only the first equal handler. The connection point is released when the count
        /// before removal was 1.
        /// </summary>
        public void remove_OnTimer(__xnTimer_OnTimerEventHandler handler)
        {
            lock (this)
            {
                if (m_aEventSinkHelpers != null)
                {
                    int numHelpers = m_aEventSinkHelpers.Count;
                    for (int i = 0; i < numHelpers; i++)
                    {
                        __xnTimer_SinkHelper helper = (__xnTimer_SinkHelper) m_aEventSinkHelpers[i];
                        if ((helper.m_OnTimerDelegate != null) && helper.m_OnTimerDelegate.Equals(handler))
                        {
                            m_aEventSinkHelpers.RemoveAt(i);
                            m_ConnectionPoint.Unadvise(helper.m_dwCookie);
                            // numHelpers is the count taken before RemoveAt, so 1 means the list
                            // is now empty.
                            if (numHelpers <= 1)
                            {
                                Marshal.ReleaseComObject(m_ConnectionPoint);
                                m_ConnectionPoint = null;
                                m_aEventSinkHelpers = null;
                            }
                            break;
                        }
                    }
                }
            }
        }
    
        /// <summary>
        /// Runs under the lock. It sets the connection point and the sink list together.
        /// </summary>
        private void Init()
        {
            IConnectionPoint cp = null;
            Guid g = new Guid(new byte[] { 0x54, 0xF4, 0xC0, 0x05, 
                                           0xCB, 0x62, 0x6E, 0x43, 
                                           0x80, 0x94, 0x9D, 0x6A, 
                                           0xC5, 0x0D, 0x8A, 0xE5 } );
            m_ConnectionPointContainer.FindConnectionPoint(ref g, out cp);
    
            m_ConnectionPoint = (IConnectionPoint)cp;
            m_aEventSinkHelpers = new ArrayList();
        }
    
        public __xnTimer_EventProvider(Object pObject)
        {
            m_ConnectionPointContainer = (IConnectionPointContainer) pObject;
        }
    
        public void Dispose()
        {
            Finalize();
            GC.SuppressFinalize(this);
        }
    
        //============================================================
        // Class variables
        //============================================================
        private IConnectionPointContainer m_ConnectionPointContainer;
        private ArrayList m_aEventSinkHelpers;
        private IConnectionPoint m_ConnectionPoint;
    }
}
