using Gigasoft.ProEssentials;
using ControlsNAN;
using CalvaTro;
using System;
using System.Diagnostics;
using System.IO.Pipes;
using System.Linq;
using System.Runtime.InteropServices;
using System.Threading;


namespace EvvaVel
{
    /// <summary>
    /// Sends one request over a local named pipe and reads a fixed-size ResponseData_t1 reply.
    /// Static state lets only one client talk to the server at a time.
    /// </summary>
    public class MyPipeClient
    {
        private string ServerName;
        private string PipeName;
        private string FullPipeName;

        // Constructor
        //
        public MyPipeClient(string strPipeName)
        {
        	// Wait while any existing MyPipeClient finishes running.  This ensures that the client 
            // functions synchronously.
            //
            for (int i = 0; i < MAX_ATTEMPTS; i++)
            {
                // The loop always runs MAX_ATTEMPTS times and sleeps only while another instance
                // is active. That is at most 20 x 100 ms = 2 s of waiting.
                if (s_iInstanceCounter > 0)
                {
                    System.Threading.Thread.Sleep(100);
                }
            }
            if (s_iInstanceCounter > 0)
            {
                // If the other instance is still busy, the constructor returns with ServerName,
                // PipeName and m_objResponse left null.
                Trace.Assert(false);
                return;
            }
            // This counter is decremented in OnFinished, or when nothing gets sent.
            // An instance holds it until its DoWorkCore runs to the end.
            s_iInstanceCounter++;
            m_bHoldsCounter = true;

            ServerName = ".";
            PipeName = strPipeName;
            FullPipeName = @"\\" + ServerName + @"\pipe\" + PipeName;

            // Allocate a new structure to recieve the ResponseData struct from the pipe server.
            //
            m_objResponse = new ResponseData_t1();
        }


        // Event implementation.
        //
        public event EventHandler Finished;


        // Inter-class Public Methods ------------------------------------
        //
        
        /// <summary>
        /// Asychronous Communications with pipe server
        /// </summary>
        public void DoWork_Asynch()
        {
            Trace.Assert(false);
            Thread newThread = new Thread(DoWorkCore);
            newThread.Start();  // DoWork_Core() will do the actual work, asynchronously on its own thread.
        }

        /// <summary>
        /// Synchronous Communications with pipe server
        /// </summary>
        /// <param name="data"></param>
        /// <param name="iLength"></param>
        public void DoWork_Synch(object data, int iLength)
        {
            try
            {
                byte[] arr = new byte[iLength];

                GCHandle gch = GCHandle.Alloc(arr, GCHandleType.Pinned);
                IntPtr pDataAsByteArray = gch.AddrOfPinnedObject();

                // Copies the structure into a pinned buffer so the bytes sent match its native
                // layout. The structure's native size must not exceed iLength.
                Marshal.StructureToPtr(data, pDataAsByteArray, true);
                byte[] arr2 = new byte[iLength];
                Marshal.Copy(pDataAsByteArray, arr2, 0, iLength);
                gch.Free();

                DoWork_Synch_I(arr2, iLength);
            }
            catch (System.Exception excep)
            {
                CalvaTro.DataGlobals.DbgView_PrintFileAndLineNumber("");
                CalvaTro.DataGlobals.DbgView_Exception(excep.Message.ToString());
                ReleaseInstanceCounter();
            }
        }


        public void DoWork_Synch_I(byte[] arr, int iLength)
        {
            // Stash the data so that DoWorkCore() can "see" it.
            //
            m_PipeData = arr;
            // DoWorkCore writes exactly iLength bytes from arr, so arr must be at least that long.
            m_LengthPipeData = iLength;

            // Call the private method that does the heavy lifting.
            //
            DoWorkCore();   // Execute synchronously - will not exit until pipe is disconnected by the server
        }

        // Private utility methods ---------------------------------------

