/*
 * Receives balloon tip callbacks as a BalloonTipSink implementation and forwards each one to its
 * delegate field when that field is set, doing nothing otherwise; OnDisplay passes
 * BalloonTipDisplayed by ref, so a handler's change goes back to the caller.
 */
namespace Inventor
{
	using System.Runtime.InteropServices;
	using System.Runtime.InteropServices.ComTypes;


	[TypeLibType(TypeLibTypeFlags.FHidden)]
	[ClassInterface(ClassInterfaceType.None)]
	public sealed class BalloonTipSink_SinkHelper : BalloonTipSink
	{
		public int m_dwCookie = 0;

		public BalloonTipSink_OnClickEventHandler m_OnClickDelegate = null;
		public void OnClick(NameValueMap Context)
		{
			if (this.m_OnClickDelegate != null)
			{
				this.m_OnClickDelegate(Context);
				return;
			}
		}



		public BalloonTipSink_OnDisplayEventHandler m_OnDisplayDelegate = null;

		public void OnDisplay(ref bool BalloonTipDisplayed)
		{
			if (this.m_OnDisplayDelegate != null)
			{
				this.m_OnDisplayDelegate(ref BalloonTipDisplayed);
				return;
			}
		}


		internal BalloonTipSink_SinkHelper()
		{
		}
	}
}
