using System;
using System.Data;
using System.IO;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using CalvaTro;
using GridNAN;
using WifiNAN;
using Xunit;

namespace SoldaDor.Tests
{
    public class WifiScanTests
    {
        // WiFi Scanning > Start: WifiInfo picks the adapter of the wlanapi stand-in, its scan thread
        // reads the three networks of the scan file, and the completion post fills the survey grid.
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
            IsmBand.Instance.CurrentIsmMode = IsmMode.ISM_24X;

            using (Form form = new Form())
            {
                SurveyGridCtrl grid = new SurveyGridCtrl();
                form.Controls.Add(grid);
                form.Show();
                DataGlobals.OurMainUiContext = new WindowsFormsSynchronizationContext();
                bool bCompleted = false;
                DataGlobals.UpdateGui_WifiScanProgressBar = o => { };
                DataGlobals.UpdateGui_WifiScanCompleted = o =>
                {
                    grid.UpdateDataView((System.Collections.ArrayList)WifiInfo.BssidInfos.Clone());
                    bCompleted = true;
                };

                Assert.True(WifiInfo.Instance.InitWifi());
                DateTime tEnd = DateTime.Now.AddSeconds(30);
                while (!bCompleted && DateTime.Now < tEnd)
                {
                    Application.DoEvents();
                    Thread.Sleep(20);
                }
                WifiInfo.IsScanningEnabled = false;
                WifiInfo.Instance.TerminateBssidThread();
                File.Delete(strScanFile);

                Assert.True(bCompleted);
                BssidInfo[] aoInfos = WifiInfo.BssidInfos.Cast<BssidInfo>().OrderBy(b => b.Ssid).ToArray();
                Assert.Equal(new[] { "Cafe", "HomeNet", "Office" }, aoInfos.Select(b => b.Ssid));
                Assert.Equal(new[] { "11", "1", "6" }, aoInfos.Select(b => b.Channel));
                Assert.Equal(new[] { "-81", "-48", "-67" }, aoInfos.Select(b => b.Signal_dBm));
                Assert.Equal("00-14-BF-84-94-92", aoInfos[1].Bssid);

                DataRow[] aoRows = grid.OurDataTable.Rows.Cast<DataRow>().OrderBy(r => r["SSID"].ToString()).ToArray();
                Assert.Equal(new[] { "Cafe", "HomeNet", "Office" }, aoRows.Select(r => r["SSID"].ToString()));
                Assert.Equal(new[] { "11", "1", "6" }, aoRows.Select(r => r["Channel"].ToString()));
                Assert.Equal(new[] { "-81", "-48", "-67" }, aoRows.Select(r => r["Signal (dBm)"].ToString()));
            }
        }
    }
}
