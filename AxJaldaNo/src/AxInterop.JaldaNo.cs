/*
 * Hosts a COM control in a Windows Forms AxHost so it can sit on a form, and passes each property
 * and method call on to the control's typed interface. AxHost creates the control from the class
 * id given to the constructor, then AttachInterfaces casts the live object to JaldaNo._uscHoliday
 * and stores it in ocx. Each wrapper member checks ocx first and throws
 * InvalidActiveXStateException while it is null. CreateSink registers an
 * AxuscHolidayEventMulticaster on the control's event interface through a connection point, and
 * DetachSink disconnects it with the saved cookie.
 */
namespace AxJaldaNo
{
    /// <summary>
    /// The class id here is the same string the constructor passes to AxHost, and it names the COM
    /// class to create.
    /// </summary>
    [System.ComponentModel.DesignTimeVisibleAttribute(true)]
    [System.Windows.Forms.AxHost.ClsidAttribute("{df241926-a19b-4cd0-9767-7723ca315512}")]
    public class AxuscHoliday : System.Windows.Forms.AxHost
    {
        
        /// <summary>
        /// Set only by AttachInterfaces; stays null until the control exists or if the cast fails.
        /// </summary>
        private JaldaNo._uscHoliday ocx;
        
        /// <summary>
        /// Built in CreateSink and handed to the connection point as the event sink.
        /// </summary>
        private AxuscHolidayEventMulticaster eventMulticaster;
        
        /// <summary>
        /// Returned when the sink is connected; DetachSink uses it to disconnect.
        /// </summary>
        private System.Windows.Forms.AxHost.ConnectionPointCookie cookie;

        public AxuscHoliday() : 
                base("df241926-a19b-4cd0-9767-7723ca315512")
        {
        }

        /// <summary>
        /// The DispId ties this property to the control's dispatch member. Hidden keeps the
        /// designer from writing its value into form code, so the value lives only in the running
        /// control.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1745027074)]
        [System.ComponentModel.DesignerSerializationVisibilityAttribute(System.ComponentModel.DesignerSerializationVisibility.Hidden)]
        public virtual bool bDynamicYearState
        {
            get
            {
                // The exception names the member and records that a get was attempted, so callers
                // can tell which access came too early.
                if ((this.ocx == null))
                {
                    throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("bDynamicYearState", System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertyGet);
                }
                return this.ocx.bDynamicYearState;
            }
            set
            {
                if ((this.ocx == null))
                {
                    throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("bDynamicYearState", System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertySet);
                }
                this.ocx.bDynamicYearState = value;
            }
        }

        [System.ComponentModel.DesignerSerializationVisibilityAttribute(System.ComponentModel.DesignerSerializationVisibility.Hidden)]
        [System.Runtime.InteropServices.DispIdAttribute(1745027072)]
        public virtual int lYear
        {
            get
            {
                if ((this.ocx == null))
                {
                    throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("lYear", System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertyGet);
                }
                return this.ocx.lYear;
            }
            set
            {
                if ((this.ocx == null))
                {
                    throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("lYear", System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertySet);
                }
                this.ocx.lYear = value;
            }
        }

        /// <summary>
        /// The date is passed by reference, so the control may write back into the caller's
        /// variable.
        /// </summary>
        public virtual int lWhichWeekday(ref System.DateTime dtDate)
        {
            if ((this.ocx == null))
            {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("lWhichWeekday", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            return this.ocx.lWhichWeekday(ref dtDate);
        }

        /// <summary>
        /// lYear is marked Optional for callers, but the wrapper still passes all four values to
        /// the control by reference.
        /// </summary>
        public virtual System.DateTime dtOrdinaleWeekdayOfMonth(ref int lOrdinale, ref JaldaNo.enumWeekday lWeekday, ref int lMonth, [System.Runtime.InteropServices.Optional] ref int lYear)
        {
            if ((this.ocx == null))
            {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("dtOrdinaleWeekdayOfMonth", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            return this.ocx.dtOrdinaleWeekdayOfMonth(ref lOrdinale, ref lWeekday, ref lMonth, ref lYear);
        }

        public virtual string sIsHoliday(ref System.DateTime dtDate)
        {
            if ((this.ocx == null))
            {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("sIsHoliday", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            return this.ocx.sIsHoliday(ref dtDate);
        }

        public virtual bool bIsHoliday(ref System.DateTime dtDate)
        {
            if ((this.ocx == null))
            {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("bIsHoliday", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            return this.ocx.bIsHoliday(ref dtDate);
        }

        /// <summary>
        /// Both holiday selectors are optional and go unchanged to the control. Which one it reads
        /// is decided inside the control.
        /// </summary>
        public virtual System.DateTime dtHoliday([System.Runtime.InteropServices.Optional] ref JaldaNo.enumGermanLegalHolidays enumIndexGE, [System.Runtime.InteropServices.Optional] ref JaldaNo.enumUSLegalHolidays enumIndexUS)
        {
            if ((this.ocx == null))
            {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("dtHoliday", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            return this.ocx.dtHoliday(ref enumIndexGE, ref enumIndexUS);
        }

        /// <summary>
        /// lState is exposed as a get/set pair of methods rather than a property. The getter
        /// returns int, while set_lState takes an enumState value.
        /// </summary>
        public virtual int get_lState()
        {
            if ((this.ocx == null))
            {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("get_lState", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            return this.ocx.get_lState();
        }

        public virtual void set_lState(JaldaNo.enumState lState)
        {
            if ((this.ocx == null))
            {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("set_lState", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            this.ocx.set_lState(lState);
        }

        /// <summary>
        /// AxHost calls this after the interfaces are attached. An exception from building the sink
        /// or connecting it is caught and ignored, which leaves cookie without a connection.
        /// </summary>
        protected override void CreateSink()
        {
            try 
            {
                eventMulticaster = new AxuscHolidayEventMulticaster(this);
                cookie = new System.Windows.Forms.AxHost.ConnectionPointCookie(this.ocx, eventMulticaster, typeof(JaldaNo.__uscHoliday));
            }
            catch
            {
            }
        }

        protected override void DetachSink()
        {
            try
            {
                // If no connection was made, the exception from this call is caught and ignored,
                // so detaching never throws.
                cookie.Disconnect();
            }
            catch
            {
            }
        }

        /// <summary>
        /// If GetOcx returns an object that does not implement _uscHoliday, the cast fails silently
        /// and ocx stays null, so later calls throw InvalidActiveXStateException.
        /// </summary>
        protected override void AttachInterfaces()
        {
            try 
            {
                this.ocx = ((JaldaNo._uscHoliday)(this.GetOcx()));
            }
            catch
            {
            }
        }
    }
    
    /// <summary>
    /// Implements the control's event interface so that it can be registered through the connection
    /// point, and keeps the owning host in parent.
    /// </summary>
    public class AxuscHolidayEventMulticaster : JaldaNo.__uscHoliday
    {
        
        private AxuscHoliday parent;

        public AxuscHolidayEventMulticaster(AxuscHoliday parent)
        {
            this.parent = parent;
        }
    }
}
