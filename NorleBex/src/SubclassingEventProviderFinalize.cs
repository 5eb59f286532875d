/*
 * Releases the event provider's link to the Subclassing component's connection point under the
 * monitor on the provider. It unadvises the cookie of each sink helper in the list, then nulls the
 * connection point and the list, so a second call skips the work.
 */
namespace NorleBex
{
    internal sealed partial class __Subclassing_EventProvider {

        /// <summary>
        /// Detaches every sink still advised, as remove_Message does after the last one.
        /// </summary>
        public void Finalize() {
            System.Threading.Monitor.Enter(this);
            try {
                if ((this.m_ConnectionPoint != null)) {
                    int count = this.m_aEventSinkHelpers.Count;
                    for (int i = 0; (i < count); i = (i + 1)) {
                        __Subclassing_SinkHelper helper = ((__Subclassing_SinkHelper)(this.m_aEventSinkHelpers[i]));
                        this.m_ConnectionPoint.Unadvise(helper.m_dwCookie);
                    }
                    // With this null, the check above is false on any later call, so the loop
                    // never runs on the nulled list.
                    this.m_ConnectionPoint = null;
                    this.m_aEventSinkHelpers = null;
                }
            }
            finally {
                System.Threading.Monitor.Exit(this);
            }
        }
    }
}
