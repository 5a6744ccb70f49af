/*
 * A user control that pairs a read-only text box with a drop-down button opening a frmCalculator
 * popup for entering a number. The text box text is what the Value getter parses, while the Value
 * setter writes only to the popup form; the form reports back through its ValueChanged,
 * NumberKeyPressed and ErrorOccured events, which rewrite the text box and raise this control's
 * own events for the host. Keys typed in the text box are filtered through IsValidDouble, and an
 * operator key opens the calculator with that operator. The current value is saved as the previous
 * value on focus and before each popup, so RestorePreviousValue can put it back.
 */
using System;
using System.Windows.Forms;
using System.Drawing;   
using System.Runtime.InteropServices;
using System.ComponentModel;         
using System.Globalization;

namespace Calculator
{
    public class CalculatorBox : UserControl
    {
        public delegate void ValueChangedEvent(object sender, double value);
        /// <summary>
        /// Both raisers in this class send the value parsed from the text box, not any value passed
        /// in.
        /// </summary>
        public event ValueChangedEvent ValueChanged;

        public delegate void ErrorEvent(object sender, string Message);
        /// <summary>
        /// Raised after the form's error message has been written into the text box.
        /// </summary>
        public event ErrorEvent  ErrorOccured;

        public delegate void AcceptEvent(object sender);
        /// <summary>
        /// Raised on Enter or on leaving the text box with valid text, and through the popup's
        /// accept event once ShowCalculator has wired it.
        /// </summary>
        public event AcceptEvent AcceptOccured;

        /// <summary>
        /// Single popup created in the constructor and reused on every open.
        /// </summary>
        frmCalculator calculatorForm;
        private System.Windows.Forms.TextBox txtCalculator;
        private ComboButton btnDownArrow;
        private IContainer components;

        /// <summary>
        /// Snapshot used by RestorePreviousValue.
        /// </summary>
        private double m_dOurPreviousValue = 0;
        /// <summary>
        /// While false, IsValidDouble rejects the exact strings "0" and ".".
        /// </summary>
        private bool s_bSupports_WSUB1GPLUS_KHz = false;

        public double OurPreviousValue
        {
            get
            {
                return m_dOurPreviousValue;
            }
            set
            {
                m_dOurPreviousValue = value;
            }
        }


        /// <summary>
        /// Used by SetAutoLocation to get this control's position in screen coordinates.
        /// </summary>
        [DllImport("user32.dll")]
        public static extern int GetWindowRect(IntPtr hWnd, out Rect lpRect);
        [DllImport("User32.dll")]
        public static extern int GetClientRect(IntPtr hWnd, out Rect lpRect);

        /// <summary>
        /// Form events are subscribed once here; the caret is set after the designer's initial text
        /// "1".
        /// </summary>
        public CalculatorBox()
        {
            InitializeComponent();
            calculatorForm = new frmCalculator();
            calculatorForm.ValueChanged += new frmCalculator.ValueChangedEvent(calculatorForm_ValueChanged);
            calculatorForm.NumberKeyPressed += new KeyPressEventHandler(calculatorForm_NumberKeyPressed);
            calculatorForm.ErrorOccured += new frmCalculator.ErrorEvent(calculatorForm_ErrorOccured);
            txtCalculator.SelectionStart = 1;
        }

