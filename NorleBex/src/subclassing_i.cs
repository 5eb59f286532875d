/*
 * Declares the COM interop types for a control object that is reached through the Subclassing
 * interface. The object exposes four dispatch methods and raises a Message event that carries Msg,
 * wp, lp and hwnd integers. Method calls on SubclassingClass have no managed body, and the runtime
 * forwards them to the COM object. Event subscriptions go through __Subclassing_EventProvider. On
 * the first subscription it finds the object's connection point for __Subclassing, and then
 * attaches one __Subclassing_SinkHelper per handler. The provider's connection point and sink list
 * are shared state, guarded by locking the provider and dropped when the last handler is removed.
 */
namespace NorleBex
{
    using System;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;
    using System.Runtime.InteropServices.ComTypes;
    using System.Collections;

    
    /// <summary>
    /// The CoClass attribute lets callers write new Subclassing() and get a SubclassingClass, so
    /// one interface covers both the methods and the event.
    /// </summary>
    [CoClassAttribute(typeof(SubclassingClass))]
    [GuidAttribute("CFBDD8A6-F9E0-4D6D-A7DD-6C649B9B4BCC")]
    public interface Subclassing : _Subclassing, __Subclassing_Event {
    }
    
    
    /// <summary>
    /// These DispIds are repeated on SubclassingClass's members, so both declarations address the
    /// same COM dispatch members.
    /// </summary>
    [ComImport]
    [TypeLibType(TypeLibTypeFlags.FDual | TypeLibTypeFlags.FHidden | TypeLibTypeFlags.FNonExtensible | TypeLibTypeFlags.FDispatchable)]
    [GuidAttribute("CFBDD8A6-F9E0-4D6D-A7DD-6C649B9B4BCC")]
    public interface _Subclassing {
        [DispId(1610809345)]
        short iHiWordToInteger([In] int lData);
        [DispId(1610809346)]
        short iLoWordToInteger([In] int lData);
        [DispId(1610809347)]
        void EndSubClassing();
        [DispId(1610809348)]
        void NewSetControlHandle([In, Out] ref int hwThis);
    }

