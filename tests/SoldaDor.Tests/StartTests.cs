using System.Linq;
using CalvaTro;
using ComponentFactory.Krypton.Navigator;
using Xunit;

namespace SoldaDor.Tests
{
    // Program.Main behind the licence check, as the program passes it in demo mode (see RunningProgram).
    [Collection("Program")]
    public class StartTests
    {
        private readonly RunningProgram m_oProgram;

        public StartTests(RunningProgram oProgram)
        {
            m_oProgram = oProgram;
        }

        // No analyser attached: the demo answer through NANMessageBoxA, then the INI, the master XML
        // and its profiles, the splash and the start timers lead to the main window on its first profile.
        [Fact]
        public void NoAnalyserDemoAnswerYesStartsMainWindowOnFirstProfile()
        {
            Assert.NotNull(m_oProgram.MainForm);
            Assert.Null(m_oProgram.MainException);
            Assert.Empty(m_oProgram.UnexpectedBoxes);
            Assert.True(m_oProgram.AnsweredDemoPrompt);
            Assert.True(DataGlobals.RunInSimulationMode);
            Assert.True(m_oProgram.SplashClosed);
            Assert.Equal(new[] { "Spectrum Analysis", "802.11 Network Discovery", "Logging" },
                m_oProgram.OnUi(f => m_oProgram.Field<KryptonNavigator>("navMain").Pages.Select(p => p.Text).ToArray()));
            Assert.EndsWith("[2.4 GHz Wi-Fi Band]", m_oProgram.OnUi(f => f.Text));
        }
    }
}