        #region Component Designer generated code

        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose(disposing);
        }

      
        /// <summary>
        /// The text box is anchored left and right and the button right only, so when the control
        /// is resized the button stays at the right edge and the text box stretches.
        /// </summary>
        private void InitializeComponent()
        {
            this.txtCalculator = new System.Windows.Forms.TextBox();
            this.btnDownArrow = new ComboButton();
            this.SuspendLayout();
		    // 
		    // txtCalculator
		    // 
            this.txtCalculator.AcceptsReturn = true;
            this.txtCalculator.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.txtCalculator.BackColor = System.Drawing.Color.Black;
            this.txtCalculator.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtCalculator.ForeColor = System.Drawing.Color.Lime;
            this.txtCalculator.Location = new System.Drawing.Point(0, 0);
            this.txtCalculator.Name = "txtCalculator";
            this.txtCalculator.ReadOnly = true;
            this.txtCalculator.Size = new System.Drawing.Size(76, 20);
            this.txtCalculator.TabIndex = 0;
            this.txtCalculator.Text = "1";
            this.txtCalculator.TextChanged += new System.EventHandler(this.txtCalculator_TextChanged);
            this.txtCalculator.Enter += new System.EventHandler(this.txtCalculator_Enter);
            this.txtCalculator.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtCalculator_KeyPress);
            this.txtCalculator.Leave += new System.EventHandler(this.txtCalculator_Leave);
		    // 
		    // btnDownArrow
		    // 
            this.btnDownArrow.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnDownArrow.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnDownArrow.Font = new System.Drawing.Font("Microsoft Sans Serif", 6.5F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnDownArrow.Location = new System.Drawing.Point(80, 0);
            this.btnDownArrow.Name = "btnDownArrow";
            this.btnDownArrow.Size = new System.Drawing.Size(20, 20);
            this.btnDownArrow.TabIndex = 1;
            this.btnDownArrow.Click += new System.EventHandler(this.btnDownArrow_Click);
		    // 
		    // CalculatorBox
		    // 
            this.Controls.Add(this.btnDownArrow);
            this.Controls.Add(this.txtCalculator);
            this.Name = "CalculatorBox";
            this.Size = new System.Drawing.Size(100, 20);
            this.SizeChanged += new System.EventHandler(this.CalculatorBox_SizeChanged);
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        #endregion

        #region Event Handlers

        private void CalculatorBox_SizeChanged(object sender, System.EventArgs e)
        {
        }

        private void btnDownArrow_Click(object sender, System.EventArgs e)
        {
            ShowCalculator();
        }

        /// <summary>
        /// Same steps as the parameterless overload, but the pressed operator is passed to the
        /// form's Show.
        /// </summary>
        private void ShowCalculator(string Operator)
        {
            // Save the current value of the textbox
            if (txtCalculator.Text.Length > 0)
            {
                this.OurPreviousValue = this.Value;
                calculatorForm.previousValue = this.Value;
            }

            if (this != null && AcceptOccured != null)
            {
                // Removing before adding keeps at most one accept subscription however often the
                // popup opens; it is wired only when the host has a listener.
                calculatorForm.AcceptOccured -= new frmCalculator.AcceptEvent(calculatorForm_AcceptOccurred);
                calculatorForm.AcceptOccured += new frmCalculator.AcceptEvent(calculatorForm_AcceptOccurred);
            }
            // Text that fails validation is normalised to "0" so the form starts from a number.
            if (this.IsValidDouble(txtCalculator.Text))
            {
                this.Value = Double.Parse(txtCalculator.Text);
            }
            else
            {
                txtCalculator.Text = "0";
                this.Value = 0;
            }
            SetAutoLocation();
            calculatorForm.Show(Operator);
        }
        
        /// <summary>
        /// Opened by the drop-down button.
        /// </summary>
        private void ShowCalculator()
        {
            // Save the current value of the textbox
            if (txtCalculator.Text.Length > 0)
            {
                this.OurPreviousValue = this.Value;
                calculatorForm.previousValue = this.Value;
            }

            if (this != null && AcceptOccured != null)
            {
                calculatorForm.AcceptOccured -= new frmCalculator.AcceptEvent(calculatorForm_AcceptOccurred);
                calculatorForm.AcceptOccured += new frmCalculator.AcceptEvent(calculatorForm_AcceptOccurred);
            }
            if (this.IsValidDouble(txtCalculator.Text))
            {
                this.Value = Double.Parse(txtCalculator.Text);
            }
            else
            {
                txtCalculator.Text = "0";
                this.Value = 0;
            }
            SetAutoLocation();
            calculatorForm.Show();
        }

        /// <summary>
        /// Places the popup below the control with right edges aligned, then clamps it to the
        /// working area. Example: control at left 300, width 100, form width 250 gives X = 300 -
        /// 250 + 100 = 150, so the form spans 150 to 400; with left 50, 50 + 100 - 250 is negative
        /// and X becomes 0.
        /// </summary>
        private void SetAutoLocation()
        {
            // Set position
            Rect rect;
            CalculatorBox.GetWindowRect(this.Handle, out rect);
            System.Drawing.Point point = new Point(rect.left, rect.top + this.Height);
            // Possibly move calculator box to the left of this control a little bit
            if (rect.left + this.Width - calculatorForm.Width < 0)
            {
                // Keep inside the Screen as much as possible.
                point.X = 0;
            }
            else
            {
                point.X = rect.left - calculatorForm.Width + this.Width;
            }
            // Don't go off the screen.
            if ((point.X + calculatorForm.Width) > SystemInformation.WorkingArea.Right)
            {
                point.X = SystemInformation.WorkingArea.Right - calculatorForm.Width;
            }
            else if (point.X < 0)
            {
                point.X = 0;
            }

            // If the popup would run past the bottom of the working area it is flipped to sit
            // above the control.
            if ((point.Y + calculatorForm.Height) > SystemInformation.WorkingArea.Bottom)
            {
                point.Y = rect.top - calculatorForm.Height;
            }
            if (point.Y < 0)
            {
                point.Y = 0;
            }
            // Move to the left edge of the screen if left position less than 0
            if (point.X < 0)
            {
                point.X = 0;
            }
            calculatorForm.Location = point; 
        }

        /// <summary>
        /// Taking the snapshot on focus lets RestorePreviousValue undo edits made since then.
        /// </summary>
        private void txtCalculator_Enter(object sender, System.EventArgs e)
        {
            this.OurPreviousValue = this.Value;
            calculatorForm.previousValue = this.Value;
        }

        /// <summary>
        /// Invalid text is cleared; valid text raises AcceptOccured as if Enter had been pressed.
        /// </summary>
        private void txtCalculator_Leave(object sender, System.EventArgs e)
        {
            TextBox txtBox = (TextBox)sender;
            if (!this.IsValidDouble(txtBox.Text))
            {
                txtBox.Text = "";
                return;
            }
            txtBox.SelectionStart = 0;
            calculatorForm_AcceptOccurred(sender);
        }

        /// <summary>
        /// Works out the text the key would produce and sets e.Handled to suppress keys that would
        /// make it invalid. Example: text "12" with caret at 1 and key '5' gives "152", which
        /// parses, so the key passes through.
        /// </summary>
        private void txtCalculator_KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e)
        {
            TextBox txtBox = (TextBox)sender;

            // Backspace always passes through unchecked.
            if (e.KeyChar == 8)
            {
                return;
            }

            if (e.KeyChar == '\r')
            {
                if (!this.IsValidDouble(txtBox.Text))
                {
                    txtBox.Text = "";
                    return;
                }
                txtBox.SelectionStart = 0;
                calculatorForm_AcceptOccurred(sender);
                e.Handled = true;
            }
            // handle reset from Error
            if (txtBox.Text == "Error")
            {
                txtBox.Text = "0";
                e.Handled = true;
                txtBox.SelectionStart = 1;
            }
            // Handle over-writing leading 0
            if (txtBox.Text == "0")
            {
                // Digits 1 to 9 replace a lone leading zero instead of being appended.
                if ("123456789".IndexOf(e.KeyChar.ToString()) >= 0)
                {
                    txtBox.Text = e.KeyChar.ToString();
                    e.Handled = true;
                    txtBox.SelectionStart = 1;
                }
            }
            // Calculate the new value of the text
            string newValue = txtBox.Text;
            if (txtBox.SelectionLength > 0)
            {
                // A selection is replaced by the key, so it is removed before inserting.
                newValue = txtBox.Text.Remove(txtBox.SelectionStart, txtBox.SelectionLength);
            }

            newValue = newValue.Insert(txtBox.SelectionStart, e.KeyChar.ToString());

            // A lone minus is checked as "-0" so starting a negative number passes validation.
            if (newValue == "-")
            {
                newValue = "-0";
            }

            // Allow leading or trailing NumberDecimalSeparator
            if (newValue == System.Globalization.CultureInfo.CurrentCulture.NumberFormat.NumberDecimalSeparator)
            {
                // A lone decimal separator is expanded to a leading zero, with the caret placed
                // after the separator.
                newValue = "0" + System.Globalization.CultureInfo.CurrentCulture.NumberFormat.NumberDecimalSeparator;
                txtBox.Text = newValue;
                e.Handled = true;
                txtBox.SelectionStart = 2;
            }
            // disallow all invalid double values
            if (!this.IsValidDouble(newValue))
            {
                e.Handled = true;
            }
            // Check for valid operators and show calculator The Operator field will tell the calculator which operator was just pressed
            if (newValue != "-0")   // Ignore minus followed by 0
            {
                switch (e.KeyChar)
                {
                    case '*':
                    case '+':
                    case '-':
                    case '/':
                        this.ShowCalculator(e.KeyChar.ToString());
                        break;
                }
            }
        }

