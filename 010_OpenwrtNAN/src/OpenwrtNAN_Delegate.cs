using System.Windows.Forms;

namespace OpenwrtNAN
{
    /// <summary>
    /// Callback function declaration to invoke function after closing of frmSplash window
    /// </summary>
    /// <param name="sender">The source of the event.</param>
    /// <param name="e">A <see cref="System.Windows.Forms.FormClosedEventArgs"/> that contains the event data.</param>
    public delegate void Delegate_FormClosed(object sender, FormClosedEventArgs e);
}
