using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using CalvaTro;
using PdfSharp.Pdf;
using PdfSharp.Pdf.IO;
using Xunit;

namespace SoldaDor.Tests
{
    // File > Create Report writes the charts of a paused demo scan as a PDF, or says that it
    // can't; the Help menu's update check and online help end in the program's own "can't
    // access" messages (no network here), About shows the about box.
    [Collection("Program")]
    public class JobsReportTests
    {
        private readonly RunningProgram m_oProgram;

        public JobsReportTests(RunningProgram oProgram)
        {
            m_oProgram = oProgram;
        }

        [Fact]
        public void ReportOfPausedDemoScanIsPdfWithOneChartPagePerChart()
        {
            string strPdf = Path.Combine(Path.GetTempPath(), "jobreport-" + Guid.NewGuid().ToString("N") + ".pdf");
            ToolStripMenuItem btnCreateReport = m_oProgram.Field<ToolStripMenuItem>("btnCreateReport");
            try
            {
                m_oProgram.Call("btnStartScan_MouseUp", null, null);
                Assert.True(RunningProgram.WaitFor(() => DataGlobals.RFExplorerBucketResults_Current.Counter_Update >= 2, 60));
                m_oProgram.Call("btnStopScan_MouseUp", null, null);
                m_oProgram.Call("btnFile_DropDownOpening", null, EventArgs.Empty);
                Assert.True(m_oProgram.OnUi(f => btnCreateReport.Enabled));

                m_oProgram.Answer = oForm => RunningProgram.AnswerFileDialog(oForm, () => strPdf);
                m_oProgram.Call("btnCreateReport_Click", null, EventArgs.Empty);

                // A name too long for the file system can't be written: the program says so.
                string strBox = null;
                m_oProgram.Answer = oForm =>
                {
                    if (!RunningProgram.AnswerFileDialog(oForm, () => Path.Combine(Path.GetTempPath(), new string('r', 300) + ".pdf")))
                    {
                        strBox = oForm.Text;
                        oForm.Close();
                    }
                    return true;
                };
                m_oProgram.Call("btnCreateReport_Click", null, EventArgs.Empty);
                Assert.Equal("ERROR :: PDF Report", strBox);
            }
            finally
            {
                m_oProgram.Answer = null;
            }

            Assert.Empty(m_oProgram.UnexpectedBoxes);
            using (FileStream oStream = File.OpenRead(strPdf))
            {
                byte[] abHeader = new byte[4];
                oStream.Read(abHeader, 0, 4);
                Assert.Equal("%PDF", System.Text.Encoding.ASCII.GetString(abHeader));
            }
            PdfDocument oDocument = PdfReader.Open(strPdf, PdfDocumentOpenMode.Import);
            Assert.Equal("WifiSurveyor RF Spectrum Analyzer", oDocument.Info.Title);
            // Spectrum, waterfall, density, delta, threshold, four channel charts, seven network discovery charts.
            Assert.Equal(16, oDocument.PageCount);
            // Every page carries its chart's PNG, saved by the chart before the page was drawn.
            Assert.All(oDocument.Pages.Cast<PdfPage>(), p => Assert.Single(p.Resources.Elements.GetDictionary("/XObject").Elements));
            File.Delete(strPdf);
        }

        [Fact]
        public void HelpMenuWithoutNetworkShowsOwnMessagesAndAboutBox()
        {
            List<string> astrSeen = new List<string>();
            m_oProgram.Answer = oForm =>
            {
                if (oForm is frmCheckForNewVersion)
                {
                    Label lblStatus = (Label)oForm.Controls.Find("lblStatus", true)[0];
                    if (!lblStatus.Text.StartsWith("Checking"))
                    {
                        astrSeen.Add(lblStatus.Text);
                        oForm.Close();
                    }
                    return true;
                }
                if (oForm is frmAbout_WifiSurveyor)
                {
                    astrSeen.Add(string.Join("|", new[] { "lblProductName", "lblSerialNumber" }.Select(s => oForm.Controls.Find(s, true)[0].Text)));
                    ((Button)oForm.Controls.Find("btnOK", true)[0]).PerformClick();
                    return true;
                }
                if (oForm.GetType().FullName == "System.Windows.Forms.MessageBox+MessageBoxForm")
                {
                    astrSeen.Add(oForm.Text);
                    oForm.Close();
                    return true;
                }
                return false;
            };
            try
            {
                m_oProgram.Call("btnCheckForUpdates_Click", null, EventArgs.Empty);
                m_oProgram.Call("btnXXXX_Click", m_oProgram.Field<ToolStripMenuItem>("btnOnlineHelp"), EventArgs.Empty);
                m_oProgram.Call("btnXXXX_Click", m_oProgram.Field<ToolStripMenuItem>("btnAboutWifiSurveyor"), EventArgs.Empty);
            }
            finally
            {
                m_oProgram.Answer = null;
            }

            Assert.Equal(3, astrSeen.Count);
            Assert.StartsWith("We're sorry -- the application could not connect to the online server in order to check for a newer version.", astrSeen[0]);
            Assert.Equal("ERROR -- Can Not Access Online Help", astrSeen[1]);
            Assert.Equal("WifiSurveyor|Serial Number: 00000000", astrSeen[2]);
        }
    }
}
