using System;

namespace TortaLix
{
    /// <summary>
    /// Thrown to abandon the message being handled when the session is reset; the control's
    /// message handler catches it and logs it.
    /// </summary>
    public class ResetSessionException : Exception
    {
        public ResetSessionException(string strMessage) : base(strMessage)
        {
        }
    }
}
