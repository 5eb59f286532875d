/*
 * Checks that AxHost controls with no component attached throw InvalidActiveXStateException from
 * their members. The assembly attribute runs every test class in this assembly one at a time.
 */
using System.Windows.Forms;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace Tests
{
    public class HostingTests
    {
        [Fact]
        public void MembersThrowBeforeAComponentIsAttached()
        {
            // No AxContainer.Attach call here, so neither control has a component.
            using (var holiday = new AxJaldaNo.AxuscHoliday())
            using (var licence = new AxJaltaVia.AxJaltaVia())
            {
                Assert.Throws<AxHost.InvalidActiveXStateException>(() => holiday.get_lState());
                Assert.Throws<AxHost.InvalidActiveXStateException>(() => licence.bGetLicenseStatus());
            }
        }
    }
}
