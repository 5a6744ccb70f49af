using System;
using System.Windows.Forms;
using System.Diagnostics;
using System.IO;
using ComponentFactory.Krypton.Toolkit;
using System.Drawing;
using CalvaTro;
using ZensaVo;
using ControlsNAN;
using GridCtrl;


namespace TortaLix
{
    /// <summary>
    /// 
    /// Helper class for holding any needed state variables for when we create 
    /// our IMD worker thread class instance - as well as the method to which 
    /// we're going to assign the thread object - and finally the thread object 
    /// itself.
    /// 
    /// NOTE - when it is created, the constructor for this object expects one 
    /// parameter.  This (object) parameter contains an array of objects from 
    /// which we extract all the needed data members by simply retyping the 
    /// data back into our local (object) data members.
    /// 
    /// This was written at a time shortly after BCL thread member functions had 
    /// to have a void signature - no parameters, no return value.  So, this 
    /// was a necessary - if a bit complicated - workaround.  
    /// 
    /// </summary>
    public class ThreadProcWrapper_Worker
    {



        /// <summary>
        /// Our thread cannot run off into space calculating forever.  We have to enable the 
        /// user to halt the calculations because they may be in a hurry or because they 
        /// accidentally clicked "OK" instead of "Cancel" while typing in data.
        /// </summary>
        public void Abort()
        {
            // Setting the abort flag first gives the worker a chance to stop by itself before Join
            // is tried. Thread.Abort is used only if the thread is still running after the
            // timeout.
            CtlMainIMD.AbortIntermodCalculation = true;

            if (CtlMainIMD.m_thdWorker != null)
            {
                // If we don't Join() our thread for a maximum of 10 seconds, we'll Abort() it.
                TimeSpan theTimeout = new TimeSpan(0, 0, 10);

                // Join returns false when the thread has not ended within the ten seconds. Called
                // from the UI thread, this blocks the UI for up to that long.
                if (false == CtlMainIMD.m_thdWorker.Join(theTimeout))
                {
                    CtlMainIMD.m_thdWorker.Abort();
                    // The worker's own exit code never runs after Abort, so its exit steps are
                    // done here in its place.
                    CtlMainIMD.IntermodCalculationExited = true;
                    CrossThreadMessageTo_SendMessageToMainHwnd(InteropDataType.eInteropData_ExitWaitCursor);
                    CtlMainIMD.IsGeneratorRunning = false;
                    CrossThreadMethod_SetControlStates();
                }
            }
        }

        /// <summary>
        /// Defaults that are used only until the constructor overwrites them from the parameter
        /// array.
        /// </summary>
        private CalcMode m_eWhichCalcMode = CalcMode.eCalcMode_PureListing;
        private string m_strOptionalParamter = "";

        /// <summary>
        /// Constructor.  When it is created, CtlMainIMD expects one parameter.  
        /// This parameter contains an array of objects from which we extract 
        /// all the needed data members by simply retyping the data back into 
        /// our local data members.
        /// 
        /// ThreadProcWrapper_Worker
        /// </summary>
        /// <param name="lParams">
        /// An object containing an array of objects which we will by de-serialized into the thread worker 
        /// vars as they will be needed for this thread instance.
        /// </param>
        public ThreadProcWrapper_Worker(object lParams)
        {
            // This array of objects will contain the collection of our 
            // applications global data objects that need to be saved at the time 
            // the thread procedure is copied from constructor parameters.

            object[] myParams = new object[2];
            // The new array of two made above is thrown away; the cast replaces it. lParams must
            // be an object[] with at least two items, or this throws.
            myParams = (object[])lParams;

            // Item 0 must be a boxed CalcMode and item 1 a string. Any other type makes these
            // casts throw InvalidCastException.
            m_eWhichCalcMode = (CalcMode)(myParams[0]);
            m_strOptionalParamter = (string)(myParams[1]);
        }


        // These methods are a concession for safety concerns when 
        // calling forms methods accross the thread divide.  They 
        // take care of invoking even for calls which otherwise 
        // would not seem to have the need.  (Between the forms 
        // and the thread helper class, there are a lot more 
        // cross thread calls than one might expect!)



        #region ThreadProcWrapper_CrossThreadOberlay


        /// <summary>
        /// AKA - CrossThreadMethod_SendMessageToMainHwnd
        /// </summary>
        /// <param name="eMsgType"></param>
        public static void CrossThreadMessageTo_SendMessageToMainHwnd(InteropDataType eMsgType)
        {
            // The same method is sent again through Invoke, so the second call runs on the UI
            // thread, where InvokeRequired is false.
            if (CtlMainIMD.m_MainForm.InvokeRequired)
            {
                Delegate_SendMessageToMainHwnd del = new Delegate_SendMessageToMainHwnd(CrossThreadMessageTo_SendMessageToMainHwnd);
                // Invoke is synchronous, so the worker waits here until the main window has
                // handled the message.
                CtlMainIMD.m_MainForm.Invoke(del, new Object[] { eMsgType });
                return;
            }

            CtlMainIMD.SendMessageToMainHwnd(eMsgType);
        }

