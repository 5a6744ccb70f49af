using System;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using CalvaTro;

namespace OpenwrtNAN
{
    /// <summary>
    /// Methods to make a Win32 SendMessageTimeout() request/response call to another
    /// Windows exe using the WM_COPYDATA Win32 functionality and message.
    /// </summary>
    public class WmCopyData
    {
        #region Passing USER INTERFACE Control Commands

        /// <param name="handle"></param>
        /// <param name="pDat"></param>
        /// <param name="iSizeOf"></param>
        /// <returns></returns>
        public static int SendMessage(IntPtr handle, int iMsgId, byte[] pDat, int iSizeOf)
        {
            // Returns SendMessageTimeout's result, which is zero on failure or timeout. Zero is
            // also returned when handle is not a window, since nothing is sent; -1 means an
            // exception.
            int iRetVal = 0;
            try
            {
                IntPtr rc = IntPtr.Zero;
                WIN32.COPYDATASTRUCT cds;
                cds = new WIN32.COPYDATASTRUCT();

                int size = iSizeOf; // Passed in one less byte ...

                IntPtr xPtr = Marshal.AllocHGlobal(size);
                // pDat must hold at least iSizeOf bytes, or Marshal.Copy throws and -1 is
                // returned.
                Marshal.Copy(pDat, 0, xPtr, size);

                cds.cbData = size;
                cds.dwData = (IntPtr)iMsgId; // Command Id
                cds.lpData = xPtr; // Actual data

                // Waits up to 2000 ms. SMTO_ABORTIFHUNG returns at once if the target window is
                // hung.
                UInt32 sendOption = (int)WIN32.SendMessageTimeoutFlags.SMTO_ABORTIFHUNG | (int)WIN32.SendMessageTimeoutFlags.SMTO_NORMAL;
                UInt32 t = 2000; // Two seconds

                // WM_COPYDATA is synchronous and the receiver may read lpData only during the
                // call, so the block is freed after the call returns, not before.
                if (1 == (uint)WIN32.IsWindow(handle))
                {
                    iRetVal = WIN32.SendMessageTimeout(handle, DataGlobals.WM_COPYDATA, IntPtr.Zero, ref cds, (WIN32.SendMessageTimeoutFlags)sendOption, t, out rc);
                }

                // Always release . Never forget!
                Marshal.FreeHGlobal(xPtr);
            }
            catch (System.Exception) // Not good, but things still may occur which we must capture
            {
                return (-1);
            }
            return (iRetVal);
        }

        /// <summary>
        /// BackEnd to FrontEnd: xmit the imputed data ...
        /// </summary>
        /// <param name="aiData"></param>
        /// <param name="iNElems"></param>
        /// <returns></returns>
        public static int SendMessage(IntPtr handle, int iMsgId, int[] aiData, int iNElems)
        {
            int iRetVal = 0;
            try
            {
                IntPtr rc = IntPtr.Zero;
                WIN32.COPYDATASTRUCT cds;
                cds = new WIN32.COPYDATASTRUCT();

                // An integer is 32-bits wide or 4 8-byte fields
                int size = iNElems * 4;

                IntPtr xPtr = Marshal.AllocHGlobal(size);

                // The count is in ints, not bytes, and the byte size above is four times it: 13
                // ints give 52 bytes. aiData must hold at least iNElems.
                Marshal.Copy(aiData, 0, xPtr, iNElems);

                cds.cbData = size;
                cds.dwData = (IntPtr)iMsgId; // Command Id
                cds.lpData = xPtr; // Actual data

                UInt32 sendOption = (int)WIN32.SendMessageTimeoutFlags.SMTO_ABORTIFHUNG | (int)WIN32.SendMessageTimeoutFlags.SMTO_NORMAL;
                UInt32 t = 2000; // Two seconds

                if (1 == (uint)WIN32.IsWindow(handle))
                {
                    iRetVal = WIN32.SendMessageTimeout(handle, DataGlobals.WM_COPYDATA, IntPtr.Zero, ref cds, (WIN32.SendMessageTimeoutFlags)sendOption, t, out rc);
                }

                // Always free the memory. Always.
                Marshal.FreeHGlobal(xPtr);
            }
            catch (System.Exception) // Not good, but things still may occur which we must capture
            {
                // Return failure
                return -1;
            }
            return iRetVal;
        }

