using System;
using System.Windows.Forms;

using CalvaTro;

namespace TortaLix
{
    /// <summary>
    /// "Importing..." notice of a frequency set import. The reader closes it when the file
    /// cannot be read, before it reports the error.
    /// </summary>
    public class frmImportingFrequencySet : Form
    {
        private static frmImportingFrequencySet s_Instance = null;

        public frmImportingFrequencySet()
        {
            this.Text = "Importing Frequency Set...";
            this.ClientSize = new System.Drawing.Size(300, 40);
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.ControlBox = false;
            this.StartPosition = FormStartPosition.CenterScreen;
        }

        public static void CloseForm()
        {
            frmImportingFrequencySet frm = s_Instance;
            s_Instance = null;
            if (frm != null)
            {
                DataGlobals.OurMainUiContext.Post(delegate { frm.Close(); }, null);
            }
        }
    }
}
