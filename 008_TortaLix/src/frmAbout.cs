namespace TortaLix
{
    /// <summary>
    /// About box of the intermod program's main form: the program's About box, with the stored
    /// serial number.
    /// </summary>
    public class frmAbout : SoldaDor.frmAboutBase
    {
        public frmAbout() : base(SoldaDor.AppMainForm.SerialNumber)
        {
        }
    }
}
