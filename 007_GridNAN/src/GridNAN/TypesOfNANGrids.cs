/*
 * The kinds of grid that are passed to ConstructorHelper_I, numbered 101 through 110.
 */
namespace GridNAN
{
	public enum TypesOfNANGrids
	{
		Survey_Main = 101, Survey_Playback = 102, Eagle_Main = 103, Eagle_Playback = 104, Gauge_Main = 105, Gauge_Playback = 106,
		BestChannel = 107, NetStress = 108, NetSurveyor24X = 109, Bluetooth = 110
	}
}
