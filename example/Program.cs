/*
 * Runs the holiday, subclassing and licence components once from a console entry point. It shows a
 * form and attaches a component to each AxHost control. It prints Easter and the 25 December
 * check, then switches the state to USA for Thanksgiving. It subclasses the form's window to print
 * the messages a resize brings, then prints the licence status.
 */
using System;
using System.Drawing;
using System.Globalization;
using System.Windows.Forms;
using JaldaNo;

namespace Example
{
    /// <summary>
    /// Uses the three components as a Windows Forms program does, with the stand-ins of stubs/ in
    /// their place. The first argument is the year of the holidays.
    /// </summary>
    internal static class Program
    {
        [STAThread]
        private static void Main(string[] args)
        {
            // The invariant culture fixes how "d MMM" spells months and how int.Parse reads the
            // argument; a non-numeric argument makes int.Parse throw FormatException.
            CultureInfo.CurrentCulture = CultureInfo.InvariantCulture;
            Form form = new Form();
            form.Show();
            AxJaldaNo.AxuscHoliday holiday = Stubs.AxContainer.Attach(new AxJaldaNo.AxuscHoliday(), new Stubs.uscHolidayStub());
            AxJaltaVia.AxJaltaVia licence = Stubs.AxContainer.Attach(new AxJaltaVia.AxJaltaVia(), new Stubs.JaltaViaStub());

            holiday.lYear = (args.Length > 0) ? int.Parse(args[0]) : DateTime.Today.Year;
            // -1 is defined in neither enum, so dtHoliday takes that index as not given and picks
            // from the other one.
            enumGermanLegalHolidays easter = enumGermanLegalHolidays.GE_EASTER, noGerman = (enumGermanLegalHolidays)(-1);
            enumUSLegalHolidays thanksgiving = enumUSLegalHolidays.US_ThanksgivingDay, noUS = (enumUSLegalHolidays)(-1);
            Console.WriteLine("Easter Sunday {0}: {1:d MMM}", holiday.lYear, holiday.dtHoliday(ref easter, ref noUS));
            DateTime christmas = new DateTime(holiday.lYear, 12, 25);
            Console.WriteLine("25 Dec: holiday {0}, {1}", holiday.bIsHoliday(ref christmas), holiday.sIsHoliday(ref christmas));
            // After this switch, sIsHoliday and dtHoliday pick the US list.
            holiday.set_lState(enumState.USA);
            DateTime thanksgivingDay = holiday.dtHoliday(ref noGerman, ref thanksgiving);
            Console.WriteLine("Thanksgiving {0}: {1:d MMM}, weekday {2}", holiday.lYear, thanksgivingDay, holiday.lWhichWeekday(ref thanksgivingDay));

            Stubs.SubclassingStub subclassing = new Stubs.SubclassingStub();
            subclassing.add_Message(delegate (int Msg, int wp, int lp, int hwnd)
            {
                Console.WriteLine("Message {0}: lp hi {1}, lo {2}", Msg, subclassing.iHiWordToInteger(lp), subclassing.iLoWordToInteger(lp));
            });
            // The handle is narrowed to int, the type NewSetControlHandle takes by ref.
            int handle = (int)form.Handle.ToInt64();
            subclassing.NewSetControlHandle(ref handle);
            form.Size = new Size(400, 300);
            // DoEvents pumps the resize messages, so the subclassed window procedure raises
            // Message before subclassing ends.
            Application.DoEvents();
            // The window is released first, then Dispose drops the event provider that carries the
            // handler.
            subclassing.EndSubClassing();
            subclassing.Dispose();

            licence.sProgram = "Example";
            Console.WriteLine("Licence of {0}: {1}", licence.sProgram, licence.bGetLicenseStatus() ? "granted" : "refused");
            form.Close();
        }
    }
}
