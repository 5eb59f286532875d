// Stand-in for the container's part that Mono's AxHost never does, since it creates no control off
// Windows: it hands the control its component and calls the control's AttachInterfaces.
using System.Reflection;
using System.Windows.Forms;

namespace Stubs
{
    public static class AxContainer
    {
        public static T Attach<T>(T control, object component) where T : AxHost
        {
            typeof(AxHost).GetField("instance", BindingFlags.Instance | BindingFlags.NonPublic).SetValue(control, component);
            typeof(T).GetMethod("AttachInterfaces", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(control, null);
            return control;
        }
    }
}