        /// <summary>
        /// 
        /// If we are calling from a thread context, kick the procedure
        /// back into the UI thread so that we can safely display this
        /// Krypton message box to the user.
        /// 
        /// </summary>
        public delegate void Delegate_ClearTransmittersGrid();
        /// <summary>
        /// Each delegate matches the signature of the method that re-invokes itself, so Invoke can
        /// pass the same arguments back in.
        /// </summary>
        private delegate void Delegate_KryptonMessageBox(string strText, string strCaption,
                    MessageBoxButtons msgButton, MessageBoxIcon msgIcon);
        public delegate void Delegate_LogTextClear();
        public delegate void Delegate_LogTextEvent(Color TextColor, string EventText);
        private delegate void Delegate_ResetAllCharts();
        private delegate void Delegate_RestoreGlobalSettings();
        private delegate void Delegate_SaveGlobalSettings();
        private delegate void Delegate_SendMessageToMainHwnd(InteropDataType eMsgType);
        private delegate void Delegate_SetControlStates();
        private delegate bool Delegate_SmartSet_PrepStage1();
        private delegate bool Delegate_SmartSet_PrepStage2();
        private delegate bool Delegate_SmartSet_PrepStage3();
        private delegate bool Delegate_SmartSet_PrepStage4();
        /// <summary>
        /// This delegate's type is not used. CrossThreadMethod_UpdateHitCounter wraps itself in
        /// Delegate_LogTextClear, which has the same void, no-argument signature.
        /// </summary>
        public delegate void Delegate_UpdateHitCounter();
        private delegate bool Delegate_ValidateAllSettings();


        public static void CrossThreadMethod_KryptonMessageBox(string strText, string strCaption,
                    MessageBoxButtons msgButton, MessageBoxIcon msgIcon)
        {
            // Invoke blocks until the user closes the box, so the calling thread waits for that
            // answer.
            if (CtlMainIMD.m_MainForm.InvokeRequired)
            {
                Delegate_KryptonMessageBox del = new Delegate_KryptonMessageBox(CrossThreadMethod_KryptonMessageBox);
                CtlMainIMD.m_MainForm.Invoke(del, new Object[] { strText, strCaption, msgButton, msgIcon });
                return;
            }

            KryptonMessageBox.Show(strText, strCaption, msgButton, msgIcon);
        }


        /// <summary>
        /// 
        /// If we are calling from a thread context, kick the procedure
        /// back into the UI thread so that we can safely handle this 
        /// call into the main form control collections.
        /// 
        /// </summary>
        public static void CrossThreadMethod_ResetAllCharts()
        {
            if (CtlMainIMD.m_MainForm.InvokeRequired)
            {
                Delegate_ResetAllCharts del = new Delegate_ResetAllCharts(CrossThreadMethod_ResetAllCharts);
                CtlMainIMD.m_MainForm.Invoke(del, new Object[] { });
                return;
            }

            OurCharts.ResetAllCharts();
        }


        /// <summary>
        /// 
        /// If we are calling from a thread context, kick the procedure
        /// back into the UI thread so that we can safely handle this 
        /// call into the main form control collections.
        /// 
        /// </summary>
        public static void CrossThreadMethod_SetControlStates()
        {
            if (CtlMainIMD.m_MainForm.InvokeRequired)
            {
                Delegate_SetControlStates del = new Delegate_SetControlStates(CrossThreadMethod_SetControlStates);
                CtlMainIMD.m_MainForm.Invoke(del, new Object[] { });
                return;
            }

            CtlMainIMD.m_MainForm.SetControlStates();
        }


        /// <summary>
        /// 
        /// If we are calling from a thread context, kick the procedure
        /// back into the UI thread so that we can safely handle this 
        /// call into the main form control collections.
        /// 
        /// </summary>
        public static bool CrossThreadMethod_ValidateAllSettings()
        {
            if (CtlMainIMD.m_MainForm.InvokeRequired)
            {
                Delegate_ValidateAllSettings del = new Delegate_ValidateAllSettings(CrossThreadMethod_ValidateAllSettings);
                // Invoke returns the delegate's result boxed as object, so it must be unboxed back
                // to bool.
                return (bool)CtlMainIMD.m_MainForm.Invoke(del, new Object[] { });
            }

            return CtlMainIMD.m_MainForm.Validate_AllSettings();
        }

        /// <summary>
        /// 
        /// If we are calling from a thread context, kick the procedure
        /// back into the UI thread so that we can safely handle this 
        /// call into the main form control collections.
        /// 
        /// </summary>
        public static void CrossThreadMethod_SaveGlobalSettings()
        {
            if (CtlMainIMD.m_MainForm.InvokeRequired)
            {
                Delegate_SaveGlobalSettings del = new Delegate_SaveGlobalSettings(CrossThreadMethod_SaveGlobalSettings);
                CtlMainIMD.m_MainForm.Invoke(del, new Object[] { });
                return;
            }

            CtlMainIMD.m_MainForm.SaveGlobalSettings();
        }

