// Stand-in for the holiday component (the ActiveX control behind uscHolidayClass), which cannot run
// here: there is no COM on this machine. It computes the German and US legal holidays itself.
using System;
using JaldaNo;

namespace Stubs
{
    public class uscHolidayStub : _uscHoliday
    {
        private enumState state = enumState.GERMANY;

        public uscHolidayStub()
        {
            this.lYear = DateTime.Today.Year;
        }

        /// <summary>
        /// Mono loads no class implementing _uscHoliday without this member; nothing calls it.
        /// </summary>
        public virtual void _VtblGap7_482() { }

        public int lYear { get; set; }

        /// <summary>
        /// While true, the year in force is the current year, whatever lYear holds.
        /// </summary>
        public bool bDynamicYearState { get; set; }

        public void set_lState(enumState lState)
        {
            this.state = lState;
        }

        public int get_lState()
        {
            return (int)this.state;
        }

        private int YearInForce
        {
            get { return this.bDynamicYearState ? DateTime.Today.Year : this.lYear; }
        }

        /// <summary>
        /// An index not given is -1; where both are given, lState picks.
        /// </summary>
        public DateTime dtHoliday(ref enumGermanLegalHolidays enumIndexGE, ref enumUSLegalHolidays enumIndexUS)
        {
            bool german = Enum.IsDefined(typeof(enumGermanLegalHolidays), enumIndexGE);
            bool us = Enum.IsDefined(typeof(enumUSLegalHolidays), enumIndexUS);
            if (german && (!us || this.state == enumState.GERMANY))
            {
                return this.GermanHoliday(enumIndexGE, this.YearInForce);
            }
            if (us)
            {
                return this.USHoliday(enumIndexUS, this.YearInForce);
            }
            throw new ArgumentException("No holiday index is given.");
        }

        public bool bIsHoliday(ref DateTime dtDate)
        {
            return this.sIsHoliday(ref dtDate) != "";
        }

        /// <summary>
        /// The holiday's name as its enum member spells it, without the GE_ or US_ prefix.
        /// </summary>
        public string sIsHoliday(ref DateTime dtDate)
        {
            if (this.state == enumState.GERMANY)
            {
                return HolidayName<enumGermanLegalHolidays>(this.GermanHoliday, dtDate);
            }
            return HolidayName<enumUSLegalHolidays>(this.USHoliday, dtDate);
        }

        private static string HolidayName<T>(Func<T, int, DateTime> dateOf, DateTime dtDate)
        {
            foreach (T holiday in Enum.GetValues(typeof(T)))
            {
                if (dateOf(holiday, dtDate.Year) == dtDate.Date)
                {
                    return holiday.ToString().Substring(3);
                }
            }
            return "";
        }

        /// <summary>
        /// The lOrdinale-th weekday of the month, or the last one where the month has fewer; lYear
        /// -1 means the year in force.
        /// </summary>
        public DateTime dtOrdinaleWeekdayOfMonth(ref int lOrdinale, ref enumWeekday lWeekday, ref int lMonth, ref int lYear)
        {
            DateTime first = new DateTime(lYear < 1 ? this.YearInForce : lYear, lMonth, 1);
            int offset = ((int)lWeekday % 7 - (int)first.DayOfWeek + 7) % 7;
            DateTime day = first.AddDays(offset + 7 * (lOrdinale - 1));
            while (day.Month != first.Month)
            {
                day = day.AddDays(-7);
            }
            return day;
        }

        /// <summary>
        /// MONDAY 1 ... SUNDAY 7, as enumWeekday numbers them.
        /// </summary>
        public int lWhichWeekday(ref DateTime dtDate)
        {
            return ((int)dtDate.DayOfWeek + 6) % 7 + 1;
        }

        private DateTime GermanHoliday(enumGermanLegalHolidays holiday, int year)
        {
            DateTime easter = Easter(year);
            switch (holiday)
            {
                case enumGermanLegalHolidays.GE_NewYearsDay: return new DateTime(year, 1, 1);
                case enumGermanLegalHolidays.GE_GoodFriday: return easter.AddDays(-2);
                case enumGermanLegalHolidays.GE_EASTER: return easter;
                case enumGermanLegalHolidays.GE_EasterMonday: return easter.AddDays(1);
                case enumGermanLegalHolidays.GE_LaborDay: return new DateTime(year, 5, 1);
                case enumGermanLegalHolidays.GE_AscensionOfChrist: return easter.AddDays(39);
                case enumGermanLegalHolidays.GE_Whitsunday: return easter.AddDays(49);
                case enumGermanLegalHolidays.GE_Whitmonday: return easter.AddDays(50);
                case enumGermanLegalHolidays.GE_DayOfTheGermanUnification: return new DateTime(year, 10, 3);
                case enumGermanLegalHolidays.GE_ChristmasDay: return new DateTime(year, 12, 25);
                default: return new DateTime(year, 12, 26);
            }
        }

        private DateTime USHoliday(enumUSLegalHolidays holiday, int year)
        {
            switch (holiday)
            {
                case enumUSLegalHolidays.US_NewYearsDay: return new DateTime(year, 1, 1);
                case enumUSLegalHolidays.US_BirthdayLutherKing: return this.Nth(3, enumWeekday.MONDAY, 1, year);
                // Only in the years after a presidential election.
                case enumUSLegalHolidays.US_InaugurationDay: return (year % 4 == 1) ? new DateTime(year, 1, 20) : DateTime.MinValue;
                case enumUSLegalHolidays.US_WashingtonsBirthday: return this.Nth(3, enumWeekday.MONDAY, 2, year);
                case enumUSLegalHolidays.US_MemorialDay: return this.Nth(5, enumWeekday.MONDAY, 5, year);
                case enumUSLegalHolidays.US_IndependenceDay: return new DateTime(year, 7, 4);
                case enumUSLegalHolidays.US_LaborDay: return this.Nth(1, enumWeekday.MONDAY, 9, year);
                case enumUSLegalHolidays.US_ColumbusDay: return this.Nth(2, enumWeekday.MONDAY, 10, year);
                case enumUSLegalHolidays.US_VeteransDay: return new DateTime(year, 11, 11);
                case enumUSLegalHolidays.US_ThanksgivingDay: return this.Nth(4, enumWeekday.THURSDAY, 11, year);
                default: return new DateTime(year, 12, 25);
            }
        }

        private DateTime Nth(int ordinale, enumWeekday weekday, int month, int year)
        {
            return this.dtOrdinaleWeekdayOfMonth(ref ordinale, ref weekday, ref month, ref year);
        }

        /// <summary>
        /// Easter Sunday by the Gregorian computus.
        /// </summary>
        private static DateTime Easter(int year)
        {
            int a = year % 19, b = year / 100, c = year % 100, d = b / 4, e = b % 4;
            int f = (b + 8) / 25, g = (b - f + 1) / 3, h = (19 * a + b - d - g + 15) % 30;
            int i = c / 4, k = c % 4, l = (32 + 2 * e + 2 * i - h - k) % 7, m = (a + 11 * h + 22 * l) / 451;
            int n = h + l - 7 * m + 114;
            return new DateTime(year, n / 31, n % 31 + 1);
        }
    }
}
