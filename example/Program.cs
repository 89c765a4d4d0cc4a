/*
 * Reads the PCR whose index is the first command-line argument, then opens an OIAP session,
 * printing each parsed reply. Each command is built with a size of 0. Its Size is then set to
 * Pack.Size of the whole object, and only then is it packed, so the header carries the command's
 * real length.
 */
using System;
using TpmOrdinals;
using TpmOrdinals.DataEnum;
using TpmOrdinals.Ordinals;
using TpmOrdinals.Ordinals.Request;
using TpmOrdinals.Ordinals.Response;
using TpmOrdinals.TBS;
using TpmOrdinals.Utils;

namespace Example
{
    /// <summary>
    /// Reads the PCR given on the command line and opens an OIAP session through TpmVistaPipe.
    /// </summary>
    public class Program
    {
        public static void Main(string[] args)
        {
            TpmVistaPipe pipe = TpmVistaPipe.GetInstance();

            TPM_PCRReadReq pcrRead = new TPM_PCRReadReq(new TPM_HEADER((UInt16)TPM_TAG._TPM_TAG.TPM_TAG_RQU_COMMAND, 0));
            // args[0] must exist and parse as a UInt32, or Main throws before any command is sent.
            pcrRead.PcrIndex = UInt32.Parse(args[0]);
            pcrRead.Size = Pack.Size(pcrRead);
            byte[] reply = pipe.SubmitCommand(Pack.ToBuffer(pcrRead));
            TPM_ORD_GEN_RESP pcrReply = new TPM_ORD_GEN_RESP();
            Pack.ToObject(reply, pcrReply);
            Console.Write(pcrReply);
            Console.WriteLine("Reply: " + HexEncoding.ToString(reply));

            TPM_ORD_GEN_REQ oiap = new TPM_ORD_GEN_REQ(new TPM_HEADER((UInt16)TPM_TAG._TPM_TAG.TPM_TAG_RQU_COMMAND, 0));
            oiap.Ordinal = (UInt32)TPM_COMMANDS._TPM_ORD.TPM_ORD_OIAP;
            oiap.Size = Pack.Size(oiap);
            TPM_OIAPResp session = new TPM_OIAPResp();
            Pack.ToObject(pipe.SubmitCommand(Pack.ToBuffer(oiap)), session);
            Console.Write(session);
        }
    }
}