        #endregion

        /// <summary>
        /// Empty text, or a null string whose Length access throws, returns false. The "0" and "."
        /// checks compare exact strings, so "0.0" or "00" still pass; everything else must parse
        /// with double.Parse in the current culture.
        /// </summary>
        private bool IsValidDouble(string str)
        {
            try
            {
                if (str.Length < 1)
                {
                    return false;
                }

                // Disallow 0 or a single decimal point unless KHz is supported
                if ((Supports_WSUB1GPLUS_KHz == false) && (str.Equals("0") == true))
                {
                    return false;
                }
                if ((Supports_WSUB1GPLUS_KHz == false) && (str.Equals(".") == true))
                {
                    return false;
                }
                                
                double.Parse(str);
                return true;
            }
            catch
            {
                return false;
            }
        }

        /// <summary>
        /// "Error" is left in place so the message stays visible; any other invalid text is
        /// cleared. ValueChanged is raised after every change, including the clear.
        /// </summary>
        private void txtCalculator_TextChanged(object sender, System.EventArgs e)
        {
            TextBox txtBox = (TextBox)sender;
            string NewValue = txtBox.Text;

            if (NewValue == "Error")
            {
                return;
            }

            if (NewValue == "-")
            {
                NewValue = "-0";
            }

            if (!this.IsValidDouble(NewValue))
            {
                txtBox.Text = "";
                txtBox.SelectionStart = 0;
                txtBox.SelectionLength = 1;
            }
            OnValueChanged(this, this.Value);
        }

