/*
 * Keeps one debug log window and writes time-stamped, colored lines into its rich text box from
 * any thread. The static Instance builds the form on first use, and its constructor binds the
 * shared LogTextBox to the form's text box, which every cross-thread method writes through. Those
 * methods re-post themselves with BeginInvoke when called off the control's thread, so the real
 * work runs on the thread that owns the control. The ShowForm overloads may register a check box
 * or menu item that closing the window unchecks; closing also disposes the form and clears the
 * singleton so the next show builds a fresh one.
 */
using System;
using System.Drawing;
using System.Threading;
using System.Windows.Forms;
using ComponentFactory.Krypton.Toolkit;

namespace CalvaTro
{
    	//-------------------------------------------
	public partial class frmLogText : KryptonForm
	{
		#region Variables
		/// <summary>
		/// Holds the current window; reset to null on close so Instance can build a replacement.
		/// </summary>
		private static frmLogText _instance = null;
		
        #endregion

        #region Public Static Data Members

        /// <summary>
        /// Shared by all static writers; rebound each time a new form is constructed, so it refers
        /// to the newest form's text box.
        /// </summary>
        protected static KryptonRichTextBox m_LogTextBox = null;
        //-----------------------------------------
		public static KryptonRichTextBox LogTextBox
		{
            get { return m_LogTextBox; }
            set { m_LogTextBox = value; }
		}


        //-------------------------------
        protected static CheckBox m_chkShowLogTextWindow = null;
        public static CheckBox CheckShowLogTextWindow
        {
            get { return m_chkShowLogTextWindow; }
            set { m_chkShowLogTextWindow = value; }
        }

        //-------------------------------
        protected static ToolStripMenuItem m_menuShowLogTextWindow = null;
        public static ToolStripMenuItem MenuShowLogTextWindow
        {
            get { return m_menuShowLogTextWindow; }
            set { m_menuShowLogTextWindow = value; }
        }

        //-----------------------

        #endregion Public Static Data Members
        //--------------------------------

		//----------------------------------------
		private frmLogText()
        {
            // Initialize embedded controls and drawing
            InitializeComponent();
            frmLogText.LogTextBox = richText;
            frmLogText.LogTextBox.TabStop = false;
        }


        //----------------------------------------
        public static frmLogText Instance
		{
			get 
			{
                // Not locked, so reading Instance from any method creates the form as a side
                // effect if none exists.
                if (_instance == null)
				{
                    _instance = new frmLogText();
				}
				return _instance;
			}
		}


        //-------------------------------------------
        public static void CloseForm()
        {
            if (frmLogText._instance != null)
            {
                // Runs the closing handler directly with null arguments, so the same uncheck,
                // hide, dispose and reset steps apply as when the user closes the window.
                frmLogText._instance.frmLogText_FormClosed(null, null);
            }
        }



		//--------------------------------------------
		private void frmLogText_FormClosed(object sender, FormClosedEventArgs e)
		{
            if (frmLogText.CheckShowLogTextWindow != null)
            {
                frmLogText.CheckShowLogTextWindow.Checked = false;
            }
            if (frmLogText.MenuShowLogTextWindow != null)
            {
                frmLogText.MenuShowLogTextWindow.Checked = false;
            }

            // Hidden and disposed rather than kept; the identity check below clears the singleton
            // only if it still points at this form, not at a newer one.
            this.Hide();

            this.Update();
            this.Dispose();
            if (frmLogText._instance == this)
            {
                frmLogText._instance = null;
            }
		}
		


        //--------------------------------------------
        public static bool IsLogTextWindowVisible()
        {
            // Reports false whenever neither a check box nor a menu item was registered through
            // ShowForm, even if the window is showing.
            if (false == (frmLogText.CheckShowLogTextWindow != null || frmLogText.MenuShowLogTextWindow != null))
            {
                return false;
            }


            return (frmLogText._instance != null && frmLogText._instance.Visible);
        }



        //--------------------------------------------
        static void CommonShowForm_I(int iWidth)
        {

            if (frmLogText.Instance == null)
            {
                return;
            }



            //
            // so if we closed the form, we can still open it back up again
            //

            frmLogText.CrossThreadMethod_LogTextShow();
            if (iWidth > 0)
            {
                frmLogText.CrossThreadMethod_LogTextSetWidth(iWidth);
            }

            // When the form is visible, logging an empty blue entry writes a bare timestamp line,
            // such as 03:07:09 PM - , to mark each show.
            frmLogText.CrossThreadMethod_LogTextEvent(Color.Blue, "");

        }

        //--------------------------------------
		public static void ShowForm(int iWidth)
		{
            frmLogText.CommonShowForm_I(iWidth);
		}


        //--------------------------------------
		public static void ShowForm(CheckBox chkShowLogTextWindow, int iWidth)
		{
            // Stored before the show so the close handler can later uncheck this control.
            frmLogText.CheckShowLogTextWindow = chkShowLogTextWindow;
            frmLogText.CommonShowForm_I(iWidth);
		}

        //--------------------------------------
        public static void ShowForm(ToolStripMenuItem mnuShowLogTextWindow, int iWidth)
        {
            frmLogText.MenuShowLogTextWindow = mnuShowLogTextWindow;
            frmLogText.CommonShowForm_I(iWidth);
        }



        //----------------------------------------------------------------------
        // 
        // Cross-Thread methods
        //
        //----------------------------------------------------------------------
        #region CrossThreadMethods

