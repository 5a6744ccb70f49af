using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using CalvaTro;
using Xunit;

namespace SoldaDor.Tests
{
    // The program as a user starts it: Program.Main on an STA thread with no analyser attached. The
    // licence check offers demo mode through its NANMessageBoxA and the fixture answers Yes; the
    // start then runs on to the main window. Job tests run their steps on the UI thread (OnUi) and
    // answer the boxes and dialogs the program opens (Answer); any other box is recorded and closed.
    public class RunningProgram : IDisposable
    {
        public frmMain MainForm;
        public bool AnsweredDemoPrompt;
        public bool SplashClosed;
        public Exception MainException;
        public readonly List<string> UnexpectedBoxes = new List<string>();

        // Set by a test: gets each open form other than the main window; true when it answered it.
        public Func<Form, bool> Answer;

        private readonly Thread m_oThread;

        public RunningProgram()
        {
            // The program reads its INI and XML files beside the executable, here the test host.
            foreach (string strFile in new[] { "WIFISURVEYOR.INI", "WifiSurveyor-Master.xml", "WifiSurveyor-PreconfiguredProfiles.xml", "WifiSurveyor-MonitoredFrequencies.xml" })
                System.IO.File.Copy(System.IO.Path.Combine(AppDomain.CurrentDomain.BaseDirectory, strFile), System.IO.Path.Combine(Application.StartupPath, strFile), true);

            m_oThread = new Thread(() =>
            {
                System.Windows.Forms.Timer oTimer = new System.Windows.Forms.Timer();
                oTimer.Interval = 200;
                oTimer.Tick += (sender, e) => AnswerOpenForms();
                oTimer.Start();
                try
                {
                    MethodInfo oMain = typeof(frmMain).Assembly.GetType("SoldaDor.Program").GetMethod("Main", BindingFlags.NonPublic | BindingFlags.Static);
                    oMain.Invoke(null, new object[] { new string[0] });
                }
                catch (Exception ex)
                {
                    MainException = ex;
                }
                oTimer.Stop();
            });
            m_oThread.SetApartmentState(ApartmentState.STA);
            m_oThread.IsBackground = true;
            m_oThread.Start();

            WaitFor(() => MainForm != null || !m_oThread.IsAlive, 120);
        }

        private void AnswerOpenForms()
        {
            foreach (Form oForm in Application.OpenForms.Cast<Form>().ToArray())
            {
                if (oForm is NANMessageBoxA && !AnsweredDemoPrompt)
                {
                    AnsweredDemoPrompt = true;
                    ((Button)oForm.Controls.Find("btnYes", true)[0]).PerformClick();
                }
                else if (oForm is frmMain)
                {
                    if (MainForm == null && AppMainForm.IsAppInitted && !Application.OpenForms.OfType<frmSplash_WifiSurveyor>().Any())
                    {
                        SplashClosed = true;
                        MainForm = (frmMain)oForm;
                    }
                }
                else if (Answer != null && Answer(oForm))
                {
                }
                else if (oForm.Modal)
                {
                    UnexpectedBoxes.Add(oForm.Text + ": " + string.Join(" ", oForm.Controls.Cast<Control>().Select(c => c.Text)));
                    oForm.Close();
                }
            }
        }

        // Runs f on the program's UI thread, as a click would.
        public T OnUi<T>(Func<frmMain, T> f)
        {
            return (T)MainForm.Invoke(new Func<T>(() => f(MainForm)));
        }

        public void OnUi(Action<frmMain> f)
        {
            MainForm.Invoke(new Action(() => f(MainForm)));
        }

        // Private members of the main window, as its own handlers see them.
        public T Field<T>(string strName)
        {
            return (T)typeof(frmMain).GetField(strName, BindingFlags.NonPublic | BindingFlags.Public | BindingFlags.Instance).GetValue(MainForm);
        }

        public void Call(string strMethod, params object[] aoArgs)
        {
            OnUi(f => typeof(frmMain).GetMethod(strMethod, BindingFlags.NonPublic | BindingFlags.Public | BindingFlags.Instance | BindingFlags.Static | BindingFlags.FlattenHierarchy).Invoke(f, aoArgs));
        }

        // Mono's open/save dialog: its file name box gets fFile() and Open/Save is clicked (Cancel
        // for null). False, with fFile not called, when oForm is no file dialog.
        public static bool AnswerFileDialog(Form oForm, Func<string> fFile)
        {
            if (oForm.GetType().FullName != "System.Windows.Forms.CommonDialog+DialogForm")
            {
                return false;
            }
            BindingFlags eFlags = BindingFlags.NonPublic | BindingFlags.Instance;
            object oDialog = oForm.GetType().GetField("owner", eFlags).GetValue(oForm);
            string strFile = fFile();
            ((ComboBox)typeof(FileDialog).GetField("fileNameComboBox", eFlags).GetValue(oDialog)).Text = strFile ?? "";
            ((Button)typeof(FileDialog).GetField(strFile == null ? "cancelButton" : "openSaveButton", eFlags).GetValue(oDialog)).PerformClick();
            return true;
        }

        public static bool WaitFor(Func<bool> fCondition, int iSeconds)
        {
            DateTime dtEnd = DateTime.Now.AddSeconds(iSeconds);
            while (!fCondition())
            {
                if (DateTime.Now > dtEnd)
                    return false;
                Thread.Sleep(100);
            }
            return true;
        }

        public void Dispose()
        {
            if (MainForm != null)
                OnUi(f => f.Close());
            m_oThread.Join(TimeSpan.FromSeconds(30));
        }
    }

    // One running program for the job tests; nothing else may open forms meanwhile.
    [CollectionDefinition("Program", DisableParallelization = true)]
    public class ProgramCollection : ICollectionFixture<RunningProgram>
    {
    }
}
