using System;

namespace ChartsNAN
{
	/// <summary>
	/// The settings a control chart is rebuilt from by Recreate. Clear returns every setting to
	/// its default, so one object can be reused for several charts.
	/// </summary>
	public class InitialProperties
	{
		public string	PropChartTitle;
		public string	PropChartSubtitle;
		public string	PropXAxisLabel;
		public string	PropYAxisLabel;
		public string	PropZAxisLabel;
		public int		PropNSubsets;
		public int		PropNDataPoints;
		public int		PropNChannels;
		public int		PropMinYCoordinate;
		public int		PropMaxYCoordinate;
		public long		PropStartFrequency;
		public long		PropEndFrequency;

		public InitialProperties()
		{
			Clear();
		}

		public void Clear()
		{
			PropChartTitle		= "";
			PropChartSubtitle	= "";
			PropXAxisLabel		= "";
			PropYAxisLabel		= "";
			PropZAxisLabel		= "";
			// Zero means "not given": the chart keeps its own count or range.
			PropNSubsets		= 0;
			PropNDataPoints		= 0;
			PropNChannels		= 0;
			PropMinYCoordinate	= 0;
			PropMaxYCoordinate	= 0;
			PropStartFrequency	= 0;
			PropEndFrequency	= 0;
		}
	}
}