    /// <summary>
    /// ComSourceInterfaces names the outgoing __Subclassing interface in a null-terminated list,
    /// which links this class to the Message event.
    /// </summary>
    [ComImport]
    [ClassInterface(ClassInterfaceType.None)]
    [TypeLibType(TypeLibTypeFlags.FLicensed | TypeLibTypeFlags.FControl)]
    [ComSourceInterfaces("NorleBex.__Subclassing\0\0")]
    [Guid("1D24F8E5-B5BE-4AC1-B5F0-0EBF4C40131A")]
    public class SubclassingClass : Subclassing, _Subclassing, __Subclassing_Event
    {
        /// <summary>
        /// An extern InternalCall member has no managed body, so the runtime sends each call to the
        /// underlying COM object.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(1610809345)]
        public virtual extern short iHiWordToInteger([In] int lData);
        
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(1610809346)]
        public virtual extern short iLoWordToInteger([In] int lData);
        
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(1610809347)]
        public virtual extern void EndSubClassing();
        
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(1610809348)]
        public virtual extern void NewSetControlHandle([In] [Out] ref int hwThis);

        /// <summary>
        /// The runtime implements these accessors by handing the handler to the event provider
        /// named on __Subclassing_Event.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void add_Message(__Subclassing_MessageEventHandler handler);

        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void remove_Message(__Subclassing_MessageEventHandler handler);
    }

    /// <summary>
    /// This is the outgoing interface the COM object calls back through. It is IDispatch-only, so
    /// the callback is matched by DispId 1 rather than by vtable slot.
    /// </summary>
    [ComImport]
    [TypeLibType(TypeLibTypeFlags.FHidden | TypeLibTypeFlags.FNonExtensible | TypeLibTypeFlags.FDispatchable)]
    [Guid("3EA1588C-747B-48A2-849E-0EC1E9FBAAF6")]
    [InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
    public interface __Subclassing {
        
        [DispId(1)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        [PreserveSig]
        void Message([In] int Msg, [In] int wp, [In] int lp, [In] int hwnd);
    }

    /// <summary>
    /// The delegate has the same parameters as __Subclassing.Message, so a sink can forward a
    /// callback unchanged.
    /// </summary>
    [ComVisibleAttribute(false)]
    public delegate void __Subclassing_MessageEventHandler([In] int Msg, [In] int wp, [In] int lp, [In] int hwnd);

    [ComEventInterface(typeof(__Subclassing), typeof(__Subclassing_EventProvider))]
    public interface __Subclassing_Event {
        void add_Message(__Subclassing_MessageEventHandler handler);
        void remove_Message(__Subclassing_MessageEventHandler handler);
    }
    
    /// <summary>
    /// There is one sink per subscribed handler, and the COM object calls Message on it directly.
    /// </summary>
    [ClassInterface(ClassInterfaceType.None)]
    internal sealed class __Subclassing_SinkHelper : __Subclassing {
        
        public __Subclassing_MessageEventHandler m_MessageDelegate;
        
        /// <summary>
        /// Holds the cookie that Advise writes through its out parameter, and stays zero until
        /// then.
        /// </summary>
        public int m_dwCookie;
        
        public void Message([In] int Msg, [In] int wp, [In] int lp, [In] int hwnd) {
            // The delegate is assigned only after Advise returns, so a callback that arrives in
            // between finds null and is dropped.
            if ((this.m_MessageDelegate != null)) {
                this.m_MessageDelegate(Msg, wp, lp, hwnd);
            }
        }

        internal __Subclassing_SinkHelper() {
            this.m_dwCookie = 0;
            this.m_MessageDelegate = null;
        }
    }
    
    internal sealed partial class __Subclassing_EventProvider : __Subclassing_Event, IDisposable {
        
        private UCOMIConnectionPointContainer m_ConnectionPointContainer;
        
        private ArrayList m_aEventSinkHelpers;
        
        private UCOMIConnectionPoint m_ConnectionPoint;

        private void Init() {
            // The outgoing interface ID is the GUID declared on __Subclassing.
            Guid iid = typeof(__Subclassing).GUID;
            this.m_ConnectionPointContainer.FindConnectionPoint(ref iid, out this.m_ConnectionPoint);
            this.m_aEventSinkHelpers = new ArrayList();
        }
        
        public void add_Message(__Subclassing_MessageEventHandler handler) {
            System.Threading.Monitor.Enter(this);
            try {
                // Init runs on the first subscription. It runs again after remove_Message has
                // cleared the connection point once the last handler is gone.
                if (m_ConnectionPoint == null) {
                    this.Init();
                }
                __Subclassing_SinkHelper helper = new __Subclassing_SinkHelper();
                // Each handler gets its own sink and its own Advise cookie, so adding the same
                // handler twice registers two sinks and raises the event twice. The cookie is kept
                // on the sink because Unadvise needs exactly this value to detach it.
                this.m_ConnectionPoint.Advise(helper, out helper.m_dwCookie);
                helper.m_MessageDelegate = handler;
                this.m_aEventSinkHelpers.Add(helper);
            }
            finally {
                System.Threading.Monitor.Exit(this);
            }
        }
        
        public void remove_Message(__Subclassing_MessageEventHandler handler) {
            System.Threading.Monitor.Enter(this);
            try {
                if ((this.m_aEventSinkHelpers == null)) {
                    return;
                }
                // count is read once before the loop. That holds up because the loop stops right
                // after its one RemoveAt.
                int count = m_aEventSinkHelpers.Count;
                for (int i = 0; (i < count); i = (i + 1)) {
                    __Subclassing_SinkHelper helper = ((__Subclassing_SinkHelper)(this.m_aEventSinkHelpers[i]));
                    // Only the first sink whose delegate equals handler is removed, so a handler
                    // added twice needs two removals. A handler that was never added changes
                    // nothing.
                    if (((helper.m_MessageDelegate != null)
                                && helper.m_MessageDelegate.Equals(handler))) {
                        this.m_aEventSinkHelpers.RemoveAt(i);
                        this.m_ConnectionPoint.Unadvise(helper.m_dwCookie);
                        // count is the size before removal, so 1 means the list is now empty. With
                        // two sinks, count is 2 and the connection point stays. Clearing it makes
                        // the next add_Message call Init again.
                        if ((count == 1)) {
                            this.m_ConnectionPoint = null;
                            this.m_aEventSinkHelpers = null;
                        }
                        break;
                    }
                }
            }
            finally {
                System.Threading.Monitor.Exit(this);
            }
        }
        
        /// <summary>
        /// The runtime passes the COM object here. The cast throws InvalidCastException if the
        /// object has no connection point container.
        /// </summary>
        public __Subclassing_EventProvider(object container) {
            this.m_ConnectionPointContainer = ((UCOMIConnectionPointContainer)(container));
        }
        
        public void Dispose() {
            this.Finalize();
            GC.SuppressFinalize(this);
        }
    }
}
