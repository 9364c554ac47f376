// Stand-in, not part of the library: no COM library exists on this machine, so this class plays
// the COM library's dialog and timer objects, and the runtime's binding of an event interface to
// its provider. It is made with the IID of the source interface that the object raises.
using System;
using System.Collections.Generic;
using System.Reflection;
using System.Runtime.InteropServices;
using System.Runtime.InteropServices.ComTypes;

namespace WelraVan.Stubs
{
    public sealed class ComObjectStandIn : IConnectionPointContainer
    {
        const int S_OK = 0;
        const int E_NOTIMPL = unchecked((int)0x80004001);
        const int E_NOINTERFACE = unchecked((int)0x80004002);
        const int CONNECT_E_NOCONNECTION = unchecked((int)0x80040200);
        static readonly Guid IID_IUnknown = new Guid("00000000-0000-0000-C000-000000000046");

        [UnmanagedFunctionPointer(CallingConvention.StdCall)]
        delegate int QueryInterfaceFn(IntPtr self, ref Guid iid, out IntPtr ppv);
        [UnmanagedFunctionPointer(CallingConvention.StdCall)]
        delegate int RefCountFn(IntPtr self);
        [UnmanagedFunctionPointer(CallingConvention.StdCall)]
        delegate int NotImplementedFn(IntPtr self, IntPtr p);
        [UnmanagedFunctionPointer(CallingConvention.StdCall)]
        delegate int AdviseFn(IntPtr self, IntPtr sink, out int cookie);
        [UnmanagedFunctionPointer(CallingConvention.StdCall)]
        delegate int UnadviseFn(IntPtr self, int cookie);

        readonly Guid m_SourceIid;
        readonly IntPtr m_ConnectionPoint;
        // Kept referenced, since the native vtable points at them.
        readonly Delegate[] m_Slots;
        readonly SortedDictionary<int, IntPtr> m_Sinks = new SortedDictionary<int, IntPtr>();
        int m_NextCookie;

        public ComObjectStandIn(Guid sourceIid)
        {
            m_SourceIid = sourceIid;
            NotImplementedFn notImplemented = (self, p) => E_NOTIMPL;
            // COM's order: IUnknown, then IConnectionPoint.
            m_Slots = new Delegate[]
            {
                new QueryInterfaceFn(QueryInterface), new RefCountFn(AddRef), new RefCountFn(Release),
                notImplemented, notImplemented, new AdviseFn(Advise), new UnadviseFn(Unadvise), notImplemented,
            };
            IntPtr vtable = Marshal.AllocHGlobal(IntPtr.Size * m_Slots.Length);
            for (int i = 0; i < m_Slots.Length; i++)
            {
                Marshal.WriteIntPtr(vtable, i * IntPtr.Size, Marshal.GetFunctionPointerForDelegate(m_Slots[i]));
            }
            m_ConnectionPoint = Marshal.AllocHGlobal(IntPtr.Size);
            Marshal.WriteIntPtr(m_ConnectionPoint, vtable);
        }

        /// <summary>Sinks advised now.</summary>
        public int Connections { get { return m_Sinks.Count; } }

        /// <summary>The connection point's native reference count.</summary>
        public int References { get; private set; }

        public void FindConnectionPoint(ref Guid riid, out IConnectionPoint ppCP)
        {
            if (riid != m_SourceIid) { throw new COMException("No such connection point", CONNECT_E_NOCONNECTION); }
            ppCP = (IConnectionPoint)Marshal.GetObjectForIUnknown(m_ConnectionPoint);
        }

        public void EnumConnectionPoints(out IEnumConnectionPoints ppEnum)
        {
            throw new NotImplementedException();
        }

        /// <summary>
        /// The object firing an event, as IDispatch::Invoke would: each sink, in cookie order, gets
        /// the call by DispId. By-ref arguments come back in args.
        /// </summary>
        public void Raise(int dispId, object[] args)
        {
            foreach (IntPtr sink in new List<IntPtr>(m_Sinks.Values))
            {
                object target = Marshal.GetObjectForIUnknown(sink);
                foreach (Type type in target.GetType().GetInterfaces())
                {
                    if (type.GUID != m_SourceIid) { continue; }
                    foreach (MethodInfo method in type.GetMethods())
                    {
                        DispIdAttribute id = (DispIdAttribute)Attribute.GetCustomAttribute(method, typeof(DispIdAttribute));
                        if (id != null && id.Value == dispId) { method.Invoke(target, args); }
                    }
                }
            }
        }

        /// <summary>
        /// What the runtime does when a COM object is cast to an event interface: creates the
        /// provider that the interface's ComEventInterfaceAttribute names, with this object.
        /// </summary>
        public T Events<T>()
        {
            ComEventInterfaceAttribute binding = (ComEventInterfaceAttribute)Attribute.GetCustomAttribute(typeof(T), typeof(ComEventInterfaceAttribute));
            return (T)Activator.CreateInstance(binding.EventProvider, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic, null, new object[] { this }, null);
        }

        int QueryInterface(IntPtr self, ref Guid iid, out IntPtr ppv)
        {
            if (iid != IID_IUnknown && iid != typeof(IConnectionPoint).GUID)
            {
                ppv = IntPtr.Zero;
                return E_NOINTERFACE;
            }
            ppv = self;
            AddRef(self);
            return S_OK;
        }

        int AddRef(IntPtr self)
        {
            return ++References;
        }

        int Release(IntPtr self)
        {
            return --References;
        }

        int Advise(IntPtr self, IntPtr sink, out int cookie)
        {
            Marshal.AddRef(sink);
            cookie = ++m_NextCookie;
            m_Sinks.Add(cookie, sink);
            return S_OK;
        }

        int Unadvise(IntPtr self, int cookie)
        {
            IntPtr sink;
            if (!m_Sinks.TryGetValue(cookie, out sink)) { return CONNECT_E_NOCONNECTION; }
            m_Sinks.Remove(cookie);
            Marshal.Release(sink);
            return S_OK;
        }
    }
}
