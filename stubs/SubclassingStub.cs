// Stand-in for the Subclassing component (the ActiveX control behind SubclassingClass), which
// cannot run here: there is no COM on this machine. It subclasses a window of this machine's
// Windows Forms and, as the runtime does for a COM object, carries Message through the project's
// own event provider and sink helper.
using System;
using System.Collections.Generic;
using System.Reflection;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using NorleBex;

namespace Stubs
{
    public class SubclassingStub : NativeWindow, Subclassing, UCOMIConnectionPointContainer, UCOMIConnectionPoint, IDisposable
    {
        private readonly Dictionary<int, __Subclassing> sinks = new Dictionary<int, __Subclassing>();

        private int lastCookie;

        private __Subclassing_Event provider;

        public short iHiWordToInteger(int lData)
        {
            return unchecked((short)(lData >> 16));
        }

        public short iLoWordToInteger(int lData)
        {
            return unchecked((short)lData);
        }

        public void NewSetControlHandle(ref int hwThis)
        {
            this.EndSubClassing();
            this.AssignHandle(new IntPtr(hwThis));
        }

        public void EndSubClassing()
        {
            if (this.Handle != IntPtr.Zero)
            {
                this.ReleaseHandle();
            }
        }

        /// <summary>
        /// Raises Message on every advised sink, then passes the message on.
        /// </summary>
        protected override void WndProc(ref Message m)
        {
            foreach (__Subclassing sink in new List<__Subclassing>(this.sinks.Values))
            {
                sink.Message(m.Msg, unchecked((int)m.WParam.ToInt64()), unchecked((int)m.LParam.ToInt64()), unchecked((int)m.HWnd.ToInt64()));
            }
            base.WndProc(ref m);
        }

        public void FindConnectionPoint(ref Guid riid, out UCOMIConnectionPoint ppCP)
        {
            ppCP = (riid == typeof(__Subclassing).GUID) ? this : null;
        }

        public void EnumConnectionPoints(out UCOMIEnumConnectionPoints ppEnum)
        {
            throw new NotImplementedException();
        }

        public void GetConnectionInterface(out Guid pIID)
        {
            pIID = typeof(__Subclassing).GUID;
        }

        public void GetConnectionPointContainer(out UCOMIConnectionPointContainer ppCPC)
        {
            ppCPC = this;
        }

        public void Advise(object pUnkSink, out int pdwCookie)
        {
            pdwCookie = ++this.lastCookie;
            this.sinks.Add(pdwCookie, (__Subclassing)pUnkSink);
        }

        public void Unadvise(int dwCookie)
        {
            this.sinks.Remove(dwCookie);
        }

        public void EnumConnections(out UCOMIEnumConnections ppEnum)
        {
            throw new NotImplementedException();
        }

        /// <summary>
        /// Created on first use from the ComEventInterface of __Subclassing_Event, with this
        /// object as its connection point container.
        /// </summary>
        private __Subclassing_Event Provider
        {
            get
            {
                if (this.provider == null)
                {
                    Type type = ((ComEventInterfaceAttribute)Attribute.GetCustomAttribute(typeof(__Subclassing_Event), typeof(ComEventInterfaceAttribute))).EventProvider;
                    this.provider = (__Subclassing_Event)Activator.CreateInstance(type, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic, null, new object[] { this }, null);
                }
                return this.provider;
            }
        }

        public void add_Message(__Subclassing_MessageEventHandler handler)
        {
            this.Provider.add_Message(handler);
        }

        public void remove_Message(__Subclassing_MessageEventHandler handler)
        {
            this.Provider.remove_Message(handler);
        }

        /// <summary>
        /// What releasing the COM object does: disposes the event provider.
        /// </summary>
        public void Dispose()
        {
            if (this.provider != null)
            {
                ((IDisposable)this.provider).Dispose();
                this.provider = null;
            }
        }
    }
}
