using System;
using System.Drawing;
using System.Windows.Forms;

namespace CalvaTro
{
    /// <summary>
    /// Modal question box: the caller fills Lines[] (one text line each, unused ones stay null),
    /// Text (the caption) and MsgButtons, then ShowIt() returns the DialogResult of the button
    /// pressed. Closing the window without a button gives Cancel (No for YesNo).
    /// </summary>
    public class NANMessageBoxA : Form
    {
        public const int MAX_LINES = 10;

        private string[] m_astrLines = new string[MAX_LINES];
        private MessageBoxButtons m_eMsgButtons = MessageBoxButtons.OK;
        private Label m_lblMessage;
        private FlowLayoutPanel m_pnlButtons;

        public string[] Lines
        {
            get { return m_astrLines; }
        }

        public MessageBoxButtons MsgButtons
        {
            get { return m_eMsgButtons; }
            set { m_eMsgButtons = value; }
        }

        public NANMessageBoxA()
        {
            this.m_lblMessage = new Label();
            this.m_pnlButtons = new FlowLayoutPanel();
            this.SuspendLayout();

            this.m_lblMessage.AutoSize = true;
            this.m_lblMessage.Location = new Point(20, 16);
            this.m_lblMessage.MaximumSize = new Size(520, 0);
            this.m_lblMessage.Font = new Font("Microsoft Sans Serif", 10F);
            this.m_lblMessage.Name = "lblMessage";

            this.m_pnlButtons.Dock = DockStyle.Bottom;
            this.m_pnlButtons.FlowDirection = FlowDirection.RightToLeft;
            this.m_pnlButtons.Height = 44;
            this.m_pnlButtons.Padding = new Padding(8);
            this.m_pnlButtons.Name = "pnlButtons";

            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new Size(560, 160);
            this.Controls.Add(this.m_lblMessage);
            this.Controls.Add(this.m_pnlButtons);
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.ShowIcon = false;
            this.ShowInTaskbar = true;
            this.StartPosition = FormStartPosition.CenterScreen;
            this.TopMost = true;
            this.Name = "NANMessageBoxA";
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        public DialogResult ShowIt()
        {
            string strMessage = "";
            foreach (string strLine in m_astrLines)
            {
                if (strLine != null)
                {
                    strMessage += strLine + Environment.NewLine;
                }
            }
            m_lblMessage.Text = strMessage;

            m_pnlButtons.Controls.Clear();
            switch (m_eMsgButtons)
            {
                case MessageBoxButtons.OKCancel:
                    AddButtons_I(new DialogResult[] { DialogResult.OK, DialogResult.Cancel });
                    break;
                case MessageBoxButtons.AbortRetryIgnore:
                    AddButtons_I(new DialogResult[] { DialogResult.Abort, DialogResult.Retry, DialogResult.Ignore });
                    break;
                case MessageBoxButtons.YesNoCancel:
                    AddButtons_I(new DialogResult[] { DialogResult.Yes, DialogResult.No, DialogResult.Cancel });
                    break;
                case MessageBoxButtons.YesNo:
                    AddButtons_I(new DialogResult[] { DialogResult.Yes, DialogResult.No });
                    break;
                case MessageBoxButtons.RetryCancel:
                    AddButtons_I(new DialogResult[] { DialogResult.Retry, DialogResult.Cancel });
                    break;
                default:
                    AddButtons_I(new DialogResult[] { DialogResult.OK });
                    break;
            }
            this.ClientSize = new Size(560, Math.Max(120, m_lblMessage.PreferredHeight + 40 + m_pnlButtons.Height));

            DialogResult result = this.ShowDialog();
            if (m_eMsgButtons == MessageBoxButtons.YesNo && result == DialogResult.Cancel)
            {
                result = DialogResult.No;
            }
            return result;
        }

        /// <summary>
        /// The first button is the default (Enter); the last one answers Esc.
        /// </summary>
        private void AddButtons_I(DialogResult[] aeResults)
        {
            Button[] aoButtons = new Button[aeResults.Length];
            for (int i = 0; i < aeResults.Length; i++)
            {
                Button btn = new Button();
                btn.Text = aeResults[i].ToString();
                btn.Name = "btn" + aeResults[i].ToString();
                btn.DialogResult = aeResults[i];
                btn.Size = new Size(88, 28);
                aoButtons[i] = btn;
            }
            // RightToLeft flow: add the last button first so the first one ends up leftmost
            for (int i = aoButtons.Length - 1; i >= 0; i--)
            {
                m_pnlButtons.Controls.Add(aoButtons[i]);
            }
            this.AcceptButton = aoButtons[0];
            this.CancelButton = aoButtons[aoButtons.Length - 1];
        }
    }
}
