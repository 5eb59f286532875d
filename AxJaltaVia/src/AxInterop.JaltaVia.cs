/*
 * Hosts an ActiveX component, identified by a fixed class id, as a Windows Forms control and
 * exposes its dispatch members as .NET properties and methods. AxHost creates the component,
 * AttachInterfaces casts it into the ocx field, and CreateSink connects an
 * AxJaltaViaEventMulticaster to the component through a connection point cookie, which DetachSink
 * later disconnects. Every property and method first checks ocx and then forwards the call to it.
 * CreateSink builds the cookie from ocx, so it depends on AttachInterfaces having already run.
 */
namespace AxJaltaVia
{
    /// <summary>
    /// The Clsid attribute ties this class to the component's COM class id, and the base
    /// constructor is given the same id without braces. DesignTimeVisible keeps the control
    /// available to the forms designer.
    /// </summary>
    [System.ComponentModel.DesignTimeVisibleAttribute(true)]
    [System.Windows.Forms.AxHost.ClsidAttribute("{56599aab-c4bf-46b9-98a5-3a9df7c60afc}")]
    public class AxJaltaVia : System.Windows.Forms.AxHost
    {
        /// <summary>
        /// Assigned only in AttachInterfaces, so it is null until then or when the cast there
        /// fails; every member below tests it before use.
        /// </summary>
        private JaltaVia._JaltaVia ocx;
        
        /// <summary>
        /// Created in CreateSink and passed to the cookie as the object that receives the
        /// component's events.
        /// </summary>
        private AxJaltaViaEventMulticaster eventMulticaster;
        
        /// <summary>
        /// Stays null if CreateSink failed; DetachSink calls Disconnect on it inside a try, so a
        /// null cookie raises an exception that is swallowed there.
        /// </summary>
        private System.Windows.Forms.AxHost.ConnectionPointCookie cookie;
        
        /// <summary>
        /// AxHost uses the class id string to create the underlying COM object.
        /// </summary>
        public AxJaltaVia() : 
                base("56599aab-c4bf-46b9-98a5-3a9df7c60afc")
        {
        }
        
        /// <summary>
        /// Hidden serialization keeps the designer from writing this value into form setup code, so
        /// a value set in the designer is not persisted this way. The DispId must match the
        /// component's dispatch id for the property.
        /// </summary>
        [System.ComponentModel.DesignerSerializationVisibilityAttribute(System.ComponentModel.DesignerSerializationVisibility.Hidden)]
        [System.Runtime.InteropServices.DispIdAttribute(0x68030007)]
        public virtual int lCondition
        {
            get
            {
                // The InvalidActiveXStateException names the member and the access kind, so the
                // message shows whether a get or a set failed.
                if ((this.ocx == null))
                {
                    throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("lCondition", System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertyGet);
                }
                return this.ocx.lCondition;
            }
            set
            {
                if ((this.ocx == null))
                {
                    throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("lCondition", System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertySet);
                }
                // The value goes to the component unchanged; no range check happens on this side.
                this.ocx.lCondition = value;
            }
        }
        
        [System.ComponentModel.DesignerSerializationVisibilityAttribute(System.ComponentModel.DesignerSerializationVisibility.Hidden)]
        [System.Runtime.InteropServices.DispIdAttribute(0x68030006)]
        public virtual bool bShowOnceAtRuntime
        {
            get
            {
                if ((this.ocx == null))
                {
                    throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("bShowOnceAtRuntime", System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertyGet);
                }
                return this.ocx.bShowOnceAtRuntime;
            }
            set
            {
                if ((this.ocx == null))
                {
                    throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("bShowOnceAtRuntime", System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertySet);
                }
                this.ocx.bShowOnceAtRuntime = value;
            }
        }
        
        [System.ComponentModel.DesignerSerializationVisibilityAttribute(System.ComponentModel.DesignerSerializationVisibility.Hidden)]
        [System.Runtime.InteropServices.DispIdAttribute(0x68030005)]
        public virtual string sLicenseText
        {
            get
            {
                if ((this.ocx == null))
                {
                    throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("sLicenseText", System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertyGet);
                }
                return this.ocx.sLicenseText;
            }
            set
            {
                if ((this.ocx == null))
                {
                    throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("sLicenseText", System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertySet);
                }
                this.ocx.sLicenseText = value;
            }
        }
        
        [System.Runtime.InteropServices.DispIdAttribute(0x68030004)]
        [System.ComponentModel.DesignerSerializationVisibilityAttribute(System.ComponentModel.DesignerSerializationVisibility.Hidden)]
        public virtual string sURL
        {
            get
            {
                if ((this.ocx == null))
                {
                    throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("sURL", System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertyGet);
                }
                return this.ocx.sURL;
            }
            set
            {
                if ((this.ocx == null))
                {
                    throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("sURL", System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertySet);
                }
                this.ocx.sURL = value;
            }
        }
        
