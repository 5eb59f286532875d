/*
 * Declares the COM interop surface of a holiday component: enums for holidays, weekdays and
 * countries, the dual interface _uscHoliday with its DispIds, and the coclass uscHolidayClass,
 * whose extern members forward to the registered COM object. Because of the CoClass attribute,
 * writing new uscHoliday() creates uscHolidayClass. Events go through the empty source
 * dispinterface __uscHoliday, a sink helper that holds a connection cookie, and an event provider
 * that finds a connection point on the object's connection point container.
 */
using System;
using System.Collections;
using System.Runtime.InteropServices;
using System.Runtime.InteropServices.ComTypes;
namespace JaldaNo
{
    #pragma warning disable 108


    /// <summary>
    /// Values run from 1 to 11 with no gaps. An enumUSLegalHolidays value is passed as the second
    /// index of dtHoliday.
    /// </summary>
    [Guid("A73E63A7-35BA-43CB-8A3A-7FB26DD4F5E3")]
    public enum enumUSLegalHolidays
    {
        US_NewYearsDay = 1,
        US_BirthdayLutherKing = 2,
        US_InaugurationDay = 3,
        US_WashingtonsBirthday = 4,
        US_MemorialDay = 5,
        US_IndependenceDay = 6,
        US_LaborDay = 7,
        US_ColumbusDay = 8,
        US_VeteransDay = 9,
        US_ThanksgivingDay = 10,
        US_ChristmasDay = 11,
    }

    /// <summary>
    /// Values run from 1 to 11 with no gaps. An enumGermanLegalHolidays value is passed as the
    /// first index of dtHoliday.
    /// </summary>
    [Guid("B381C09B-70A6-40AD-B497-AC3C2CD18B45")]
    public enum enumGermanLegalHolidays
    {
        GE_NewYearsDay = 1,
        GE_GoodFriday = 2,
        GE_EASTER = 3,
        GE_EasterMonday = 4,
        GE_LaborDay = 5,
        GE_AscensionOfChrist = 6,
        GE_Whitsunday = 7,
        GE_Whitmonday = 8,
        GE_DayOfTheGermanUnification = 9,
        GE_ChristmasDay = 10,
        GE_BoxingDay = 11,
    }

    /// <summary>
    /// Dual interface, so its members can be called through the vtable or by DispId. Callers reach
    /// it through uscHoliday rather than by this hidden name.
    /// </summary>
    [ComImport()]
    [TypeLibType(TypeLibTypeFlags.FHidden | TypeLibTypeFlags.FDual | TypeLibTypeFlags.FNonExtensible | TypeLibTypeFlags.FDispatchable)]
    [Guid("D6136414-3317-4577-99EA-6416D6B43AF7")]
    public interface _uscHoliday
    {
        /// <summary>
        /// Declared first so that every member after it keeps its slot in the interface's method
        /// order. Moving or removing it would shift those slots.
        /// </summary>
        void _VtblGap7_482();

        [DispId(1745027072)]
        int lYear { get; set; }

        /// <summary>
        /// set_lState and get_lState share one DispId, so late-bound callers see them as the two
        /// sides of one member.
        /// </summary>
        [DispId(1745027073)]
        void set_lState([In] enumState lState);

        [DispId(1745027073)]
        int get_lState();

        [DispId(1745027074)]
        bool bDynamicYearState { get; set; }

        /// <summary>
        /// Each optional index defaults to -1, a value outside every member of its enum. Both are
        /// passed by reference, so the callee may write back to them.
        /// </summary>
        [DispId(1610809347)]
        DateTime dtHoliday([In, Out, Optional, DefaultParameterValue((enumGermanLegalHolidays) (-1))] ref enumGermanLegalHolidays enumIndexGE, [In, Out, Optional, DefaultParameterValue((enumUSLegalHolidays) (-1))] ref enumUSLegalHolidays enumIndexUS);

        /// <summary>
        /// DateTime is marshaled as an OLE date and passed both in and out.
        /// </summary>
        [DispId(1610809348)]
        bool bIsHoliday([In, Out] ref DateTime dtDate);

        /// <summary>
        /// The result comes back as a BSTR and is turned into a managed string.
        /// </summary>
        [DispId(1610809349)]
        [return: MarshalAs(UnmanagedType.BStr)]
        string sIsHoliday([In, Out] ref DateTime dtDate);

        /// <summary>
        /// The year defaults to -1 when the caller leaves it out. Every argument is by reference
        /// and may be changed by the call.
        /// </summary>
        [DispId(1610809351)]
        DateTime dtOrdinaleWeekdayOfMonth([In, Out] ref int lOrdinale, [In, Out] ref enumWeekday lWeekday, [In, Out] ref int lMonth, [In, Out, Optional, DefaultParameterValue(-1)] ref int lYear);

        [DispId(1610809352)]
        int lWhichWeekday([In, Out] ref DateTime dtDate);
    }

    [Guid("20EC4E39-4E0D-42CC-8EBA-95741D3144DF")]
    public enum enumWeekday
    {
        MONDAY = 1,
        TUESDAY = 2,
        WEDNESDAY = 3,
        THURSDAY = 4,
        FRIDAY = 5,
        SATURDAY = 6,
        SUNDAY = 7,
    }

    /// <summary>
    /// Shares the GUID of _uscHoliday and adds the event interface. CoClass maps new on this
    /// interface to uscHolidayClass.
    /// </summary>
    [ComImport()]
    [CoClass(typeof(uscHolidayClass))]
    [Guid("D6136414-3317-4577-99EA-6416D6B43AF7")]
    public interface uscHoliday : _uscHoliday, __uscHoliday_Event
    {
    }