        /// <summary>
        /// 
        /// If we are calling from a thread context, kick the procedure
        /// back into the UI thread so that we can safely handle this 
        /// call into the main form control collections.
        /// 
        /// </summary>
        public static void CrossThreadMethod_RestoreGlobalSettings()
        {
            if (CtlMainIMD.m_MainForm.InvokeRequired)
            {
                Delegate_RestoreGlobalSettings del = new Delegate_RestoreGlobalSettings(CrossThreadMethod_RestoreGlobalSettings);
                CtlMainIMD.m_MainForm.Invoke(del, new Object[] { });
                return;
            }

            CtlMainIMD.m_MainForm.RestoreGlobalSettings();
        }


        /// <summary>
        /// The PrepStage methods keep their results in these static fields. The invoked call's
        /// return value is dropped, and the worker side reads the field instead once Invoke
        /// returns.
        /// </summary>
        private static bool rc_PrepStage1 = true;
        private static bool rc_PrepStage2 = true;
        private static bool rc_PrepStage3 = true;
        private static bool rc_PrepStage4 = true;
        /// <summary>
        /// This is shared static state, written by whichever worker mode is running. It holds the
        /// candidate count returned by the PopulateCandidates methods.
        /// </summary>
        private static int iMaxNAttempts = 0;
        /// <summary>
        /// 
        /// If we are calling from a thread context, kick the procedure
        /// back into the UI thread so that we can safely handle this 
        /// call into the main form control collections.
        /// 
        /// </summary>
        public static bool CrossThreadMethod_SmartSet_PrepStage1()
        {
            if (CtlMainIMD.m_MainForm.InvokeRequired)
            {
                Delegate_SmartSet_PrepStage1 del = new Delegate_SmartSet_PrepStage1(CrossThreadMethod_SmartSet_PrepStage1);
                CtlMainIMD.m_MainForm.Invoke(del, new Object[] { });
                // Invoke is synchronous, so rc_PrepStage1 already holds the result of the
                // UI-thread run by the time it is read here.
                return rc_PrepStage1;
            }

            // All option checkboxes are cleared first so each stage begins from the same known
            // state. Each stage then re-enables only the intermod orders it needs.
            CtlMainIMD.m_MainForm.GetCheckBox2Tx3rdOrder.Checked = false;
            CtlMainIMD.m_MainForm.GetCheckBox3Tx3rdOrder.Checked = false;
            CtlMainIMD.m_MainForm.GetCheckBox2Tx5thOrder.Checked = false;
            CtlMainIMD.m_MainForm.GetCheckBoxMaxSep3TxFrequencies.Checked = false;
            CtlMainIMD.m_MainForm.GetCheckBoxMaxSepAllFrequencies.Checked = false;

            // In spectrum-trace smart-set mode the start and end frequencies are left alone. In
            // every other mode they are copied from the second pair of fields.
            if (DataGlobals.OurCalcMode != CalcMode.eCalcMode_SmartSet_FromSpectrumTraceXML)
            {
                CtlMainIMD.m_MainForm.GetNumtxtStartFreq.Value = CtlMainIMD.m_MainForm.GetNumtxtStartFreq3.Value;
                CtlMainIMD.m_MainForm.GetNumtxtEndFreq.Value = CtlMainIMD.m_MainForm.GetNumtxtEndFreq3.Value;
            }

            // This assigns the value to itself, so the bandwidth stays as the user entered it.
            CtlMainIMD.m_MainForm.GetNumtxtSignalBandwidth.Value = CtlMainIMD.m_MainForm.GetNumtxtSignalBandwidth.Value;
            // These fixed limits are the same in all four prep stages. Only the set of checked
            // intermod orders differs between stages.
            CtlMainIMD.m_MainForm.GetNumtxt2Tx3rdIntermods.Value = 99;
            CtlMainIMD.m_MainForm.GetNumtxt3Tx3rdIntermods.Value = 49;
            CtlMainIMD.m_MainForm.GetNumtxt2Tx5thIntermods.Value = 89;
            CtlMainIMD.m_MainForm.GetNumtxtMaxSep3TxFrequencies.Value = 40;
            CtlMainIMD.m_MainForm.GetNumtxtMaxSepAllFrequencies.Value = 100;
            CtlMainIMD.m_MainForm.GetNumtxtStepSize.Value = 25;

            // Include 2-Tx 3rd Order Intermods
            CtlMainIMD.m_MainForm.GetCheckBox2Tx3rdOrder.Checked = true;
            // The count field is disabled once its order is forced on, so the user cannot change
            // it during the smart-set run.
            CtlMainIMD.m_MainForm.GetNumtxt2Tx3rdIntermods.Enabled = false;

            // The stage result is whatever form validation says about the settings it has just
            // written.
            if (false == CtlMainIMD.m_MainForm.Validate_AllSettings())
            {
                rc_PrepStage1 = false;
                return rc_PrepStage1;
            }

            rc_PrepStage1 = true;
            return rc_PrepStage1;
        }
        /// <summary>
        /// 
        /// If we are calling from a thread context, kick the procedure
        /// back into the UI thread so that we can safely handle this 
        /// call into the main form control collections.
        /// 
        /// </summary>
        public static bool CrossThreadMethod_SmartSet_PrepStage2()
        {
            if (CtlMainIMD.m_MainForm.InvokeRequired)
            {
                Delegate_SmartSet_PrepStage2 del = new Delegate_SmartSet_PrepStage2(CrossThreadMethod_SmartSet_PrepStage2);
                CtlMainIMD.m_MainForm.Invoke(del, new Object[] { });
                return rc_PrepStage2;
            }

            // Stage 2 is stage 1 plus 2-Tx 5th-order intermods.
            CtlMainIMD.m_MainForm.GetCheckBox2Tx3rdOrder.Checked = false;
            CtlMainIMD.m_MainForm.GetCheckBox3Tx3rdOrder.Checked = false;
            CtlMainIMD.m_MainForm.GetCheckBox2Tx5thOrder.Checked = false;
            CtlMainIMD.m_MainForm.GetCheckBoxMaxSep3TxFrequencies.Checked = false;
            CtlMainIMD.m_MainForm.GetCheckBoxMaxSepAllFrequencies.Checked = false;

            if (DataGlobals.OurCalcMode != CalcMode.eCalcMode_SmartSet_FromSpectrumTraceXML)
            {
                CtlMainIMD.m_MainForm.GetNumtxtStartFreq.Value = CtlMainIMD.m_MainForm.GetNumtxtStartFreq3.Value;
                CtlMainIMD.m_MainForm.GetNumtxtEndFreq.Value = CtlMainIMD.m_MainForm.GetNumtxtEndFreq3.Value;
            }


            CtlMainIMD.m_MainForm.GetNumtxtSignalBandwidth.Value = CtlMainIMD.m_MainForm.GetNumtxtSignalBandwidth.Value;
            CtlMainIMD.m_MainForm.GetNumtxt2Tx3rdIntermods.Value = 99;
            CtlMainIMD.m_MainForm.GetNumtxt3Tx3rdIntermods.Value = 49;
            CtlMainIMD.m_MainForm.GetNumtxt2Tx5thIntermods.Value = 89;
            CtlMainIMD.m_MainForm.GetNumtxtMaxSep3TxFrequencies.Value = 40;
            CtlMainIMD.m_MainForm.GetNumtxtMaxSepAllFrequencies.Value = 100;
            CtlMainIMD.m_MainForm.GetNumtxtStepSize.Value = 25;

            // Include 2-Tx 3rd Order Intermods
            CtlMainIMD.m_MainForm.GetCheckBox2Tx3rdOrder.Checked = true;
            CtlMainIMD.m_MainForm.GetNumtxt2Tx3rdIntermods.Enabled = false;

            // Include 2-Tx 5th Order Intermods
            CtlMainIMD.m_MainForm.GetCheckBox2Tx5thOrder.Checked = true;
            CtlMainIMD.m_MainForm.GetNumtxt2Tx5thIntermods.Enabled = false;

            if (false == CtlMainIMD.m_MainForm.Validate_AllSettings())
            {
                rc_PrepStage2 = false;
                return rc_PrepStage2;
            }

            rc_PrepStage2 = true;
            return rc_PrepStage2;
        }
        /// <summary>
        /// 
        /// If we are calling from a thread context, kick the procedure
        /// back into the UI thread so that we can safely handle this 
        /// call into the main form control collections.
        /// 
        /// </summary>
        public static bool CrossThreadMethod_SmartSet_PrepStage3()
        {
            if (CtlMainIMD.m_MainForm.InvokeRequired)
            {
                Delegate_SmartSet_PrepStage3 del = new Delegate_SmartSet_PrepStage3(CrossThreadMethod_SmartSet_PrepStage3);
                CtlMainIMD.m_MainForm.Invoke(del, new Object[] { });
                return rc_PrepStage3;
            }

            // Stage 3 is stage 1 plus 3-Tx 3rd-order intermods.
            CtlMainIMD.m_MainForm.GetCheckBox2Tx3rdOrder.Checked = false;
            CtlMainIMD.m_MainForm.GetCheckBox3Tx3rdOrder.Checked = false;
            CtlMainIMD.m_MainForm.GetCheckBox2Tx5thOrder.Checked = false;
            CtlMainIMD.m_MainForm.GetCheckBoxMaxSep3TxFrequencies.Checked = false;
            CtlMainIMD.m_MainForm.GetCheckBoxMaxSepAllFrequencies.Checked = false;

            if (DataGlobals.OurCalcMode != CalcMode.eCalcMode_SmartSet_FromSpectrumTraceXML)
            {
                CtlMainIMD.m_MainForm.GetNumtxtStartFreq.Value = CtlMainIMD.m_MainForm.GetNumtxtStartFreq3.Value;
                CtlMainIMD.m_MainForm.GetNumtxtEndFreq.Value = CtlMainIMD.m_MainForm.GetNumtxtEndFreq3.Value;
            }


            CtlMainIMD.m_MainForm.GetNumtxtSignalBandwidth.Value = CtlMainIMD.m_MainForm.GetNumtxtSignalBandwidth.Value;
            CtlMainIMD.m_MainForm.GetNumtxt2Tx3rdIntermods.Value = 99;
            CtlMainIMD.m_MainForm.GetNumtxt3Tx3rdIntermods.Value = 49;
            CtlMainIMD.m_MainForm.GetNumtxt2Tx5thIntermods.Value = 89;
            CtlMainIMD.m_MainForm.GetNumtxtMaxSep3TxFrequencies.Value = 40;
            CtlMainIMD.m_MainForm.GetNumtxtMaxSepAllFrequencies.Value = 100;
            CtlMainIMD.m_MainForm.GetNumtxtStepSize.Value = 25;

            // Include 2-Tx 3rd Order Intermods
            CtlMainIMD.m_MainForm.GetCheckBox2Tx3rdOrder.Checked = true;
            CtlMainIMD.m_MainForm.GetNumtxt2Tx3rdIntermods.Enabled = false;

            // Include 3-Tx 3rd Order Intermods
            CtlMainIMD.m_MainForm.GetCheckBox3Tx3rdOrder.Checked = true;
            CtlMainIMD.m_MainForm.GetNumtxt3Tx3rdIntermods.Enabled = false;

            if (false == CtlMainIMD.m_MainForm.Validate_AllSettings())
            {
                rc_PrepStage3 = false;
                return rc_PrepStage3;
            }

            rc_PrepStage3 = true;
            return rc_PrepStage3;
        }
        /// <summary>
        /// 
        /// If we are calling from a thread context, kick the procedure
        /// back into the UI thread so that we can safely handle this 
        /// call into the main form control collections.
        /// 
        /// </summary>
        public static bool CrossThreadMethod_SmartSet_PrepStage4()
        {
            if (CtlMainIMD.m_MainForm.InvokeRequired)
            {
                Delegate_SmartSet_PrepStage4 del = new Delegate_SmartSet_PrepStage4(CrossThreadMethod_SmartSet_PrepStage4);
                CtlMainIMD.m_MainForm.Invoke(del, new Object[] { });
                return rc_PrepStage4;
            }

            // Stage 4 turns on all three intermod orders: 2-Tx 3rd, 3-Tx 3rd and 2-Tx 5th.
            CtlMainIMD.m_MainForm.GetCheckBox2Tx3rdOrder.Checked = false;
            CtlMainIMD.m_MainForm.GetCheckBox3Tx3rdOrder.Checked = false;
            CtlMainIMD.m_MainForm.GetCheckBox2Tx5thOrder.Checked = false;
            CtlMainIMD.m_MainForm.GetCheckBoxMaxSep3TxFrequencies.Checked = false;
            CtlMainIMD.m_MainForm.GetCheckBoxMaxSepAllFrequencies.Checked = false;

            if (DataGlobals.OurCalcMode != CalcMode.eCalcMode_SmartSet_FromSpectrumTraceXML)
            {
                CtlMainIMD.m_MainForm.GetNumtxtStartFreq.Value = CtlMainIMD.m_MainForm.GetNumtxtStartFreq3.Value;
                CtlMainIMD.m_MainForm.GetNumtxtEndFreq.Value = CtlMainIMD.m_MainForm.GetNumtxtEndFreq3.Value;
            }


            CtlMainIMD.m_MainForm.GetNumtxtSignalBandwidth.Value = CtlMainIMD.m_MainForm.GetNumtxtSignalBandwidth.Value;
            CtlMainIMD.m_MainForm.GetNumtxt2Tx3rdIntermods.Value = 99;
            CtlMainIMD.m_MainForm.GetNumtxt3Tx3rdIntermods.Value = 49;
            CtlMainIMD.m_MainForm.GetNumtxt2Tx5thIntermods.Value = 89;
            CtlMainIMD.m_MainForm.GetNumtxtMaxSep3TxFrequencies.Value = 40;
            CtlMainIMD.m_MainForm.GetNumtxtMaxSepAllFrequencies.Value = 100;
            CtlMainIMD.m_MainForm.GetNumtxtStepSize.Value = 25;

            // Include 2-Tx 3rd Order Intermods
            CtlMainIMD.m_MainForm.GetCheckBox2Tx3rdOrder.Checked = true;
            CtlMainIMD.m_MainForm.GetNumtxt2Tx3rdIntermods.Enabled = false;

            // Include 3-Tx 3rd Order Intermods
            CtlMainIMD.m_MainForm.GetCheckBox3Tx3rdOrder.Checked = true;
            CtlMainIMD.m_MainForm.GetNumtxt3Tx3rdIntermods.Enabled = false;

            // Include 2-Tx 5th Order Intermods
            CtlMainIMD.m_MainForm.GetCheckBox2Tx5thOrder.Checked = true;
            CtlMainIMD.m_MainForm.GetNumtxt2Tx5thIntermods.Enabled = false;

            if (false == CtlMainIMD.m_MainForm.Validate_AllSettings())
            {
                rc_PrepStage4 = false;
                return rc_PrepStage4;
            }

            rc_PrepStage4 = true;
            return rc_PrepStage4;
        }


