using System;
using System.Data;
using System.IO;
using System.Linq;
using CalvaTro;
using GridNAN;
using WifiNAN;
using Xunit;

namespace SoldaDor.Tests
{
    [Collection("Program")]
    public class WifiScanTests
    {
        private readonly RunningProgram m_oProgram;

        public WifiScanTests(RunningProgram oProgram)
        {
            m_oProgram = oProgram;
        }

        // WiFi Scanning > Start on the discovery page: WifiInfo picks the adapter of the wlanapi
        // stand-in, its scan thread reads the three networks of the scan file into the BssidInfo
        // list, and the completion post fills the survey grid; Stop ends it.
        [Fact]
        public void ScanOfThreeNetworksEndsInBssidListAndSurveyGrid()
        {
            string strScanFile = Path.GetTempFileName();
            File.WriteAllLines(strScanFile, new[]
            {
                "HomeNet, 00-14-BF-84-94-92, -48, 2412000",
                "Office, 00-18-39-03-0D-7B, -67, 2437000, 0",
                "Cafe, 00-0C-41-14-E1-D5, -81, 2462000",
            });
            Environment.SetEnvironmentVariable("SOLDADOR_WLAN_SCAN_FILE", strScanFile);
            SurveyGridCtrl grid = m_oProgram.Field<SurveyGridCtrl>("gridWifi");
            try
            {
                m_oProgram.Call("mnuStartNetDiscovery_Click", null, EventArgs.Empty);
                Assert.True(RunningProgram.WaitFor(() => m_oProgram.OnUi(f => grid.OurDataTable.Rows.Count) == 3, 30));
            }
            finally
            {
                m_oProgram.Call("mnuStopNetDiscovery_Click", null, EventArgs.Empty);
                File.Delete(strScanFile);
            }

            BssidInfo[] aoInfos = WifiInfo.BssidInfos.Cast<BssidInfo>().OrderBy(b => b.Ssid).ToArray();
            Assert.Equal(new[] { "Cafe", "HomeNet", "Office" }, aoInfos.Select(b => b.Ssid));
            Assert.Equal("00-14-BF-84-94-92", aoInfos[1].Bssid);

            DataRow[] aoRows = m_oProgram.OnUi(f => grid.OurDataTable.Rows.Cast<DataRow>().OrderBy(r => r["SSID"].ToString()).ToArray());
            Assert.Equal(new[] { "Cafe", "HomeNet", "Office" }, aoRows.Select(r => r["SSID"].ToString()));
            Assert.Equal(new[] { "11", "1", "6" }, aoRows.Select(r => r["Channel"].ToString()));
            Assert.Equal(new[] { "-81", "-48", "-67" }, aoRows.Select(r => r["Signal (dBm)"].ToString()));
        }
    }
}
