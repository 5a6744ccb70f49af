using System;
using System.Runtime.InteropServices;
using System.Text;
using EvvaVel;
using Xunit;

namespace SoldaDor.Tests
{
    // The engine commands cross the named pipe as the raw bytes of PipeData_t1/_t2, and the
    // engine's reply comes back as the bytes of ResponseData_t1. A round trip through
    // MyPipeClient cannot run on Mono: it sets PipeTransmissionMode.Message, which Mono's
    // Unix-socket pipes refuse, so the two halves are checked as MyPipeClient and IpcNanc do them.
    public class PipeTests
    {
        // MyPipeClient decodes the reply with its own ByteArrayToStructure.
        class ReplyReader : MyPipeClient
        {
            public ReplyReader() : base("PipeTestsPipe") { }

            public ResponseData_t1 Decode(byte[] abBuffer)
            {
                ByteArrayToStructure(abBuffer, ref m_objResponse);
                OnFinished();   // lets the next MyPipeClient start at once
                return ServerResponse_t1;
            }
        }

        [Fact]
        public void CommandIsSentAsItsFixedSizeBytesAndTheReplyIsDecoded()
        {
            PipeData_t2 command = new PipeData_t2();
            command.iSizeOf = Marshal.SizeOf(typeof(PipeData_t2));
            command.eEngineCmd = EngineCmds.emSetActiveServiceName;
            command.uiNParams = 1;
            command.strParam0 = "{4D36E972-E325-11CE-BFC1-08002BE10318}";

            byte[] abSent = new IpcNanc().StructureToByteArray(command);

            Assert.Equal(command.iSizeOf, abSent.Length);
            Assert.Equal(command.iSizeOf, BitConverter.ToInt32(abSent, 0));
            Assert.Equal((int)EngineCmds.emSetActiveServiceName, BitConverter.ToInt32(abSent, 4));
            Assert.Equal(1, BitConverter.ToInt32(abSent, 8));
            Assert.Equal(command.strParam0 + "\0", Encoding.ASCII.GetString(abSent, 12, command.strParam0.Length + 1));

            // The reply as the engine writes it (uint, 64-bit value, inline string), read into the
            // client's 1024-byte buffer.
            byte[] abBuffer = new byte[1024];
            BitConverter.GetBytes(7u).CopyTo(abBuffer, 0);
            BitConverter.GetBytes(6000000000UL).CopyTo(abBuffer, 8);
            Encoding.ASCII.GetBytes("RF Explorer 6G").CopyTo(abBuffer, 16);

            ResponseData_t1 reply = new ReplyReader().Decode(abBuffer);

            Assert.Equal(7u, reply.uiRetValue);
            Assert.Equal(6000000000UL, reply.ui64RetValue);
            Assert.Equal("RF Explorer 6G", reply.strRetValue);
        }
    }
}
