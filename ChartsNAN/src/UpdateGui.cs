using System;
using Gigasoft.ProEssentials;

namespace ChartsNAN
{
	/// <summary>
	/// Redraw callbacks posted to the UI thread (OurMainUiContext.Post): each takes the chart
	/// control to redraw. A null, disposed or foreign object is ignored.
	/// </summary>
	public static class UpdateGui
	{
		public static void FastRedrawEx_Pesgo(object oChart)
		{
			FastRedraw(oChart as Pesgo);
		}

		public static void FastRedrawEx_Pego(object oChart)
		{
			FastRedraw(oChart as Pego);
		}

		public static void FastRedrawEx_Pe3do(object oChart)
		{
			FastRedraw(oChart as Pe3do);
		}

		public static void FastRedrawEx_Pepco(object oChart)
		{
			FastRedraw(oChart as Pepco);
		}

		private static void FastRedraw(PEBase pe)
		{
			if (pe == null || pe.IsDisposed)
			{
				return;
			}
			pe.PeFunction.Reinitialize();
			pe.Update();
		}
	}
}
