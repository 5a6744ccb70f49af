/*
 * Wraps the user32 messaging calls used to signal the main form, DataGlobals.MainForm. Custom
 * message ids start at 0 and are filled in by CustomRegisterWindowMessages, which must run before
 * any of them is sent. The ThreadSafe_ helpers first check the form. On the form's UI thread they
 * call user32 directly; on any other thread they queue themselves with BeginInvoke and return 0 at
 * once. WmCopyData_SendMessage carries an Int32 array to the form in a WM_COPYDATA message,
 * copying it into unmanaged memory for the duration of the send.
 */
using System;
using System.Diagnostics;
using System.Runtime.InteropServices;
using System.Windows.Forms;

namespace CalvaTro
{
    public class WIN32
    {
        /// <summary>
        /// WM_QUIT has a fixed system value; every id below stays 0 until registered, and 0 is the
        /// marker CustomRegisterWindowMessages uses to tell what still needs registering.
        /// </summary>
        public static UInt32 WM_QUIT = 0x0012;
        public static UInt32 WM_UPDATE_SPLASH = 0;
        public static UInt32 WM_HIDE_SPLASH_ON_INITIALIZATION_ERROR = 0;

        public static UInt32 WM_FAILED_TO_INITIALIZE_DEVICE = 0;

        public static UInt32 WM_HANDLE_CUSTOM_EVENTS = 0;
        public static UInt32 WM_NAN_SUBSCAN_COMPLETED = 0;
        public static UInt32 WM_NAN_SCANDATA_COMPLETED = 0;
        public static UInt32 WM_NAN_DEVICEUNHEALTHY = 0;
        public static UInt32 WM_NAN_NONFATALERROR = 0;
        public static UInt32 WM_NAN_RETUNEFAILED = 0;

        public static UInt32 WM_NAN_YOU_ARE_HERE = 0;
        
        /// <summary>
        /// Layout handed to WM_COPYDATA. Here dwData carries the custom message id and cbData the
        /// byte count of lpData. dwData is pointer-sized, as in the native struct.
        /// </summary>
        public struct COPYDATASTRUCT {
            public IntPtr dwData;
            public int cbData;
            public IntPtr lpData;
        }

        [Flags]
        public enum SendMessageTimeoutFlags : uint {
            SMTO_NORMAL = 0x0,
            SMTO_BLOCK = 0x1,
            SMTO_ABORTIFHUNG = 0x2,
            SMTO_NOTIMEOUTIFNOTHUNG = 0x8
        }
        [DllImport("user32.dll")]
        public static extern int SendMessage(IntPtr hwnd, uint msg, int wparam, IntPtr lparam);
        /// <summary>
        /// lParam is passed by ref so user32 receives a pointer to the COPYDATASTRUCT; the return
        /// is nonzero when the send completes within the timeout.
        /// </summary>
        [DllImport("user32.dll",SetLastError = true, CharSet = CharSet.Auto)]
        public static extern int SendMessageTimeout(IntPtr windowHandle, uint Msg, IntPtr wParam, ref COPYDATASTRUCT lParam, SendMessageTimeoutFlags flags, uint timeout, out IntPtr result);
        [DllImport("user32.dll")]
        public static extern int PostMessage(IntPtr hwnd, uint msg, int wparam, int lparam);
        [DllImport("user32.dll")]
        public static extern int IsWindow(IntPtr hWnd);
        [DllImport("user32.dll", SetLastError = true, CharSet = CharSet.Auto)]
        public static extern UInt32 RegisterWindowMessage(String lpString);

