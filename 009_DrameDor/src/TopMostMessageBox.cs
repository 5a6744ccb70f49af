namespace DrameDor
{
    // Static Class to call for a TopMost MessageBox. Normally, the MessageBox shows up at the bottom of the form
    public static class TopMostMessageBox
    {
        // Show a topmost message box
        public static System.Windows.Forms.DialogResult Show(string message, string title, System.Windows.Forms.MessageBoxButtons buttons, System.Windows.Forms.MessageBoxIcon icon)
        {
            // Create a host form that is a TopMost form
            System.Windows.Forms.Form topmostForm = new System.Windows.Forms.Form();
            // Make the host form tiny and place it in the middle of the virtual screen
            topmostForm.Size = new System.Drawing.Size(1, 1);
            topmostForm.StartPosition = System.Windows.Forms.FormStartPosition.Manual;
            System.Drawing.Rectangle rect = System.Windows.Forms.SystemInformation.VirtualScreen;
            // This is half the virtual screen's width and height, measured from 0,0 rather than
            // from rect.Left or rect.Top. For example, 3840 by 1080 gives (1920, 540).
            topmostForm.Location = new System.Drawing.Point((rect.Right - rect.Left) / 2, (rect.Bottom - rect.Top) / 2);
            topmostForm.Show();

            // Make sure this is the topmost form
            topmostForm.Focus();
            topmostForm.BringToFront();
            // TopMost is set after Show, once the window handle exists.
            topmostForm.TopMost = true;

            // Show the MessageBox
            System.Windows.Forms.DialogResult res = System.Windows.Forms.MessageBox.Show(topmostForm, message, title, buttons, icon);
            // The box is modal, so the host form is disposed only after the user closes it.
            topmostForm.Dispose(); // Clean it up
            return res; // Return the MessageBox result
        }
    }
}