        /// <summary>
        /// 
        /// If we are calling from a thread context, kick the procedure
        /// back into the UI thread so that we can safely handle this 
        /// call into the main form control collections.
        /// 
        /// </summary>
        public static void CrossThreadMethod_LogTextEvent(Color TextColor, string EventText)
        {
            // Logging is skipped entirely unless charts are shown during frequency-set generation.
            // While that is off, log lines are dropped, not queued.
            if (false == CtlMainIMD.ShowChartsDuringFrequencySetGeneration)
            {
                return;
            }

            KryptonRichTextBox logTextBox = CtlMainIMD.LogTextBox;

            // Regardless of which thread this gets called from, we 
            // need to jump all the way back into the main UI thread.
            if (logTextBox.InvokeRequired)
            {
                // BeginInvoke does not wait, so the worker keeps calculating. Lines queued this
                // way still reach the log in the order they were posted.
                logTextBox.BeginInvoke(new Delegate_LogTextEvent(CrossThreadMethod_LogTextEvent), new object[] 
                { 
                    TextColor, EventText
                });

                return;
            }

            // We're going to append to the end of any existing text already 
            // in the log.

            string strTempString = "";

            // Moving the caret to the end before setting SelectionColor makes the color apply only
            // to the text appended next.
            logTextBox.SelectionStart = logTextBox.Text.Length;
            logTextBox.SelectionColor = TextColor;


            // Lines.Length is zero if there's no text in the log.  In this 
            // case we don't want to add an extra CR-LF into the RichEditBox 
            // at the beginning of whatever we're going to log, so we'll add 
            // one already at the end of the log text.

            int iLinesCount = logTextBox.Lines.Length;

            // In an empty log the first line is added and scrolled to, and only then is the
            // newline appended. So the caret stays on the visible first line.
            if (0 == iLinesCount)
            {
                logTextBox.AppendText(strTempString + EventText);
                logTextBox.ScrollToCaret();
                logTextBox.AppendText(Environment.NewLine);
                return;
            }


            logTextBox.AppendText(strTempString + EventText + Environment.NewLine);
            logTextBox.ScrollToCaret();
        }