        //---------------------------------------------------------------
        public static void CustomRegisterWindowMessages()
        {
            // Registering by name yields the same id for the same string throughout the session,
            // and only ids still 0 are registered, so repeated calls keep earlier values; a failed
            // registration returns 0 and is retried on the next call.
            if (WM_UPDATE_SPLASH == 0)
            {
                WM_UPDATE_SPLASH = WIN32.RegisterWindowMessage("WM_UPDATE_SPLASH");
            }

            if (WM_HIDE_SPLASH_ON_INITIALIZATION_ERROR == 0)
            {
                WM_HIDE_SPLASH_ON_INITIALIZATION_ERROR = WIN32.RegisterWindowMessage("WM_HIDE_SPLASH_ON_INITIALIZATION_ERROR");
            }

            if (WM_FAILED_TO_INITIALIZE_DEVICE == 0)
            {
                WM_FAILED_TO_INITIALIZE_DEVICE = WIN32.RegisterWindowMessage("WM_FAILED_TO_INITIALIZE_DEVICE");
            }
            

            

            if (WM_HANDLE_CUSTOM_EVENTS == 0)
            {
                WM_HANDLE_CUSTOM_EVENTS = WIN32.RegisterWindowMessage("WM_HANDLE_CUSTOM_EVENTS");
            }

            if (WM_NAN_SUBSCAN_COMPLETED == 0)
            {
                WM_NAN_SUBSCAN_COMPLETED = WIN32.RegisterWindowMessage("WM_NAN_SUBSCAN_COMPLETED");
            }

            if (WM_NAN_SCANDATA_COMPLETED == 0)
            {
                WM_NAN_SCANDATA_COMPLETED = WIN32.RegisterWindowMessage("WM_NAN_SCANDATA_COMPLETED");
            }

            if (WM_NAN_DEVICEUNHEALTHY == 0)
            {
                WM_NAN_DEVICEUNHEALTHY = WIN32.RegisterWindowMessage("WM_NAN_DEVICEUNHEALTHY");
            }

            if (WM_NAN_NONFATALERROR == 0)
            {
                WM_NAN_NONFATALERROR = WIN32.RegisterWindowMessage("WM_NAN_NONFATALERROR");
            }

            if (WM_NAN_RETUNEFAILED == 0)
            {
                WM_NAN_RETUNEFAILED = WIN32.RegisterWindowMessage("WM_NAN_RETUNEFAILED");
            }

            if (WM_NAN_YOU_ARE_HERE == 0)
            {
                WM_NAN_YOU_ARE_HERE = WIN32.RegisterWindowMessage("WM_NAN_YOU_ARE_HERE");
            }

           
        }

        //---------------------------------------------------------------
        public delegate int Delegate_ThreadSafe_WmCopyData_SendMessage(Int32 iMsgId, Int32[] aiData, Int32 iNElems);
        /// <summary>
        /// Returns 0 without sending when no main form exists.
        /// </summary>
        public static int ThreadSafe_WmCopyData_SendMessage(Int32 iMsgId, Int32[] aiData, Int32 iNElems)
        {
            int iAck = 0;

            if ( DataGlobals.MainForm == null )
            {
                return iAck;
            }

            // Off the UI thread, the call re-runs itself on the form's thread and returns 0 at
            // once, so the caller never sees the real result; aiData goes by reference, so the
            // caller must not change it before the queued call runs.
            if (DataGlobals.MainForm.InvokeRequired == true)
            {
                DataGlobals.MainForm.BeginInvoke(new Delegate_ThreadSafe_WmCopyData_SendMessage(WIN32.ThreadSafe_WmCopyData_SendMessage), new object[] { iMsgId, aiData, iNElems });
                return iAck;
            }
            
            try
            {
                // Exceptions from the send are logged and asserted, and the method then returns 0.
                iAck = WIN32.WmCopyData_SendMessage(DataGlobals.MainForm.Handle, iMsgId, aiData, iNElems);
            }
            catch (System.Exception ex)
            {
                DataGlobals.DbgView_PrintFileAndLineNumber("");
                DataGlobals.DbgView_Exception(ex.Message.ToString());
                System.Diagnostics.Trace.Assert(false);
            }

            return iAck;
        }