        [System.Runtime.InteropServices.DispIdAttribute(0x68030003)]
        [System.ComponentModel.DesignerSerializationVisibilityAttribute(System.ComponentModel.DesignerSerializationVisibility.Hidden)]
        [System.Runtime.InteropServices.ComAliasNameAttribute("stdole.StdPicture")]
        public virtual System.Drawing.Image picoMessage
        {
            get
            {
                if ((this.ocx == null))
                {
                    throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("picoMessage", System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertyGet);
                }
                // AxHost converts the component's IPicture into an Image, so callers never handle
                // the COM picture object.
                return System.Windows.Forms.AxHost.GetPictureFromIPicture(this.ocx.picoMessage);
            }
            set
            {
                if ((this.ocx == null))
                {
                    throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("picoMessage", System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertySet);
                }
                // The reverse conversion produces an IPicture object, which is cast to
                // stdole.StdPicture because the component's property is typed that way.
                this.ocx.picoMessage = ((stdole.StdPicture)(System.Windows.Forms.AxHost.GetIPictureFromPicture(value)));
            }
        }
        
        [System.Runtime.InteropServices.DispIdAttribute(0x68030002)]
        [System.ComponentModel.DesignerSerializationVisibilityAttribute(System.ComponentModel.DesignerSerializationVisibility.Hidden)]
        public virtual int lInterval
        {
            get
            {
                if ((this.ocx == null))
                {
                    throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("lInterval", System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertyGet);
                }
                return this.ocx.lInterval;
            }
            set
            {
                if ((this.ocx == null))
                {
                    throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("lInterval", System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertySet);
                }
                this.ocx.lInterval = value;
            }
        }
        
        [System.Runtime.InteropServices.DispIdAttribute(0x68030001)]
        [System.ComponentModel.DesignerSerializationVisibilityAttribute(System.ComponentModel.DesignerSerializationVisibility.Hidden)]
        public virtual string sProgram
        {
            get
            {
                if ((this.ocx == null))
                {
                    throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("sProgram", System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertyGet);
                }
                return this.ocx.sProgram;
            }
            set
            {
                if ((this.ocx == null))
                {
                    throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("sProgram", System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertySet);
                }
                this.ocx.sProgram = value;
            }
        }
        
        [System.Runtime.InteropServices.DispIdAttribute(0x68030000)]
        [System.ComponentModel.DesignerSerializationVisibilityAttribute(System.ComponentModel.DesignerSerializationVisibility.Hidden)]
        public virtual int lOneTimeOf
        {
            get
            {
                if ((this.ocx == null))
                {
                    throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("lOneTimeOf", System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertyGet);
                }
                return this.ocx.lOneTimeOf;
            }
            set
            {
                if ((this.ocx == null))
                {
                    throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("lOneTimeOf", System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertySet);
                }
                this.ocx.lOneTimeOf = value;
            }
        }
        
        /// <summary>
        /// Methods use the MethodInvoke kind in the exception instead of PropertyGet or
        /// PropertySet; the bool result is returned from the component unchanged.
        /// </summary>
        public virtual bool bGetLicenseStatus()
        {
            if ((this.ocx == null))
            {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("bGetLicenseStatus", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            return this.ocx.bGetLicenseStatus();
        }
        
        /// <summary>
        /// Takes no arguments and returns the component's bool result directly.
        /// </summary>
        public virtual bool bGetThisLicAvailable()
        {
            if ((this.ocx == null))
            {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("bGetThisLicAvailable", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            return this.ocx.bGetThisLicAvailable();
        }

        /// <summary>
        /// AxHost calls this to hook up events; it reads ocx, so a null ocx makes the cookie
        /// constructor fail.
        /// </summary>
        protected override void CreateSink()
        {
            try
            {
                this.eventMulticaster = new AxJaltaViaEventMulticaster(this);
                // The multicaster must exist before the cookie is made, because the cookie
                // registers that object with the component as its receiver for the __JaltaVia
                // event interface. If this throws, cookie stays null.
                this.cookie = new System.Windows.Forms.AxHost.ConnectionPointCookie(this.ocx, this.eventMulticaster, typeof(JaltaVia.__JaltaVia));
            }
            catch (System.Exception )
            {
            }
        }

        /// <summary>
        /// Releases the event connection made in CreateSink.
        /// </summary>
        protected override void DetachSink()
        {
            try
            {
                // Detaching the connection point lets the component stop calling the multicaster.
                this.cookie.Disconnect();
            }
            catch (System.Exception )
            {
            }
        }
        
        /// <summary>
        /// AxHost calls this once the component exists, to store the typed interface that every
        /// member uses.
        /// </summary>
        protected override void AttachInterfaces()
        {
            try
            {
                // If the component does not support _JaltaVia, the cast fails and ocx stays null.
                // Every later member call then throws InvalidActiveXStateException instead of
                // reaching the component.
                this.ocx = ((JaltaVia._JaltaVia)(this.GetOcx()));
            }
            catch (System.Exception )
            {
            }
        }
    }

    /// <summary>
    /// Implements the component's event interface so it can be registered as the sink through the
    /// cookie; it holds only a reference to the owning control.
    /// </summary>
    public class AxJaltaViaEventMulticaster : JaltaVia.__JaltaVia
    {
        private AxJaltaVia parent;
        
        public AxJaltaViaEventMulticaster(AxJaltaVia parent)
        {
            // Keeps the owning control so events received from the component can be routed back to
            // it.
            this.parent = parent;
        }
    }
}