        /// <summary>
        /// 
        /// If we are calling from a thread context, kick the procedure
        /// back into the UI thread so that we can safely handle this 
        /// call into the main form control collections.
        /// 
        /// </summary>
        public static void CrossThreadMethod_LogTextClear()
        {
            KryptonRichTextBox logTextBox = CtlMainIMD.LogTextBox;

            // Regardless of which thread this gets called from, we 
            // need to jump all the way back into the main UI thread.
            if (logTextBox.InvokeRequired)
            {
                // The clear is posted without waiting, so text logged by the same thread
                // afterwards is queued behind it.
                logTextBox.BeginInvoke(new Delegate_LogTextClear(CrossThreadMethod_LogTextClear), new object[] { });
                return;
            }

            logTextBox.Clear();
        }


        /// <summary>
        /// Same idea as for the log text clearing methods.  When this is called from our 
        /// thread, we need to get back to the main form UI thread.
        /// </summary>
        public static void CrossThreadMethod_UpdateHitCounter()
        {
            // The hit counter is updated only in hit-test mode. Calls in other modes do nothing.
            if (DataGlobals.OurCalcMode != CalcMode.eCalcMode_Pure_HitTest)
            {
                return;
            }

            KryptonTextBox IMDHitsDetectedTextBox = CtlMainIMD.CountHitsDetectedTextBox;

            // Regardless of which thread this gets called from, we 
            // need to jump all the way back into the main UI thread.
            if (IMDHitsDetectedTextBox.InvokeRequired)
            {
                IMDHitsDetectedTextBox.BeginInvoke(new Delegate_LogTextClear(CrossThreadMethod_UpdateHitCounter), new object[] { });
                return;
            }

            // The counter is read when the queued call runs, not when it was posted. So the value
            // shown may be newer than the one at the time of the call.
            IMDHitsDetectedTextBox.Text = CtlMainIMD.HitCounter.ToString();
        }