        /// <summary>
        /// Transmit the parameters controller by user in our GUI app
        /// </summary>
        /// <param name="handle">The external window or hosting window setup</param>
        /// <param name="strData">The byte array to be transmitted of the user control parameters</param>
        public bool SendMessage(string strData, IntPtr handle)
        {
            try
            {
                WIN32.COPYDATASTRUCT copyData;

                copyData.dwData = (IntPtr)(int)InterAppMessageType.GUI_NANTX_SETPARAMS; // The message type
                strData += '\0';                                        // Add null termination to be sent
                copyData.cbData = strData.Length + 1;                   // Setup size of the data to send (including nullptr termination)

                //Copying string
                copyData.lpData = Marshal.StringToCoTaskMemAnsi(strData);

                //Creating Struct pointer
                IntPtr ptrCopyData = Marshal.AllocCoTaskMem(Marshal.SizeOf(copyData));
                Marshal.StructureToPtr(copyData, ptrCopyData, true);

                /* Function: SendMessage
                 * Get handle to the external window and send out the message
                 */
                if (0 == WIN32.IsWindow(handle))
                {
                    return false;
                }

                // Explicitly send this message ...
                IntPtr lParam = IntPtr.Zero;
                UInt32 sendOption = (int)WIN32.SendMessageTimeoutFlags.SMTO_ABORTIFHUNG | (int)WIN32.SendMessageTimeoutFlags.SMTO_NORMAL;

                // The send result is not checked, so true means only that no exception occurred,
                // even if the target timed out.
                if (1 == (uint)WIN32.IsWindow(handle))
                {
                    WIN32.SendMessageTimeout(handle, DataGlobals.WM_COPYDATA, IntPtr.Zero, ref copyData, (WIN32.SendMessageTimeoutFlags)sendOption, 2000, out lParam);
                }

                // Release memory ! Always ...
                Marshal.FreeCoTaskMem(copyData.lpData);
                Marshal.FreeCoTaskMem(ptrCopyData);
            }
            catch (System.Exception)
            {
                return false;
            }
            return true;
        }

        /// <summary>
        /// Just Transmits the control and has no data !
        /// </summary>
        /// <param name="eMsgType"></param>
        public static void SendMessage(InteropDataType eMsgType)
        {
            WIN32.COPYDATASTRUCT copyData;
            // Only the message type travels, in dwData. The target is always
            // OpenwrtGlobals.HwndGuiWndProc, and every failure is ignored.
            copyData.dwData = (IntPtr)(int)eMsgType; // The message type
            copyData.cbData = 0;             // No data to transmit
            copyData.lpData = IntPtr.Zero;   // No data to transmit

            try
            {
                if (0 == WIN32.IsWindow(OpenwrtGlobals.HwndGuiWndProc))
                {
                    return;
                }

                // Explicitly send this message ...
                IntPtr lParam = IntPtr.Zero;
                UInt32 sendOption = (int)WIN32.SendMessageTimeoutFlags.SMTO_ABORTIFHUNG | (int)WIN32.SendMessageTimeoutFlags.SMTO_NORMAL;

                if (1 == (uint)WIN32.IsWindow(OpenwrtGlobals.HwndGuiWndProc))
                {
                    WIN32.SendMessageTimeout(OpenwrtGlobals.HwndGuiWndProc, DataGlobals.WM_COPYDATA, IntPtr.Zero, ref copyData, (WIN32.SendMessageTimeoutFlags)sendOption, 2000, out lParam);
                }
            }
            catch (System.Exception)
            {
            }
            return;
        }
        #endregion Passing USER INTERFACE Control Commands
    }
}
