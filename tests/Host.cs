using System.Reflection;
using System.Windows.Forms;

namespace Tests
{
    /// <summary>
    /// Does a container's part: Mono's AxHost never creates the control, so its private field
    /// instance gets the component and the control's AttachInterfaces is called by hand.
    /// </summary>
    internal static class Host
    {
        public static T Attach<T>(T control, object component) where T : AxHost
        {
            typeof(AxHost).GetField("instance", BindingFlags.Instance | BindingFlags.NonPublic).SetValue(control, component);
            typeof(T).GetMethod("AttachInterfaces", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(control, null);
            return control;
        }
    }
}
