using System;
using System.Linq;
using System.Runtime.InteropServices;
using TpmOrdinals.DataEnum;
using TpmOrdinals.Ordinals;
using TpmOrdinals.Ordinals.Request;
using TpmOrdinals.Ordinals.Response;
using TpmOrdinals.Tddl;
using TpmOrdinals.Utils;
using Xunit;

namespace TpmOrdinals.TBS
{
    /// <summary>
    /// Runs against the TPM emulator that stubs/tbs/run-with-tpm.sh starts. The pipe is one
    /// instance per process, so the error paths follow the job in one test.
    /// </summary>
    public class TpmVistaPipeTests
    {
        [DllImport("libc")]
        static extern int setenv(string name, string value, int overwrite);

        [Fact]
        public void CommandsReachTheTpmAndErrorsComeBack()
        {
            // No TPM where the stand-in looks: the first GetInstance fails, and the next one,
            // with the TPM back, creates a working context.
            setenv("TBS_TPM_SOCKET", "/nonexistent/tpm.sock", 1);
            Assert.Throws<Exception>(() => TpmVistaPipe.GetInstance());
            setenv("TBS_TPM_SOCKET", Environment.GetEnvironmentVariable("TBS_TPM_SOCKET"), 1);
            TpmVistaPipe pipe = TpmVistaPipe.GetInstance();

            TPM_PCRReadReq pcrRead = new TPM_PCRReadReq(new TPM_HEADER((UInt16)TPM_TAG._TPM_TAG.TPM_TAG_RQU_COMMAND, 0));
            pcrRead.PcrIndex = 10;
            pcrRead.Size = Pack.Size(pcrRead);
            byte[] reply = pipe.SubmitCommand(Pack.ToBuffer(pcrRead));
            TPM_ORD_GEN_RESP pcrReply = new TPM_ORD_GEN_RESP();
            Pack.ToObject(reply, pcrReply);
            Assert.Equal(30, reply.Length);
            Assert.Equal(0x00C4, pcrReply.Tag);
            Assert.Equal(0u, pcrReply.ReturnCode);

            TPM_ORD_GEN_REQ oiap = new TPM_ORD_GEN_REQ(new TPM_HEADER((UInt16)TPM_TAG._TPM_TAG.TPM_TAG_RQU_COMMAND, 0));
            oiap.Ordinal = (UInt32)TPM_COMMANDS._TPM_ORD.TPM_ORD_OIAP;
            oiap.Size = Pack.Size(oiap);
            TPM_OIAPResp session = new TPM_OIAPResp();
            Pack.ToObject(pipe.SubmitCommand(Pack.ToBuffer(oiap)), session);
            Assert.Equal(0u, session.ReturnCode);
            Assert.NotEqual(0u, session.AuthHandle);
            Assert.Contains(session.NonceEven.Nonce, b => b != 0);
            Assert.Equal(0u, pipe.Cancel());

            byte[] received = new byte[TpmPipe.MAX_MESSAGE_SIZE];
            uint receivedLen = (uint)received.Length;
            Assert.Equal((uint)TDDL_ERROR._TDDL_ERROR.TDDL_E_BAD_PARAMETER, pipe.TransmitData(new byte[4], 4, received, ref receivedLen));

            Assert.Equal(0u, pipe.Close());
            Exception closed = Assert.Throws<Exception>(() => pipe.SubmitCommand(Pack.ToBuffer(pcrRead)));
            Assert.Contains("Error while accessing TDDL driver", closed.Message);

            // Open after Close creates a new context that commands reach the TPM through.
            Assert.Equal(0u, pipe.Open());
            Assert.Equal(30, pipe.SubmitCommand(Pack.ToBuffer(pcrRead)).Length);
        }
    }
}