        /// <summary>
        /// 
        /// We're fiddling with the grid, which may be an issue if you do this from 
        /// another thread.  So, we take precautions with a small helper method.
        /// 
        /// </summary>
        public static void CrossThreadMethod_ClearTransmittersGrid()
        {
            GlacialList OurGridCtrl = CtlMainIMD.OurGridCtrl;

            // Regardless of which thread this gets called from, we 
            // need to jump all the way back into the main UI thread.
            if (OurGridCtrl.InvokeRequired)
            {
                OurGridCtrl.BeginInvoke(new Delegate_ClearTransmittersGrid(CrossThreadMethod_ClearTransmittersGrid), new object[] { });
                return;
            }

            // Refresh forces a repaint so the emptied grid shows at once.
            OurGridCtrl.Items.Clear();
            OurGridCtrl.Refresh();
        }

        #endregion // ThreadProcWrapper_CrossThreadOberlay



        /// <summary>
        /// 
        /// Our main method for the worker thread object.  Its primary purpose is
        /// to call into the CtlMainIMD class to do the actual calculations.
        /// 
        /// </summary>
        public void ThreadProc()
        {
            // The flag is cleared first so other code can tell this calculation is still running
            // until the final steps below set it again.
            CtlMainIMD.IntermodCalculationExited = false;

            string strOptionalParamter = "";

            try
            {
                // This thread hasn't started yet if we haven't called 
                // this method.  We're doing this so that all of our 
                // controls can be put in the "disabled" state while we 
                // are doing calculations

                CtlMainIMD.IsGeneratorRunning = true;
                // The running flag must be set before SetControlStates, which reads it to disable
                // the controls during the calculation.
                CrossThreadMethod_SetControlStates(); // CrossThreadOberlay


                // We're going to do our best to calculate something here!  
                // Make sure the user knows we are getting ready

                CrossThreadMessageTo_SendMessageToMainHwnd(InteropDataType.eInteropData_EnterWaitCursor); // CrossThreadOberlay

                // We need to keep track specifically of this variable because 
                // on exit from this thread we are going to either display results 
                // or re-draw the IMD chart.  We should display results ONLY if 
                // the most recent calculation is/was equal to the calculation.
                CtlMainIMD.MostRecentCalcMode = m_eWhichCalcMode;

                // Each file-based mode checks its path first. A path shorter than 3 characters or
                // a missing file shows a warning and ends the mode with no calculation.
                switch (m_eWhichCalcMode)
                {
                    case CalcMode.eCalcMode_FromSpectrumTraceXML:
                        {
                            strOptionalParamter = m_strOptionalParamter;

                            if (strOptionalParamter.Length < 3 ||
                                (false == File.Exists(strOptionalParamter)))
                            {
                                // This message box is shown directly from the worker thread, not
                                // through CrossThreadMethod_KryptonMessageBox.
                                KryptonMessageBox.Show("Non-existent or invalid spectrum trace XML file...", "ERROR -- Invalid XML file",
                                    MessageBoxButtons.OK, MessageBoxIcon.Warning);

                                break;
                            }

                            iMaxNAttempts = CtlMainIMD.PopulateCandidates_FromSpectrumTrace(strOptionalParamter);

                            // Intermods are generated only when at least one candidate was loaded.
                            // Reserved frequencies are reset before generation.
                            if (iMaxNAttempts >= 1)
                            {
                                CtlMainIMD.ResetReservedFrequencies();
                                CtlMainIMD.Common_GenerateIntermodsFromCandidates(iMaxNAttempts);
                            }

                        }
                        break;



                    case CalcMode.eCalcMode_SmartSet_FromSpectrumTraceXML:
                        {
                            strOptionalParamter = m_strOptionalParamter;

                            if (strOptionalParamter.Length < 3 ||
                                (false == File.Exists(strOptionalParamter)))
                            {
                                KryptonMessageBox.Show("Non-existent or invalid spectrum trace XML file...", "ERROR -- Invalid XML file",
                                    MessageBoxButtons.OK, MessageBoxIcon.Warning);

                                break;
                            }

                            iMaxNAttempts = CtlMainIMD.PopulateCandidates_FromSpectrumTrace(strOptionalParamter);

                            if (iMaxNAttempts >= 1)
                            {
                                // The four class arrays are passed by ref, so CreateSmartSet can
                                // replace them.
                                CtlMainIMD.CreateSmartSet(ref DataGlobals.m_arrSmartFreqSet_ClassA, ref DataGlobals.m_arrSmartFreqSet_ClassB,
                                    ref DataGlobals.m_arrSmartFreqSet_ClassC, ref DataGlobals.m_arrSmartFreqSet_ClassD);
                            }
                        }
                        break;


                    case CalcMode.eCalcMode_Pure_FromPAWSXML:
                        {
                            strOptionalParamter = m_strOptionalParamter;

                            if (strOptionalParamter.Length < 3 ||
                                (false == File.Exists(strOptionalParamter)))
                            {
                                KryptonMessageBox.Show("Non-existent or invalid spectrum trace XML file...", "ERROR -- Invalid XML file",
                                    MessageBoxButtons.OK, MessageBoxIcon.Warning);

                                break;
                            }


                            // A) Load up but don't flip anything
                            iMaxNAttempts = CtlMainIMD.PopulateCandidates_FromPAWS4400XmlFile(strOptionalParamter);


                            // B) OK to flip stuff now that we have it all loaded
                            //
                            //   # 1)  Apply the last spectrum trace to the candidate set
                            //   # 2)  CtlMainIMD.ResetReservedFrequencies();
                            //   # 3)  Calculate all the intermods from the candidates

                            if (iMaxNAttempts >= 1)
                            {
                                // 1)
                                CtlMainIMD.ApplySpectrumTraceToCandidateSet(CtlMainIMD.SpectrumTraceSignalStrengths_dBm, CtlMainIMD.SpectrumTraceFrequencies,
                                    CtlMainIMD.OurLastSpectrumTrace.m_iPointsPerTrace, CtlMainIMD.OurLastSpectrumTrace.m_iWhiteSpaceThreshold);

                                // 2)
                                CtlMainIMD.ResetReservedFrequencies();

                                // 3)
                                CtlMainIMD.Common_GenerateIntermodsFromCandidates(iMaxNAttempts);
                            }
                        }
                        break;



                    case CalcMode.eCalcMode_Pure_HitTest:
                        {
                            strOptionalParamter = m_strOptionalParamter;

                            if (strOptionalParamter.Length < 3 ||
                                (false == File.Exists(strOptionalParamter)))
                            {
                                KryptonMessageBox.Show("Non-existent or invalid frequency set XML file.  This XML file should be formatted similar to those generated by PAWS4400.",
                                    "ERROR -- Invalid XML file", MessageBoxButtons.OK, MessageBoxIcon.Warning);

                                break;
                            }

                            iMaxNAttempts = CtlMainIMD.PopulateCandidates_FromPAWS4400XmlFile(strOptionalParamter);

                            if (iMaxNAttempts >= 1)
                            {
                                CtlMainIMD.ResetReservedFrequencies();
                                CtlMainIMD.Common_GenerateIntermodsFromCandidates(iMaxNAttempts);
                            }
                        }
                        break;


                    case CalcMode.eCalcMode_PureListing:
                        {
                            iMaxNAttempts = CtlMainIMD.PopulateCandidates_Programmatically();

                            if (iMaxNAttempts >= 1)
                            {
                                CtlMainIMD.ResetReservedFrequencies();
                                CtlMainIMD.Common_GenerateIntermodsFromCandidates(iMaxNAttempts);
                            }
                        }
                        break;



                    case CalcMode.eCalcMode_SmartSet_Class_Pass_Thru:
                        {
                            CtlMainIMD.CreateSmartSet(ref DataGlobals.m_arrSmartFreqSet_ClassA, ref DataGlobals.m_arrSmartFreqSet_ClassB,
                                ref DataGlobals.m_arrSmartFreqSet_ClassC, ref DataGlobals.m_arrSmartFreqSet_ClassD);
                        }
                        break;


                    // The fallback load from the frequency-set file runs only when there is no
                    // abort request and CreateSmartSet returned false. If an abort was requested,
                    // CreateSmartSet is not called at all.
                    case CalcMode.eCalcMode_SmartSet_Pure_FromPAWSXML:
                        {
                            // If the smart set could not be created, fall back to the frequency set XML file.
                            if (false == CtlMainIMD.AbortIntermodCalculation &&
                                false == CtlMainIMD.CreateSmartSet(ref DataGlobals.m_arrSmartFreqSet_ClassA, ref DataGlobals.m_arrSmartFreqSet_ClassB,
                                    ref DataGlobals.m_arrSmartFreqSet_ClassC, ref DataGlobals.m_arrSmartFreqSet_ClassD))
                            {
                                strOptionalParamter = m_strOptionalParamter;
                                CtlMainIMD.PopulateCandidates_FromPAWS4400XmlFile(strOptionalParamter);
                            }
                        }
                        break;


                    case CalcMode.eCalcMode_FromListOfIMDCompatibleFrequencies:
                        {
                            iMaxNAttempts = CtlMainIMD.PopulateCandidates_FromListOfIMDCompatibleFrequencies();

                            if (iMaxNAttempts >= 1)
                            {
                                CtlMainIMD.ResetReservedFrequencies();
                                CtlMainIMD.Common_GenerateIntermodsFromCandidates(iMaxNAttempts);
                            }
                        }
                        break;


                    default:
                        // An unhandled CalcMode trips an assertion. The cleanup after the try
                        // block still runs.
                        Trace.Assert(false);
                        break;
                } // switch                
            }
            catch (Exception excThrown)
            {
                // Exceptions are logged and asserted but not rethrown, so the exit steps below
                // always run and the controls are re-enabled.
                DataGlobals.DbgView_PrintFileAndLineNumber("");
                DataGlobals.DbgView_Exception(excThrown.Message.ToString());
                Trace.Assert(false);
            }

            // We're no longer working on your behalf

            CtlMainIMD.IntermodCalculationExited = true;
            // The wait cursor is cleared before IsGeneratorRunning is reset. SetControlStates then
            // sees the generator as stopped.
            CrossThreadMessageTo_SendMessageToMainHwnd(InteropDataType.eInteropData_ExitWaitCursor); // CrossThreadOberlay

            CtlMainIMD.IsGeneratorRunning = false;
            CrossThreadMethod_SetControlStates(); // CrossThreadOberlay
        }
    }
}
