using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Calculator;
using Xunit;

namespace SoldaDor.Tests
{
    [Collection("Program")]
    public class CalculatorTests
    {
        // The box keeps its pop-up in a private field; keys are pressed as the user would type them.
        static frmCalculator PopUp(CalculatorBox box)
        {
            return (frmCalculator)typeof(CalculatorBox).GetField("calculatorForm", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(box);
        }

        static void Press(Control control, string strKeys)
        {
            MethodInfo onKeyPress = typeof(Control).GetMethod("OnKeyPress", BindingFlags.NonPublic | BindingFlags.Instance);
            foreach (char c in strKeys)
            {
                onKeyPress.Invoke(control, new object[] { new KeyPressEventArgs(c) });
            }
        }

        [Fact]
        public void KeyPadResultShowsInBoxAndEnterAccepts()
        {
            using (CalculatorBox box = new CalculatorBox())
            {
                double dSeen = 0;
                int iAccepted = 0;
                box.ValueChanged += (s, v) => dSeen = v;
                box.AcceptOccured += s => iAccepted++;

                Press(PopUp(box), "12*3.5=");
                Assert.Equal("42", box.Text);
                Assert.Equal(42, box.Value);
                Assert.Equal(42, dSeen);

                Press(box.Controls.OfType<TextBox>().Single(), "\r");
                Assert.Equal(1, iAccepted);
            }
        }

        [Fact]
        public void DivideByZeroShowsErrorThatEnterClearsWithoutAccepting()
        {
            using (CalculatorBox box = new CalculatorBox())
            {
                string strError = null;
                int iAccepted = 0;
                box.ErrorOccured += (s, m) => strError = m;
                box.AcceptOccured += s => iAccepted++;

                Press(PopUp(box), "7/0=");
                Assert.Equal("Error", strError);
                Assert.Equal("Error", box.Text);
                Assert.Equal(0, box.Value);

                Press(box.Controls.OfType<TextBox>().Single(), "\r");
                Assert.Equal("", box.Text);
                Assert.Equal(0, iAccepted);
            }
        }
    }
}