        /// <summary>
        /// The arguments are ignored; Value is reread from the text box.
        /// </summary>
        public virtual void OnValueChanged(object sender, double value)
        {
            if (this.ValueChanged != null)
            {
                ValueChanged(this, this.Value);
            }
        }
        /// <summary>
        /// The getter returns 0 for empty, invalid or "Error" text; the setter writes only to the
        /// popup form, not the text box.
        /// </summary>
        public double Value
        {
            get
            {
                double result = 0;
                if (this.IsValidDouble(txtCalculator.Text))
                {
                    result = Double.Parse(txtCalculator.Text);
                }
                else
                {
                    result = 0;
                }
                return result;
            }
            set
            {
                calculatorForm.Value = value;
            }
        }

        private void calculatorForm_ValueChanged(object sender, double value)
        {
            // Comparing first avoids rewriting identical text; when the text is set, TextChanged
            // also runs OnValueChanged before the event below is raised.
            if (txtCalculator.Text != value.ToString())
            {
                txtCalculator.Text = value.ToString();
                txtCalculator.SelectionLength = 0;
                txtCalculator.SelectionStart = txtCalculator.Text.Length;
                if (this.ValueChanged != null)
                {
                    ValueChanged(this, this.Value);
                }
            }
        }

        /// <summary>
        /// Builds up the text from keys pressed on the popup. Example: "12" plus backspace gives
        /// "1"; "1" plus backspace gives "", which fails validation and becomes "0".
        /// </summary>
        private void calculatorForm_NumberKeyPressed(object sender, System.Windows.Forms.KeyPressEventArgs e)
        {
            // Send key strokes
            if ((e.KeyChar == Convert.ToChar(System.Globalization.CultureInfo.CurrentCulture.NumberFormat.NumberDecimalSeparator)) && (txtCalculator.Text.IndexOf(System.Globalization.CultureInfo.CurrentCulture.NumberFormat.NumberDecimalSeparator) >= 0))
            {
                return;
            }
            // Text "0" is replaced by the key, except for the separator, which is appended to give
            // "0.".
            if ((txtCalculator.Text == "0") && (e.KeyChar != Convert.ToChar(System.Globalization.CultureInfo.CurrentCulture.NumberFormat.NumberDecimalSeparator)))
            {
                txtCalculator.Text = e.KeyChar.ToString();
            }
            else
            {
                if (e.KeyChar == 8)
                {
                    if (txtCalculator.Text.Length > 0)
                    {
                        txtCalculator.Text = txtCalculator.Text.Substring(0, txtCalculator.Text.Length - 1);
                    }
                }
                else
                {
                    txtCalculator.Text += e.KeyChar.ToString();
                }
            }
            if (IsValidDouble(txtCalculator.Text))
            {
                this.Value = Double.Parse(txtCalculator.Text);
            }
            else
            {
                txtCalculator.Text = "0";
                this.Value = 0;
            }
        }
        
        /// <summary>
        /// The message is shown in the text box before being forwarded to the host.
        /// </summary>
        private void calculatorForm_ErrorOccured(object sender, string Message)
        {
            txtCalculator.Text = Message;
            if (ErrorOccured != null)
            {
                ErrorOccured(this, Message);
            }
        }

        /// <summary>
        /// Forwards with this control as sender rather than the form.
        /// </summary>
        private void calculatorForm_AcceptOccurred(object sender)
        {
            if (AcceptOccured != null)
            {
                AcceptOccured(this);
            }
        }

        /// <summary>
        /// Writing Text also runs TextChanged, which raises ValueChanged with the restored number.
        /// </summary>
        public void RestorePreviousValue()
        {
            this.Value = this.OurPreviousValue;
            this.Text = this.OurPreviousValue.ToString();
        }

        /// <summary>
        /// Text maps onto the inner text box, so setting it runs the same TextChanged validation as
        /// typing.
        /// </summary>
        public override string Text
        {
            get
            {
                return txtCalculator.Text;
            }
            set
            {
                txtCalculator.Text = value;
            }
        }

        /// <summary>
        /// Changing the flag has no immediate effect; it applies at the next validation.
        /// </summary>
        public bool Supports_WSUB1GPLUS_KHz
        {
            get
            {
                return s_bSupports_WSUB1GPLUS_KHz;
            }
            set
            {
                s_bSupports_WSUB1GPLUS_KHz = value;
            }
        }
    }
}