        // Define delegates
        public delegate void Delegate_LogTextEvent(Color TextColor, String EventText);
        public delegate void Delegate_LogTextClear();
        public delegate void Delegate_LogTextSetWidth(int iWidth);
        public delegate void Delegate_LogTextShow();

        //---------------------------------------
        public static void CrossThreadMethod_LogTextEvent(Color TextColor, string EventText)
        {

            if (frmLogText.Instance == null)
            {
                return;
            }

            // Because Instance creates a form when none exists, a call while the window is closed
            // builds a hidden form and returns here without logging.
            if (frmLogText.Instance.Visible == false)
            {
                return;
            }


            KryptonRichTextBox LogTxtBox = frmLogText.LogTextBox;
    
            try
            {
                // Check to see if we are in the main thread, if not we need to BeginInvoke a delegate call
  
                if (LogTxtBox.InvokeRequired == true)
                {
                    // Queues the same method on the control's thread with the same arguments and
                    // returns at once, so the caller does not wait for the text to appear.
                    LogTxtBox.BeginInvoke(
                        new Delegate_LogTextEvent(CrossThreadMethod_LogTextEvent), 
                        new object[] { TextColor, EventText }
                    );
                    return;
                }

                // hh and tt give a 12-hour clock with an AM or PM marker, so an entry reads like
                // 03:07:09 PM - message.
                String strTime = DateTime.Now.ToString("hh:mm:ss tt") + " - ";
                // Moving the selection to the end makes SelectionColor apply to the text appended
                // next.
                LogTxtBox.SelectionStart = LogTxtBox.Text.Length;
                LogTxtBox.SelectionColor = TextColor;

          
                //
                // This code allows us to start appending to the body of the textbox, with out creating any blank
                // lines.  We need to have the "AppendText(Environment.NewLine)" placed after the updated text 
                // so we can scroll through the textbox as it's filled
                //

                if (LogTxtBox.Lines.Length == 0)
                {
                     // On an empty box the line is written and scrolled to before its newline, so
                     // no blank first line appears above it.
                     LogTxtBox.AppendText(strTime + EventText);
                     LogTxtBox.ScrollToCaret();
                     LogTxtBox.AppendText(Environment.NewLine);
                }
                else
                {
                    LogTxtBox.AppendText(strTime + EventText + Environment.NewLine);
                    LogTxtBox.ScrollToCaret();
                }

                LogTxtBox.Refresh();
                // Every entry then holds the control's thread for one second before returning.
                Thread.Sleep(1000);
            }
            catch (System.Exception e)
            {
                // Failures while writing are sent to the debug output and not rethrown.
                DataGlobals.DbgView_PrintFileAndLineNumber("");
                DataGlobals.DbgView_Exception(e.Message.ToString());
            }
        }

        //---------------------------------------
        public static void CrossThreadMethod_LogTextClear()
        {
            if (frmLogText.Instance == null)
            {
                return;
            }

            if (frmLogText.Instance.Visible == false)
            {
                return;
            }



            KryptonRichTextBox LogTxtBox = frmLogText.LogTextBox;
            // Check to see if we are in the main thread, if not we need to BeginInvoke a delegate call
            if (LogTxtBox.InvokeRequired == true)
            {
                // Same re-posting pattern as the logging method, with no arguments.
                LogTxtBox.BeginInvoke(
                    new Delegate_LogTextClear(CrossThreadMethod_LogTextClear),
                    new object[] { }
                );
                return;
            }
            LogTxtBox.Clear();

        }

        //---------------------------------------
        public static void CrossThreadMethod_LogTextSetWidth(int iWidth)
        {

            // Unlike the logging and clearing methods, this does not check Visible, so the width
            // is applied to a hidden form too.
            if (frmLogText.Instance == null)
            {
                return;
            }



            KryptonRichTextBox LogTextBox = frmLogText.LogTextBox;
            
            // Check to see if we are in the main thread, if not we need to BeginInvoke a delegate call
  
            if (LogTextBox.InvokeRequired == true)
            {
                LogTextBox.BeginInvoke(
                    new Delegate_LogTextSetWidth(CrossThreadMethod_LogTextSetWidth),
                    new object[] { iWidth }
                );
                return;
            }

            LogTextBox.Width = iWidth;

        }



        //---------------------------------------
        public static void CrossThreadMethod_LogTextShow()
        {
            // A disposed form is dropped first so Instance builds a new one, which also
            // rebinds LogTextBox to that form's text box.
            if (frmLogText._instance != null && frmLogText._instance.IsDisposed)
            {
                frmLogText._instance = null;
            }
            frmLogText form = frmLogText.Instance;

            // If the form was created on another thread, the show is re-posted to that thread; a
            // form created on this thread shows directly.
            if (form.InvokeRequired == true)
            {
                form.BeginInvoke(
                    new Delegate_LogTextShow(CrossThreadMethod_LogTextShow),
                    new object[] { }
                );
                return;
            }

            form.Show();
            form.Update();
        }

        #endregion // Cross-Thread


        //---------------------------------------------
        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing"></param>
        protected override void Dispose(bool disposing)
        {
            // components holds the Krypton manager created by the designer code, so it is released
            // with the form.
            if (disposing && (components != null))
            {
                components.Dispose();
            }

            base.Dispose(disposing);
        }

        //-----------------------------------________________________END OF CLASS___________________________________________
    }   // end class

}