    /// <summary>
    /// Has no class interface of its own, so every call goes through the listed interfaces.
    /// FLicensed marks the class as one that needs a license to be created, and the
    /// double-null-terminated string names __uscHoliday as its event source.
    /// </summary>
    [ComImport()]
    [ClassInterface(ClassInterfaceType.None)]
    [TypeLibType(TypeLibTypeFlags.FLicensed | TypeLibTypeFlags.FControl)]
    [Guid("DF241926-A19B-4CD0-9767-7723CA315512")]
    [ComSourceInterfaces("JaldaNo.__uscHoliday\0\0")]
    public class uscHolidayClass : _uscHoliday, uscHoliday, __uscHoliday_Event
    {
        public virtual extern void _VtblGap7_482();

        [DispId(1745027072)]
        public virtual extern int lYear { get; set; }

        [DispId(1745027073)]
        public virtual extern void set_lState([In] enumState lState);

        [DispId(1745027073)]
        public virtual extern int get_lState();

        [DispId(1745027074)]
        public virtual extern bool bDynamicYearState { get; set; }

        [DispId(1610809347)]
        public virtual extern DateTime dtHoliday([In, Out, Optional, DefaultParameterValue((enumGermanLegalHolidays)(-1))] ref enumGermanLegalHolidays enumIndexGE, [In, Out, Optional, DefaultParameterValue((enumUSLegalHolidays)(-1))] ref enumUSLegalHolidays enumIndexUS);

        [DispId(1610809348)]
        public virtual extern bool bIsHoliday([In, Out] ref DateTime dtDate);

        [DispId(1610809349)]
        [return: MarshalAs(UnmanagedType.BStr)]
        public virtual extern string sIsHoliday([In, Out] ref DateTime dtDate);

        [DispId(1610809351)]
        public virtual extern DateTime dtOrdinaleWeekdayOfMonth([In, Out] ref int lOrdinale, [In, Out] ref enumWeekday lWeekday, [In, Out] ref int lMonth, [In, Out, Optional, DefaultParameterValue(-1)] ref int lYear);

        [DispId(1610809352)]
        public virtual extern int lWhichWeekday([In, Out] ref DateTime dtDate);
    }

    /// <summary>
    /// Source dispinterface with no event methods, so there is nothing to subscribe to.
    /// </summary>
    [ComImport()]
    [ComConversionLoss()]
    [TypeLibType(TypeLibTypeFlags.FDispatchable)]
    [Guid("B381C09B-70A6-40AD-B497-AC3C2CD18B45")]
    [InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
    public interface __uscHoliday
    {
    }

    /// <summary>
    /// Managed event view tied to the source interface __uscHoliday. It declares no events.
    /// </summary>
    [ComEventInterface(typeof(__uscHoliday), typeof(__uscHoliday_SinkHelper))]
    [ComConversionLoss()]
    [TypeLibType(TypeLibTypeFlags.FHidden | TypeLibTypeFlags.FDispatchable)]
    [Guid("D39309D4-311E-4355-8EC1-3E3EC068C621")]
    [InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
    public interface __uscHoliday_Event
    {
    }

    /// <summary>
    /// Country selector taken by set_lState.
    /// </summary>
    [Guid("192ACCED-C657-472C-98A9-5F93FCA0EA35")]
    public enum enumState
    {
        GERMANY = 1,
        USA = 2,
    }

    [ClassInterface(ClassInterfaceType.None)]
    internal sealed class __uscHoliday_SinkHelper : __uscHoliday
    {
        /// <summary>
        /// Connection cookie for this sink; stays 0 until it is set.
        /// </summary>
        public int m_dwCookie;

        internal __uscHoliday_SinkHelper()
        {
            this.m_dwCookie = 0;
        }
    }

    internal sealed class __uscHoliday_EventProvider : __uscHoliday_Event, IDisposable
    {
        private UCOMIConnectionPointContainer m_ConnectionPointContainer;
        private ArrayList m_aEventSinkHelpers;
        private UCOMIConnectionPoint m_ConnectionPoint;

        /// <summary>
        /// Uses m_ConnectionPointContainer, so it needs the constructor to have run first. It finds
        /// the connection point for the event IID built from sixteen bytes and starts an empty list
        /// of sink helpers.
        /// </summary>
        private void Init()
        {
            Guid IID___uscHoliday_Event = new Guid(new byte[] { 0xba, 0x1b, 0x10, 0x29, 0xe1, 0x31, 0x98, 0x41, 170, 182, 0x31, 0xf1, 0xc0, 0x88, 4, 0x87 });
            this.m_ConnectionPointContainer.FindConnectionPoint(ref IID___uscHoliday_Event, out this.m_ConnectionPoint);
            this.m_aEventSinkHelpers = new ArrayList();
        }

        /// <summary>
        /// The cast queries the COM object for the container interface and throws
        /// InvalidCastException if the object lacks it.
        /// </summary>
        public __uscHoliday_EventProvider(object RCWObj)
        {
            this.m_ConnectionPointContainer = (UCOMIConnectionPointContainer) RCWObj;
        }

        /// <summary>
        /// Only suppresses finalization; it does not touch the connection point or the sink list.
        /// </summary>
        public void Dispose()
        {
            GC.SuppressFinalize(this);
        }
    }

    #pragma warning restore 108
}
