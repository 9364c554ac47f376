using System;
using System.Collections;
using System.Runtime.InteropServices;
using System.Runtime.InteropServices.ComTypes;

namespace WelraVan
{
    internal sealed partial class __xnDialogs_EventProvider : __xnDialogs_Event, IDisposable
    {
        /// <summary>
        /// Every add creates a new sink and a new Advise. Adding the same handler twice gives two
        /// callbacks per event, and each remove detaches only one of them.
        /// </summary>
        public void add_WMCommand(__xnDialogs_WMCommandEventHandler handler)
        {
            lock(this)
            {
                // The connection point is looked up on first use, and again after the last sink
                // was removed and it was released.
                if (m_ConnectionPoint == null) { Init(); }
    
                __xnDialogs_SinkHelper helper = new __xnDialogs_SinkHelper();
                int iCookie = 0;
                // The cookie is stored before the sink goes into the list, so remove can always
                // Unadvise what it finds there.
                m_ConnectionPoint.Advise(helper, out iCookie);
                helper.m_dwCookie = iCookie;
                helper.m_WMCommandDelegate = handler;
                m_aEventSinkHelpers.Add(helper);
            }
        }
    
        /// <summary>
        /// Does nothing if no sink is registered or no sink holds an equal delegate. Only the first
        /// match is removed.
        /// </summary>
        public void remove_WMCommand(__xnDialogs_WMCommandEventHandler handler)
        {
            lock (this)
            {
                if (m_aEventSinkHelpers != null)
                {
                    int numHelpers = m_aEventSinkHelpers.Count;
                    for (int i = 0; i < numHelpers; i++)
                    {
                        __xnDialogs_SinkHelper helper = (__xnDialogs_SinkHelper) m_aEventSinkHelpers[i];
                        // Equals compares the delegate's target and method, so handlers made from
                        // the same method on the same object match.
                        if ((helper.m_WMCommandDelegate != null) && helper.m_WMCommandDelegate.Equals(handler))
                        {
                            // The loop breaks right after RemoveAt, so the shifted indices and the
                            // stale count are never used again.
                            m_aEventSinkHelpers.RemoveAt(i);
                            m_ConnectionPoint.Unadvise(helper.m_dwCookie);
                            // numHelpers is the count before removal, so 1 means the list is now
                            // empty. The connection point is then released and reset, and the next
                            // add calls Init again.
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
        /// Same pattern as add_WMCommand: one sink and one Advise per call.
        /// </summary>
        public void add_InitDialog(__xnDialogs_InitDialogEventHandler handler)
        {
            lock(this)
            {
                if (m_ConnectionPoint == null) { Init(); }
    
                __xnDialogs_SinkHelper helper = new __xnDialogs_SinkHelper();
                int iCookie = 0;
                m_ConnectionPoint.Advise(helper, out iCookie);
                helper.m_dwCookie = iCookie;
                helper.m_InitDialogDelegate = handler;
                m_aEventSinkHelpers.Add(helper);
            }
        }
    
        /// <summary>
        /// Same pattern as remove_WMCommand: first match only, and release when the last sink goes.
        /// </summary>
        public void remove_InitDialog(__xnDialogs_InitDialogEventHandler handler)
        {
            lock (this)
            {
                if (m_aEventSinkHelpers != null)
                {
                    int numHelpers = m_aEventSinkHelpers.Count;
                    for (int i = 0; i < numHelpers; i++)
                    {
                        __xnDialogs_SinkHelper helper = (__xnDialogs_SinkHelper) m_aEventSinkHelpers[i];
                        if ((helper.m_InitDialogDelegate != null) && helper.m_InitDialogDelegate.Equals(handler))
                        {
                            m_aEventSinkHelpers.RemoveAt(i);
                            m_ConnectionPoint.Unadvise(helper.m_dwCookie);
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
        /// Same pattern as add_WMCommand, for FileChange.
        /// </summary>
        public void add_FileChange(__xnDialogs_FileChangeEventHandler handler)
        {
            lock(this)
            {
                if (m_ConnectionPoint == null) { Init(); }
    
                __xnDialogs_SinkHelper helper = new __xnDialogs_SinkHelper();
                int iCookie = 0;
                m_ConnectionPoint.Advise(helper, out iCookie);
                helper.m_dwCookie = iCookie;
                helper.m_FileChangeDelegate = handler;
                m_aEventSinkHelpers.Add(helper);
            }
        }
    
        /// <summary>
        /// Same pattern as remove_WMCommand, for FileChange.
        /// </summary>
        public void remove_FileChange(__xnDialogs_FileChangeEventHandler handler)
        {
            lock (this)
            {
                if (m_aEventSinkHelpers != null)
                {
                    int numHelpers = m_aEventSinkHelpers.Count;
                    for (int i = 0; i < numHelpers; i++)
                    {
                        __xnDialogs_SinkHelper helper = (__xnDialogs_SinkHelper) m_aEventSinkHelpers[i];
                        if ((helper.m_FileChangeDelegate != null) && helper.m_FileChangeDelegate.Equals(handler))
                        {
                            m_aEventSinkHelpers.RemoveAt(i);
                            m_ConnectionPoint.Unadvise(helper.m_dwCookie);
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
        /// Same pattern as add_WMCommand, for FolderChange.
        /// </summary>
        public void add_FolderChange(__xnDialogs_FolderChangeEventHandler handler)
        {
            lock(this)
            {
                if (m_ConnectionPoint == null) { Init(); }
    
                __xnDialogs_SinkHelper helper = new __xnDialogs_SinkHelper();
                int iCookie = 0;
                m_ConnectionPoint.Advise(helper, out iCookie);
                helper.m_dwCookie = iCookie;
                helper.m_FolderChangeDelegate = handler;
                m_aEventSinkHelpers.Add(helper);
            }
        }
    
        /// <summary>
        /// Same pattern as remove_WMCommand, for FolderChange.
        /// </summary>
        public void remove_FolderChange(__xnDialogs_FolderChangeEventHandler handler)
        {
            lock (this)
            {
                if (m_aEventSinkHelpers != null)
                {
                    int numHelpers = m_aEventSinkHelpers.Count;
                    for (int i = 0; i < numHelpers; i++)
                    {
                        __xnDialogs_SinkHelper helper = (__xnDialogs_SinkHelper) m_aEventSinkHelpers[i];
                        if ((helper.m_FolderChangeDelegate != null) && helper.m_FolderChangeDelegate.Equals(handler))
                        {
                            m_aEventSinkHelpers.RemoveAt(i);
                            m_ConnectionPoint.Unadvise(helper.m_dwCookie);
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
        /// Same pattern as add_WMCommand, for DialogOK.
        /// </summary>
        public void add_DialogOK(__xnDialogs_DialogOKEventHandler handler)
        {
            lock(this)
            {
                if (m_ConnectionPoint == null) { Init(); }
    
                __xnDialogs_SinkHelper helper = new __xnDialogs_SinkHelper();
                int iCookie = 0;
                m_ConnectionPoint.Advise(helper, out iCookie);
                helper.m_dwCookie = iCookie;
                helper.m_DialogOKDelegate = handler;
                m_aEventSinkHelpers.Add(helper);
            }
        }
    
        /// <summary>
        /// Same pattern as remove_WMCommand, for DialogOK.
        /// </summary>
        public void remove_DialogOK(__xnDialogs_DialogOKEventHandler handler)
        {
            lock (this)
            {
                if (m_aEventSinkHelpers != null)
                {
                    int numHelpers = m_aEventSinkHelpers.Count;
                    for (int i = 0; i < numHelpers; i++)
                    {
                        __xnDialogs_SinkHelper helper = (__xnDialogs_SinkHelper) m_aEventSinkHelpers[i];
                        if ((helper.m_DialogOKDelegate != null) && helper.m_DialogOKDelegate.Equals(handler))
                        {
                            m_aEventSinkHelpers.RemoveAt(i);
                            m_ConnectionPoint.Unadvise(helper.m_dwCookie);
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
        /// Same pattern as add_WMCommand, for TypeChange.
        /// </summary>
        public void add_TypeChange(__xnDialogs_TypeChangeEventHandler handler)
        {
            lock(this)
            {
                if (m_ConnectionPoint == null) { Init(); }
    
                __xnDialogs_SinkHelper helper = new __xnDialogs_SinkHelper();
                int iCookie = 0;
                m_ConnectionPoint.Advise(helper, out iCookie);
                helper.m_dwCookie = iCookie;
                helper.m_TypeChangeDelegate = handler;
                m_aEventSinkHelpers.Add(helper);
            }
        }
    
        /// <summary>
        /// Same pattern as remove_WMCommand, for TypeChange.
        /// </summary>
        public void remove_TypeChange(__xnDialogs_TypeChangeEventHandler handler)
        {
            lock (this)
            {
                if (m_aEventSinkHelpers != null)
                {
                    int numHelpers = m_aEventSinkHelpers.Count;
                    for (int i = 0; i < numHelpers; i++)
                    {
                        __xnDialogs_SinkHelper helper = (__xnDialogs_SinkHelper) m_aEventSinkHelpers[i];
                        if ((helper.m_TypeChangeDelegate != null) && helper.m_TypeChangeDelegate.Equals(handler))
                        {
                            m_aEventSinkHelpers.RemoveAt(i);
                            m_ConnectionPoint.Unadvise(helper.m_dwCookie);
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
        /// Same pattern as add_WMCommand, for DialogClose.
        /// </summary>
        public void add_DialogClose(__xnDialogs_DialogCloseEventHandler handler)
        {
            lock(this)
            {
                if (m_ConnectionPoint == null) { Init(); }
    
                __xnDialogs_SinkHelper helper = new __xnDialogs_SinkHelper();
                int iCookie = 0;
                m_ConnectionPoint.Advise(helper, out iCookie);
                helper.m_dwCookie = iCookie;
                helper.m_DialogCloseDelegate = handler;
                m_aEventSinkHelpers.Add(helper);
            }
        }
    
        /// <summary>
        /// Same pattern as remove_WMCommand, for DialogClose.
        /// </summary>
        public void remove_DialogClose(__xnDialogs_DialogCloseEventHandler handler)
        {
            lock (this)
            {
                if (m_aEventSinkHelpers != null)
                {
                    int numHelpers = m_aEventSinkHelpers.Count;
                    for (int i = 0; i < numHelpers; i++)
                    {
                        __xnDialogs_SinkHelper helper = (__xnDialogs_SinkHelper) m_aEventSinkHelpers[i];
                        if ((helper.m_DialogCloseDelegate != null) && helper.m_DialogCloseDelegate.Equals(handler))
                        {
                            m_aEventSinkHelpers.RemoveAt(i);
                            m_ConnectionPoint.Unadvise(helper.m_dwCookie);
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
        /// Called only under the lock and only when m_ConnectionPoint is null. The sink list is
        /// created together with the connection point, so the two are always null or set together.
        /// </summary>
        private void Init()
        {
            IConnectionPoint cp = null;
            Guid g = new Guid(new byte[] { 0x25, 0x6C, 0x1E, 0x90, 
                                           0x73, 0xD0, 0x75, 0x4D, 
                                           0x89, 0xB9, 0xF8, 0x63, 
                                           0xE2, 0xD1, 0xBC, 0xE1 } );
            // All event kinds share one connection point, and sinks of every kind sit in the same
            // list.
            m_ConnectionPointContainer.FindConnectionPoint(ref g, out cp);
    
            m_ConnectionPoint = (IConnectionPoint)cp;
            m_aEventSinkHelpers = new ArrayList();
        }
    
        /// <summary>
        /// The cast throws InvalidCastException if the object does not implement
        /// IConnectionPointContainer.
        /// </summary>
        public __xnDialogs_EventProvider(Object pObject)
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
