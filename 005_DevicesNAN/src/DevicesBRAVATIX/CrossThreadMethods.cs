using ComponentFactory.Krypton.Toolkit;
using CalvaTro;
using SoldaDor;
using System;
using System.Diagnostics;

namespace DevicesNAN
{
    /// <summary>
    /// CrossThreadMethods Class Implementation
    /// </summary>
    public class CrossThreadMethods
    {
        #region Custom Delegates

        public delegate void Delegate_ClosePleaseWait();   
        public delegate void Delegate_ClosePerformingSingleScan();

        #endregion


        #region Static Methods

        /// <summary>
        /// ClosePleaseWait
        /// </summary>
        public static void ClosePleaseWait()
        {
            // If we are not in the context of the thread that created the current control object 
            // we need to invoke a delegate, to avoid exceptions while doing ResetForm()
            if (true == frmPleaseWait2.Instance.InvokeRequired)
            {
                // Re-posts this same method to the UI thread and returns at once, so the close
                // runs later on that thread and the caller does not wait for it.
                Delegate_ClosePleaseWait DelegateNow = new Delegate_ClosePleaseWait(ClosePleaseWait);
                frmPleaseWait2.Instance.BeginInvoke(DelegateNow);
                return;
            }

            try
            {
                frmPleaseWait2.ClosePleaseWait();
            }
            catch (Exception ex)
            {
                // Failures are logged and asserted rather than rethrown, so a worker thread that
                // asks for the close is never interrupted by it.
                DataGlobals.DbgView_PrintFileAndLineNumber("");
                DataGlobals.DbgView_Exception(ex.Message.ToString());
                Trace.Assert(false);
            }
        }

        /// <summary>
        /// ClosePerformingSingleScan
        /// </summary>
        public static void ClosePerformingSingleScan()
        {
            // If we are not in the context of the thread that created the current control object 
            // we need to invoke a delegate, to avoid exceptions while doing ResetForm()
            if (true == frmPerformingSingleScan.Instance.InvokeRequired)
            {
                // Same hand-off as ClosePleaseWait: the call is queued on the form's thread with
                // BeginInvoke and this thread returns without blocking.
                Delegate_ClosePerformingSingleScan DelegateNow = new Delegate_ClosePerformingSingleScan(ClosePerformingSingleScan);
                frmPerformingSingleScan.Instance.BeginInvoke(DelegateNow);
                return;
            }

            try
            {
                SoldaDor.frmPerformingSingleScan.CloseForm();
            }
            catch (Exception ex)
            {
                // Logged and asserted only; the exception does not reach the caller.
                DataGlobals.DbgView_PrintFileAndLineNumber("");
                DataGlobals.DbgView_Exception(ex.Message.ToString());
                Trace.Assert(false);
            }
        }
        #endregion
    }
}
