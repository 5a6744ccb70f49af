namespace TortaLix
{
    /// <summary>
    /// The intermod control's start-up splash (IntermodAssist); it is the program's splash form
    /// with its own single instance.
    /// </summary>
    public class frmSplash : SoldaDor.frmSplashBase<frmSplash>
    {
    }
}
