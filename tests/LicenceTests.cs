/*
 * Checks the licence control with its component attached in the field initializer. Both status
 * queries answer false, and each message setting written through the control reads back unchanged.
 */
using Xunit;

namespace Tests
{
    public class LicenceTests
    {
        private readonly AxJaltaVia.AxJaltaVia licence = Stubs.AxContainer.Attach(new AxJaltaVia.AxJaltaVia(), new Stubs.JaltaViaStub());

        [Fact]
        public void LicenceIsRefused()
        {
            // Both queries answer false whatever settings have been made.
            Assert.False(this.licence.bGetLicenseStatus());
            Assert.False(this.licence.bGetThisLicAvailable());
        }

        [Fact]
        public void MessageSettingsReadBackAsSet()
        {
            this.licence.sProgram = "Calendar";
            this.licence.sURL = "https://localhost/licence";
            this.licence.sLicenseText = "Unlicensed copy";
            this.licence.lInterval = 30;
            this.licence.lOneTimeOf = 5;
            this.licence.bShowOnceAtRuntime = true;
            // This replaces the CON_PROGRAMMER that the component sets in its constructor.
            this.licence.lCondition = (int)JaltaVia.lCondition.CON_BOTH;
            Assert.Equal("Calendar", this.licence.sProgram);
            Assert.Equal("https://localhost/licence", this.licence.sURL);
            Assert.Equal("Unlicensed copy", this.licence.sLicenseText);
            Assert.Equal(30, this.licence.lInterval);
            Assert.Equal(5, this.licence.lOneTimeOf);
            Assert.True(this.licence.bShowOnceAtRuntime);
            Assert.Equal((int)JaltaVia.lCondition.CON_BOTH, this.licence.lCondition);
        }
    }
}
