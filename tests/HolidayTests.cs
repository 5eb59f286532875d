/*
 * Checks the holiday control with its component attached in the field initializer. Because xUnit
 * builds a new instance per test, each test starts in state GERMANY with the current year.
 */
using System;
using AxJaldaNo;
using JaldaNo;
using Xunit;

namespace Tests
{
    public class HolidayTests
    {
        private readonly AxuscHoliday holiday = Stubs.AxContainer.Attach(new AxuscHoliday(), new Stubs.uscHolidayStub());

        /// <summary>
        /// -1 is defined in neither enum, so passing it marks that index as not given.
        /// </summary>
        private enumGermanLegalHolidays noGerman = (enumGermanLegalHolidays)(-1);
        private enumUSLegalHolidays noUS = (enumUSLegalHolidays)(-1);

        [Fact]
        public void StateSwitchChangesWhichHolidaysCount()
        {
            // 3 October is German Unification Day, a date the US list does not produce for 2026.
            DateTime unification = new DateTime(2026, 10, 3);
            Assert.True(this.holiday.bIsHoliday(ref unification));
            this.holiday.set_lState(enumState.USA);
            Assert.Equal((int)enumState.USA, this.holiday.get_lState());
            Assert.False(this.holiday.bIsHoliday(ref unification));
        }

        [Fact]
        public void HolidayDateFollowsTheYearAndTheState()
        {
            this.holiday.lYear = 2026;
            enumGermanLegalHolidays easter = enumGermanLegalHolidays.GE_EASTER;
            enumUSLegalHolidays thanksgiving = enumUSLegalHolidays.US_ThanksgivingDay;
            // Computus for 2026: a=12, b=20, h=12, l=2, m=0, so n=128, giving month 128/31=4 and
            // day 128%31+1=5.
            Assert.Equal(new DateTime(2026, 4, 5), this.holiday.dtHoliday(ref easter, ref this.noUS));
            this.holiday.set_lState(enumState.USA);
            // Both indices are given here, so the state USA picks Thanksgiving. 1 Nov 2026 is a
            // Sunday, so the fourth Thursday is the 26th.
            Assert.Equal(new DateTime(2026, 11, 26), this.holiday.dtHoliday(ref easter, ref thanksgiving));
            this.holiday.lYear = 2030;
            this.holiday.bDynamicYearState = true;
            // The dynamic year state overrides lYear 2030 with the current year.
            Assert.Equal(DateTime.Today.Year, this.holiday.dtHoliday(ref this.noGerman, ref thanksgiving).Year);
        }

        [Fact]
        public void HolidayWithNoIndexIsRefused()
        {
            // With neither index defined, dtHoliday throws instead of returning a date.
            Assert.Throws<ArgumentException>(() => this.holiday.dtHoliday(ref this.noGerman, ref this.noUS));
        }

        [Fact]
        public void IsHolidayNamesTheHolidayOfADate()
        {
            // The time of day does not matter: the match is against dtDate.Date. Good Friday is
            // Easter minus two, 3 April.
            DateTime goodFriday = new DateTime(2026, 4, 3, 10, 30, 0);
            DateTime plainDay = new DateTime(2026, 4, 7);
            Assert.True(this.holiday.bIsHoliday(ref goodFriday));
            Assert.Equal("GoodFriday", this.holiday.sIsHoliday(ref goodFriday));
            Assert.False(this.holiday.bIsHoliday(ref plainDay));
            Assert.Equal("", this.holiday.sIsHoliday(ref plainDay));
        }

        [Fact]
        public void OrdinaleWeekdayOfMonthFallsBackToTheLastOne()
        {
            int first = 1, fifth = 5, march = 3, february = 2, year = 2026, noYear = -1;
            enumWeekday sunday = enumWeekday.SUNDAY, friday = enumWeekday.FRIDAY;
            Assert.Equal(new DateTime(2026, 3, 1), this.holiday.dtOrdinaleWeekdayOfMonth(ref first, ref sunday, ref march, ref year));
            this.holiday.lYear = 2026;
            // With noYear, 2026 from lYear is used. February 2026 has four Fridays, so the fifth
            // lands on 6 March and steps back a week to 27 February.
            Assert.Equal(new DateTime(2026, 2, 27), this.holiday.dtOrdinaleWeekdayOfMonth(ref fifth, ref friday, ref february, ref noYear));
        }

        [Fact]
        public void WhichWeekdayCountsSundayAsSeven()
        {
            // DayOfWeek gives Sunday as 0, and (0+6)%7+1 = 7.
            DateTime sunday = new DateTime(2026, 12, 20);
            Assert.Equal((int)enumWeekday.SUNDAY, this.holiday.lWhichWeekday(ref sunday));
        }
    }
}
