namespace JaltaVia 
{
	internal sealed partial class __JaltaVia_EventProvider
	{
		/// <summary>
		/// Detaches every sink still advised and drops the connection point, under the same lock
		/// as the sinks are added.
		/// </summary>
		public void Finalize()
		{
			System.Threading.Monitor.Enter(this);
			try
			{
				if (m_ConnectionPoint != null)
				{
					foreach (__JaltaVia_SinkHelper helper in m_aEventSinkHelpers)
					{
						m_ConnectionPoint.Unadvise(helper.m_dwCookie);
					}
					m_ConnectionPoint = null;
					m_aEventSinkHelpers = null;
				}
			}
			finally
			{
				System.Threading.Monitor.Exit(this);
			}
		}
	}
}
