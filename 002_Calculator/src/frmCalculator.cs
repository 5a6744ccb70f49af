using System;
using System.Windows.Forms;
using System.Drawing;
using System.Globalization;

namespace Calculator
{
    /// <summary>
    /// The pop-up key pad of CalculatorBox. The box's text box is the display: digits, the decimal
    /// separator and backspace go to the box through NumberKeyPressed, and the box writes the number
    /// it then shows back into Value. Operators, "=" and Enter work on Value and send each result
    /// back through ValueChanged; Enter also raises AcceptOccured, Escape returns to previousValue.
    /// </summary>
    public class frmCalculator : Form
    {
        public delegate void ValueChangedEvent(object sender, double value);
        public event ValueChangedEvent ValueChanged;

        public delegate void ErrorEvent(object sender, string Message);
        public event ErrorEvent ErrorOccured;

        public delegate void AcceptEvent(object sender);
        public event AcceptEvent AcceptOccured;

        public event KeyPressEventHandler NumberKeyPressed;

        // The value the box showed before the calculator opened. Escape returns to it.
        public double previousValue = 0;

        private double m_dValue = 0;            // the number on display
        private double m_dOperand = 0;          // left operand of the pending operator
        private string m_strOperator = "";      // pending operator, "" when none
        private bool m_bNewEntry = true;        // the next digit starts a new number
        private char m_cSeparator = Convert.ToChar(CultureInfo.CurrentCulture.NumberFormat.NumberDecimalSeparator);

        public frmCalculator()
        {
            // Key pad 4 wide; "\b" is backspace, "\r" is OK (Enter).
            string strKeys = "789/456*123-0" + m_cSeparator + "=+C\b\r";
            this.SuspendLayout();
            for (int i = 0; i < strKeys.Length; i++)
            {
                Button btnKey = new Button();
                btnKey.Tag = strKeys[i];
                btnKey.Text = (strKeys[i] == '\b') ? "<-" : ((strKeys[i] == '\r') ? "OK" : strKeys[i].ToString());
                btnKey.TabStop = false;
                btnKey.Bounds = new Rectangle(2 + (i % 4) * 30, 2 + (i / 4) * 26, (strKeys[i] == '\r') ? 58 : 28, 24);
                btnKey.Click += new EventHandler(this.btnKey_Click);
                this.Controls.Add(btnKey);
            }
            this.ClientSize = new Size(122, 132);
            this.FormBorderStyle = FormBorderStyle.FixedToolWindow;
            this.KeyPreview = true;
            this.ShowInTaskbar = false;
            this.StartPosition = FormStartPosition.Manual;
            this.TopMost = true;
            this.Text = "Calculator";
            this.KeyPress += new KeyPressEventHandler(this.frmCalculator_KeyPress);
            this.Deactivate += new EventHandler(this.frmCalculator_Deactivate);
            this.FormClosing += new FormClosingEventHandler(this.frmCalculator_FormClosing);
            this.ResumeLayout(false);
        }

        /// <summary>
        /// A new value goes to the box through ValueChanged (so a value set in code shows); the
        /// same value raises nothing, so a number the box is typing ("1.") keeps its text.
        /// </summary>
        public double Value
        {
            get
            {
                return m_dValue;
            }
            set
            {
                if (m_dValue != value)
                {
                    SetValue(value);
                }
            }
        }

        public new void Show()
        {
            m_strOperator = "";
            m_bNewEntry = true;
            base.Show();
            this.Activate();
        }

        /// <summary>
        /// Opens with Operator already pressed: Value is its left operand.
        /// </summary>
        public void Show(string Operator)
        {
            this.Show();
            if (Operator != null && Operator.Length > 0)
            {
                ProcessKey(Operator[0]);
            }
        }

        private void ProcessKey(char cKey)
        {
            if (cKey == '.' || cKey == ',')
            {
                cKey = m_cSeparator;
            }
            if (Char.IsDigit(cKey) || cKey == m_cSeparator || cKey == '\b')
            {
                if (m_bNewEntry && cKey != '\b')
                {
                    // Clears the display so the box starts the new number.
                    m_bNewEntry = false;
                    SetValue(0);
                }
                if (NumberKeyPressed != null)
                {
                    NumberKeyPressed(this, new KeyPressEventArgs(cKey));
                }
            }
            else if ("+-*/".IndexOf(cKey) >= 0)
            {
                // A second operator after a new number works out the pending one first: 2 + 3 * gives 5 *.
                if (!m_bNewEntry && m_strOperator.Length > 0 && !Calculate())
                {
                    return;
                }
                m_dOperand = m_dValue;
                m_strOperator = cKey.ToString();
                m_bNewEntry = true;
            }
            else if (cKey == '=' || cKey == '\r')
            {
                if (m_strOperator.Length > 0 && !Calculate())
                {
                    return;
                }
                m_strOperator = "";
                m_bNewEntry = true;
                if (cKey == '\r')
                {
                    this.Hide();
                    if (AcceptOccured != null)
                    {
                        AcceptOccured(this);
                    }
                }
            }
            else if (cKey == 'c' || cKey == 'C')
            {
                m_strOperator = "";
                m_bNewEntry = true;
                SetValue(0);
            }
            else if (cKey == (char)27)
            {
                m_strOperator = "";
                m_bNewEntry = true;
                SetValue(previousValue);
                this.Hide();
            }
        }

        /// <summary>
        /// Applies the pending operator to the left operand and Value. Dividing by zero raises
        /// ErrorOccured with "Error", which the box shows until the next key.
        /// </summary>
        private bool Calculate()
        {
            double dResult = m_dValue;
            switch (m_strOperator)
            {
                case "+":
                    dResult = m_dOperand + m_dValue;
                    break;
                case "-":
                    dResult = m_dOperand - m_dValue;
                    break;
                case "*":
                    dResult = m_dOperand * m_dValue;
                    break;
                case "/":
                    if (m_dValue == 0)
                    {
                        m_strOperator = "";
                        m_bNewEntry = true;
                        m_dValue = 0;
                        if (ErrorOccured != null)
                        {
                            ErrorOccured(this, "Error");
                        }
                        return false;
                    }
                    dResult = m_dOperand / m_dValue;
                    break;
            }
            SetValue(dResult);
            return true;
        }

        private void SetValue(double dValue)
        {
            m_dValue = dValue;
            if (ValueChanged != null)
            {
                ValueChanged(this, dValue);
            }
        }

        private void btnKey_Click(object sender, EventArgs e)
        {
            ProcessKey((char)((Button)sender).Tag);
        }

        private void frmCalculator_KeyPress(object sender, KeyPressEventArgs e)
        {
            ProcessKey(e.KeyChar);
            e.Handled = true;
        }

        /// <summary>
        /// Enter and Escape would otherwise click the focused key or close nothing.
        /// </summary>
        protected override bool ProcessDialogKey(Keys keyData)
        {
            if (keyData == Keys.Enter || keyData == Keys.Escape)
            {
                ProcessKey((keyData == Keys.Enter) ? '\r' : (char)27);
                return true;
            }
            return base.ProcessDialogKey(keyData);
        }

        private void frmCalculator_Deactivate(object sender, EventArgs e)
        {
            this.Hide();
        }

        private void frmCalculator_FormClosing(object sender, FormClosingEventArgs e)
        {
            // The box keeps one form for its lifetime: closing only hides it.
            if (e.CloseReason == CloseReason.UserClosing)
            {
                e.Cancel = true;
                this.Hide();
            }
        }
    }
}
