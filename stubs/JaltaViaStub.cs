// Stand-in for the licence component (the ActiveX control behind JaltaViaClass), which cannot run
// here: there is no COM on this machine. It stands for a licence server and always refuses: no key,
// setting or date makes it answer licensed. It keeps the settings of the licence message as set.
namespace Stubs
{
    public class JaltaViaStub : JaltaVia._JaltaVia
    {
        public JaltaViaStub()
        {
            this.lCondition = (int)JaltaVia.lCondition.CON_PROGRAMMER;
        }

        public int lOneTimeOf { get; set; }

        public string sProgram { get; set; }

        public int lInterval { get; set; }

        public stdole.StdPicture picoMessage { get; set; }

        public string sURL { get; set; }

        public string sLicenseText { get; set; }

        public bool bShowOnceAtRuntime { get; set; }

        public int lCondition { get; set; }

        public bool bGetThisLicAvailable()
        {
            return false;
        }

        public bool bGetLicenseStatus()
        {
            return false;
        }
    }
}
