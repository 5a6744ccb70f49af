using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using CalvaTro;
using ComponentFactory.Krypton.Navigator;
using Xunit;

namespace SoldaDor.Tests
{
    // Program.Main runs the whole start on this test's UI thread; nothing else may open forms meanwhile.
    [CollectionDefinition("Start", DisableParallelization = true)]
    public class StartCollection
    {
    }

    [Collection("Start")]
    public class StartTests
    {
        // Program.Main with no analyser attached: the licence check offers demo mode through its
        // NANMessageBoxA, the test answers Yes as a user would, and the start runs on through the
        // INI, the master XML and its profiles, the splash and the start timers to the main
        // window, which the test then closes.
        [Fact]
        public void NoAnalyserDemoAnswerYesStartsMainWindowOnFirstProfile()
        {
            bool bAnsweredDemoPrompt = false;
            string strTitle = null;
            string[] astrPages = null;
            bool bSplashClosed = false;
            List<string> astrUnexpected = new List<string>();
            Exception oMainException = null;

            // The program reads its INI and XML files beside the executable, here the test host.
            foreach (string strFile in new[] { "WIFISURVEYOR.INI", "WifiSurveyor-Master.xml", "WifiSurveyor-PreconfiguredProfiles.xml", "WifiSurveyor-MonitoredFrequencies.xml" })
                System.IO.File.Copy(System.IO.Path.Combine(AppDomain.CurrentDomain.BaseDirectory, strFile), System.IO.Path.Combine(Application.StartupPath, strFile), true);

            Thread oThread = new Thread(() =>
            {
                System.Windows.Forms.Timer oTimer = new System.Windows.Forms.Timer();
                oTimer.Interval = 200;
                oTimer.Tick += (sender, e) =>
                {
                    foreach (Form oForm in Application.OpenForms.Cast<Form>().ToArray())
                    {
                        if (oForm is NANMessageBoxA)
                        {
                            bAnsweredDemoPrompt = true;
                            ((Button)oForm.Controls.Find("btnYes", true)[0]).PerformClick();
                        }
                        else if (oForm is frmMain && strTitle == null && AppMainForm.IsAppInitted && !Application.OpenForms.OfType<frmSplash_WifiSurveyor>().Any())
                        {
                            strTitle = oForm.Text;
                            astrPages = ((KryptonNavigator)typeof(frmMain).GetField("navMain", BindingFlags.NonPublic | BindingFlags.Public | BindingFlags.Instance).GetValue(oForm)).Pages.Select(p => p.Text).ToArray();
                            bSplashClosed = !Application.OpenForms.OfType<frmSplash_WifiSurveyor>().Any();
                            oForm.Close();
                        }
                        else if (oForm.Modal)
                        {
                            // An error box on the way (missing INI, XML error, launch error).
                            astrUnexpected.Add(oForm.Text + ": " + string.Join(" ", oForm.Controls.Cast<Control>().Select(c => c.Text)));
                            oForm.Close();
                        }
                    }
                };
                oTimer.Start();
                try
                {
                    MethodInfo oMain = typeof(frmMain).Assembly.GetType("SoldaDor.Program").GetMethod("Main", BindingFlags.NonPublic | BindingFlags.Static);
                    oMain.Invoke(null, new object[] { new string[0] });
                }
                catch (Exception ex)
                {
                    oMainException = ex;
                }
                oTimer.Stop();
            });
            oThread.SetApartmentState(ApartmentState.STA);
            oThread.IsBackground = true;
            oThread.Start();

            Assert.True(oThread.Join(TimeSpan.FromMinutes(2)), "the start did not reach a closable main window");
            Assert.Null(oMainException);
            Assert.Empty(astrUnexpected);
            Assert.True(bAnsweredDemoPrompt);
            Assert.True(DataGlobals.RunInSimulationMode);
            Assert.Equal(new[] { "Spectrum Analysis", "802.11 Network Discovery", "Logging" }, astrPages);
            Assert.EndsWith("[2.4 GHz Wi-Fi Band]", strTitle);
            Assert.True(bSplashClosed);
        }
    }
}