        private void DoWorkCore()
        {
            // If a command is still in progress, the call returns at once. Nothing is sent,
            // Finished is not raised, and the instance counter is released.
            if (s_bHasFinishedPreviousCommand)
            {	// time to further process commands, the next step is to allow the parent Connect'd pipe to read
                s_bHasFinishedPreviousCommand = false;
            }
            else
            {	// previous command has not finished yet
                ReleaseInstanceCounter();
                return;
            }
            NamedPipeClientStream pipeClient = null;

            try
            {
                pipeClient = new NamedPipeClientStream(ServerName, PipeName, PipeDirection.InOut, PipeOptions.None);
                // Connect throws after 5000 ms with no server. The catch below absorbs it, and the
                // flag is still reset and Finished still raised.
                pipeClient.Connect(5000);
                Console.WriteLine(String.Format("CLIENT: The named pipe ({0}) is connected.", FullPipeName));

                // Message mode makes IsMessageComplete mark the end of the server's reply, which
                // may take several reads.
                pipeClient.ReadMode = PipeTransmissionMode.Message;
                pipeClient.Write(m_PipeData, 0, m_LengthPipeData);
                Console.WriteLine(String.Format("CLIENT: Sent {0} bytes to server", m_LengthPipeData));

                do
                {
                    byte[] arrServerResponse = new byte[BufferSize];
                    int bufferSize = arrServerResponse.Length;
                    int iBytesRead = pipeClient.Read(arrServerResponse, 0, bufferSize);

                    // Only a read of exactly the structure's size replaces the stored response.
                    // Any other read leaves the previous value in place.
                    if (iBytesRead == Marshal.SizeOf(typeof(ResponseData_t1)))
                    {
                        ByteArrayToStructure(arrServerResponse, ref m_objResponse);
                        Console.WriteLine(String.Format("CLIENT: Received {0} bytes from server", iBytesRead));
                    }
                    else if (iBytesRead == 0)
                    {
                        Console.WriteLine(String.Format("*** ERROR: pipeClient.Read() failed -- the pipe Server may have terminated..."));
                    }
                    else
                    {
                        Console.WriteLine(String.Format("*** ERROR: pipeClient.Read() returned {0} bytes -- this is not a valid structure...", iBytesRead));
                    }
                } while (!pipeClient.IsMessageComplete);
            }
            catch (Exception exception)
            {
                Trace.WriteLine(String.Format("CLIENT: The client throws the error: {0}", exception.Message));
                Console.WriteLine(String.Format("CLIENT: The client throws the error: {0}", exception.Message));
            }
            finally
            {
                if (pipeClient != null)
                {
                    pipeClient.Close();
                    pipeClient = null;
                }
            }

            // This runs after the finally block even when the exchange failed, so one error does
            // not block later commands.
            s_bHasFinishedPreviousCommand = true;
            OnFinished();
        }

        /// <summary>
        /// The instance counter is decremented before Finished is raised. Handlers therefore run
        /// after this client has stopped counting as active.
        /// </summary>
        protected virtual void OnFinished()
        {
            // Now that we've completed the communication with the server (eg called OnFinished()), 
            // decrement the counter that indicates if there is a MyPipeClient instance that is currently
            // running.
            //
            ReleaseInstanceCounter();

            if (Finished != null)
            {
                // Raise/send an event signal.
                //
                Finished(this, null);   // Finished(eventSenderObject, eventArgs);
            }
        }

        private void ReleaseInstanceCounter()
        {
            if (m_bHoldsCounter)
            {
                m_bHoldsCounter = false;
                s_iInstanceCounter--;
            }
        }


        /// <summary>
        /// 
        /// </summary>
        /// <param name="bytearray"></param>
        /// <param name="obj"></param>
        protected void ByteArrayToStructure(byte[] bytearray, ref object obj)
        {
            // Copies Marshal.SizeOf(obj) bytes, so bytearray must hold at least that many.
            int len = Marshal.SizeOf(obj);
            IntPtr i = Marshal.AllocHGlobal(len);
            Marshal.Copy(bytearray, 0, i, len);
            obj = Marshal.PtrToStructure(i, obj.GetType());
            Marshal.FreeHGlobal(i);
        }


        // ------------------------------------------------------------
        // Public Properties
        //

        public ResponseData_t1 ServerResponse_t1
        {
            get
            {
                // Returns the default-constructed response until a correctly sized reply has
                // arrived.
                return (ResponseData_t1)m_objResponse;
            }
        }


        // Static data declarations.
        // Use the static variable to enforce atomic behaviors on MyPipeClients in non-atomic actions that 
        // communicate with outside programs.  This ensures that the program is well-behaved with its 
        // outside communications.
        //
        private static volatile int s_iInstanceCounter = 0;
        private static volatile bool s_bHasFinishedPreviousCommand = true;



        // Other globals - object variables from clients that other class methods need to have access to.
        //
        private byte[] m_PipeData;
        private int m_LengthPipeData;
        private bool m_bHoldsCounter;
        protected object m_objResponse;
        /// <summary>
        /// Caps a single read at 1024 bytes. A longer message is read in several passes.
        /// </summary>
        internal const int BufferSize = 1024;
        private const int MAX_ATTEMPTS = 20;
    }
}