        //---------------------------------------------------------------
        public delegate int Delegate_WmCopyData_SendMessage(IntPtr handle, Int32 iMsgId, Int32[] aiData, Int32 iNElems);
        public static int WmCopyData_SendMessage( IntPtr handle, Int32 iMsgId, Int32[] aiData, Int32 iNElems)
        {
            Int32 iAck = 0;
            Int32 iNBytes;
            IntPtr iRetVal = new IntPtr(0);

            

            // Only the main form's handle is accepted; any other handle returns 0 without sending.
            if ( handle != DataGlobals.MainForm.Handle )
            {
                return 0;
            }

            if (DataGlobals.MainForm.InvokeRequired == true)
            {
                // As in ThreadSafe_WmCopyData_SendMessage, a call from another thread is queued to
                // the UI thread and reports 0.
                DataGlobals.MainForm.BeginInvoke(new Delegate_WmCopyData_SendMessage(WIN32.WmCopyData_SendMessage), new object[] { handle, iMsgId, aiData, iNElems });
                return 0;
            }

            try
            {
                // Four bytes per Int32, so 6 elements need 24 bytes; iNElems must not exceed
                // aiData.Length, or Marshal.Copy throws and the catch below logs it.
                iNBytes = iNElems * 4;
                

                IntPtr pnt = System.Runtime.InteropServices.Marshal.AllocHGlobal(iNBytes);
                System.Runtime.InteropServices.Marshal.Copy(aiData, 0, pnt, iNElems);
                
                WIN32.COPYDATASTRUCT WindowsMessageData = new WIN32.COPYDATASTRUCT();
                WindowsMessageData.cbData = iNBytes;
                // The message id travels in dwData so the receiver can tell WM_COPYDATA payloads
                // apart, and cbData tells it how many bytes lpData holds.
                WindowsMessageData.dwData = (IntPtr)iMsgId;
                WindowsMessageData.lpData = pnt;

                iAck = 0;
                {
                    int iRetVal2 = WIN32.IsWindow(handle);
                    // Sends only to a window that still exists, accepting only a return of exactly
                    // 1; otherwise the ack stays 0.
                    if ( 1 == iRetVal2 )
                    {
                        // 0x004A is WM_COPYDATA. The send waits up to 2000 ms and aborts early if
                        // the form is hung; the ack is SendMessageTimeout's own result, while the
                        // form's reply in iRetVal is not returned.
                        iAck = WIN32.SendMessageTimeout(handle, 0x004A, new IntPtr(0), ref WindowsMessageData, WIN32.SendMessageTimeoutFlags.SMTO_ABORTIFHUNG, 2000, out iRetVal);
                    }
                }
                // The unmanaged buffer is freed only after the synchronous send has returned, so
                // it stays allocated while the receiver reads it.
                System.Runtime.InteropServices.Marshal.FreeHGlobal(pnt);
            }
            catch (System.Exception ex)
            {
                DataGlobals.DbgView_PrintFileAndLineNumber("");
                DataGlobals.DbgView_Exception(ex.Message.ToString());
                System.Diagnostics.Trace.Assert(false);
            }

            return iAck;
        }
        //---------------------------------------------------------------
        public delegate int Delegate_ThreadSafe_SendMessage(UInt32 msg, int wparam, int lparam);
        public static int ThreadSafe_SendMessage(UInt32 msg, int wparam, int lparam)
        {
            int iAck = 0;

            // Returns 0 without sending when the form is missing, disposed or closing, so no
            // message reaches a form being torn down.
            if ( DataGlobals.MainForm == null )
            {
                return 0;
            }

            if ( DataGlobals.MainForm.IsDisposed == true )
            {
                return 0;
            }

            if ( DataGlobals.IsFormClosing == true )
            {
                return 0;
            }

            // Off the UI thread, the message is queued through BeginInvoke, which repeats these
            // checks on the UI thread; the caller gets 0 instead of the form's reply.
            if (DataGlobals.MainForm.InvokeRequired == true)
            {
                DataGlobals.MainForm.BeginInvoke(
                    new Delegate_ThreadSafe_SendMessage(WIN32.ThreadSafe_SendMessage),
                    new object[]{msg, wparam, lparam}
                );
                return 0;
            }

            try
            {
                // SendMessage blocks until the form has handled the message and returns its
                // result; lparam is widened into an IntPtr for the call.
                iAck = WIN32.SendMessage(DataGlobals.MainForm.Handle, msg, wparam, new IntPtr(lparam));
                
            }
            catch (System.Exception ex)
            {
                DataGlobals.DbgView_PrintFileAndLineNumber("");
                DataGlobals.DbgView_Exception(ex.Message.ToString());
            }

            return iAck;
        }

        public delegate int Delegate_ThreadSafe_PostMessage(UInt32 msg, int wparam, int lparam);
        public static int ThreadSafe_PostMessage(UInt32 msg, int wparam, int lparam)
        {
            int iAck = 0;

            if ( DataGlobals.MainForm == null )
            {
                return 0;
            }

            // Unlike ThreadSafe_SendMessage, only a null form is checked before posting.
            if (DataGlobals.MainForm.InvokeRequired == true)
            {
                DataGlobals.MainForm.BeginInvoke(
                    new Delegate_ThreadSafe_PostMessage(WIN32.ThreadSafe_PostMessage),
                    new object[]{msg, wparam, lparam}
                );
                return 0;
            }

            try
            {
                // PostMessage only queues the message and returns at once; a nonzero result means
                // the message was queued.
                iAck = WIN32.PostMessage(DataGlobals.MainForm.Handle,msg,wparam,lparam);
            }
            catch (System.Exception ex)
            {
                DataGlobals.DbgView_PrintFileAndLineNumber("");
                DataGlobals.DbgView_Exception(ex.Message.ToString());
            }

            return iAck;
        }

    }
}
