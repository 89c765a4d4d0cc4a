/*
 * Checks that Pack turns TPM request and reply classes into big-endian wire bytes and back, using
 * small helpers to build byte arrays. Each test builds an object or a byte buffer by hand and
 * compares it with Pack.ToBuffer, Pack.Size or Pack.ToObject. The tests cover fixed-size fields,
 * structures nested inside replies, optional auth trailers, field order across base classes and
 * size-framed data.
 */
using System;
using System.Linq;
using TpmOrdinals.DataEnum;
using TpmOrdinals.DataStructure;
using TpmOrdinals.Ordinals;
using TpmOrdinals.Ordinals.Request;
using TpmOrdinals.Ordinals.Response;
using Xunit;

namespace TpmOrdinals.Utils
{
    public class PackTests
    {
        internal static byte[] Bytes(params object[] parts)
        {
            // Byte arrays are spliced in whole and any other value becomes a single byte, so
            // Convert.ToByte throws OverflowException for a part above 255.
            return parts.SelectMany(p => p is byte[] bytes ? bytes : new[] { Convert.ToByte(p) }).ToArray();
        }

        internal static byte[] Fill(byte value, int count)
        {
            return Enumerable.Repeat(value, count).ToArray();
        }

        internal static TPM_QuoteReq QuoteRequest()
        {
            TPM_QuoteReq quote = new TPM_QuoteReq();
            quote.KeyHandle = 0x01020304;
            quote.ExternalData.Nonce = Fill(0x11, 20);
            quote.TargetPCR.SizeOfSelect = 3;
            quote.TargetPCR.PcrSelect = Bytes(0x01, 0x00, 0x80);
            quote.Trailer1.AuthHandle = 0x0A0B0C0D;
            quote.Trailer1.NonceOdd.Nonce = Fill(0x22, 20);
            quote.Trailer1.ContinueAuthSession = 1;
            quote.Trailer1.AuthValue.AuthData = Fill(0x33, 20);
            // Size is set last because Pack.Size measures the packed fields, including the
            // variable-length ones set above; here that gives 10 header + 4 + 20 + 2 + 3 + 4 + 20
            // + 1 + 20 = 84.
            quote.Size = Pack.Size(quote);
            return quote;
        }

        /// <summary>
        /// A TPM_Quote reply: PCR 0 selected with value 44…44, signature DEADBEEF, and its trailer.
        /// </summary>
        internal static readonly byte[] QUOTE_REPLY = Bytes(0x00, 0xC5, 0, 0, 0, 88, 0, 0, 0, 0,
            0, 3, 0x01, 0, 0, 0, 0, 0, 20, Fill(0x44, 20),
            0, 0, 0, 4, 0xDE, 0xAD, 0xBE, 0xEF,
            Fill(0x55, 20), 1, Fill(0x66, 20));

        [Fact]
        public void CommandsPackToTheWireLayout()
        {
            TPM_PCRReadReq pcrRead = new TPM_PCRReadReq(new TPM_HEADER((UInt16)TPM_TAG._TPM_TAG.TPM_TAG_RQU_COMMAND, 0));
            pcrRead.PcrIndex = 10;
            pcrRead.Size = Pack.Size(pcrRead);
            // The expected length is 14 (0x0E): a 2-byte tag, 4-byte size, 4-byte ordinal and
            // 4-byte PCR index.
            Assert.Equal(Bytes(0x00, 0xC1, 0, 0, 0, 0x0E, 0, 0, 0, 0x15, 0, 0, 0, 0x0A), Pack.ToBuffer(pcrRead));

            byte[] expected = Bytes(0x00, 0xC2, 0, 0, 0, 84, 0, 0, 0, 0x16, 1, 2, 3, 4, Fill(0x11, 20),
                0, 3, 0x01, 0x00, 0x80,
                0x0A, 0x0B, 0x0C, 0x0D, Fill(0x22, 20), 1, Fill(0x33, 20));
            Assert.Equal(expected, Pack.ToBuffer(QuoteRequest()));
        }

        [Fact]
        public void RepliesParseIntoTheirClasses()
        {
            // NonceOdd is filled before parsing because the reply's trailer carries no odd nonce,
            // and the later assert shows that parsing leaves it unchanged.
            TPM_QuoteResp quote = new TPM_QuoteResp();
            quote.Trailer1.NonceOdd.Nonce = Fill(0x77, 20);
            Pack.ToObject(QUOTE_REPLY, quote);

            // The reply's 88 bytes break down as 10 header + 5 PCR selection + 4 value size + 20
            // value + 4 signature size + 4 signature + 41 trailer.
            Assert.Equal(0xC5, quote.Tag);
            Assert.Equal(88u, quote.Size);
            Assert.Equal(0u, quote.ReturnCode);
            Assert.Equal((uint)TPM_COMMANDS._TPM_ORD.TPM_ORD_Quote, quote.Ordinal);
            Assert.Equal(Bytes(0x01, 0, 0), quote.PcrData.Select.PcrSelect);
            Assert.Equal(Fill(0x44, 20), quote.PcrData.PcrValue);
            Assert.Equal(Bytes(0xDE, 0xAD, 0xBE, 0xEF), quote.Sig);
            Assert.True(quote.Trailer1.Present);
            Assert.Equal(Fill(0x55, 20), quote.Trailer1.NonceEven.Nonce);
            Assert.Equal(Fill(0x77, 20), quote.Trailer1.NonceOdd.Nonce);
            Assert.Equal(1, quote.Trailer1.ContinueAuthSession);
            Assert.Equal(Fill(0x66, 20), quote.Trailer1.ResAuth.AuthData);
        }

        [Fact]
        public void AnErrorReplyFillsTheHeaderAndReturnCodeOnly()
        {
            TPM_QuoteResp quote = new TPM_QuoteResp();
            // Ten bytes hold only the tag, the size and the nonzero return code, so parsing stops
            // before any body field.
            Pack.ToObject(Bytes(0x00, 0xC4, 0, 0, 0, 10, 0, 0, 0, 0x22), quote);

            Assert.Equal(0x22u, quote.ReturnCode);
            Assert.Equal(0u, quote.SigSize);
            Assert.False(quote.Trailer1.Present);
            Assert.Equal("N/A", quote.Trailer1.ToString());
            Assert.Equal("Tag: TPM_TAG_RSP_COMMAND (0x00C4)" + Common.NEW_LINE + "Size: 0x0000000A" + Common.NEW_LINE +
                "Return Code: 0x00000022" + Common.NEW_LINE, quote.ToString());
        }

        [Fact]
        public void FieldRules()
        {
            // FixedSize: the label is 16 bytes either way, whatever array the object held.
            TPM_SaveContextReq save = new TPM_SaveContextReq();
            save.Label = Fill(0x4C, 16);
            byte[] packed = Pack.ToBuffer(save);
            // The 34 bytes include the 16-byte label, so a FixedSize field always writes and reads
            // exactly that many bytes.
            Assert.Equal(34, packed.Length);
            TPM_SaveContextReq read = new TPM_SaveContextReq();
            // Label is set to null so the test shows that parsing creates the 16-byte array
            // itself.
            read.Label = null;
            Pack.ToObject(packed, read);
            Assert.Equal(Fill(0x4C, 16), read.Label);

            // UInt64, inside a structure, inside a reply with two trailers.
            byte[] reply = Bytes(0x00, 0xC6, 0, 0, 0, 132, 0, 0, 0, 0, 0, 0, 0, 1,
                0x00, 0x14, 1, 2, 3, 4, 5, 6, 7, 8, 0x03, 0xE8, Fill(0x99, 20), 0, 0, 0, 0,
                Fill(0x55, 20), 1, Fill(0x66, 20), Fill(0x57, 20), 0, Fill(0x67, 20));
            TPM_ReleaseTransportSignedResp release = new TPM_ReleaseTransportSignedResp();
            Pack.ToObject(reply, release);
            Assert.Equal(0x0102030405060708UL, release.CurrentTicks.CurrentTicks);
            // The tick rate bytes 0x03, 0xE8 read big-endian give 3 × 256 + 232 = 1000.
            Assert.Equal(1000, release.CurrentTicks.TickRate);
            Assert.Equal(Fill(0x99, 20), release.CurrentTicks.TickNonce.Nonce);
            Assert.Equal(Fill(0x57, 20), release.Trailer2.NonceEven.Nonce);
            // The 132 bytes are 10 header + 4 + a 32-byte tick structure + a 4-byte zero signature
            // size + two 41-byte trailers, and repacking gives back the same bytes.
            Assert.Equal(reply, Pack.ToBuffer(release));

            // Order 0 and 1 in a subclass go ahead of the base class's fields from 2; a base
            // class's private fields count.
            TPM_STORED_DATA12 stored = new TPM_STORED_DATA12(0x0016, 0x0007, 2, Bytes(0xAA, 0xBB), 1, Bytes(0xCC));
            // The 15 bytes are two 2-byte fields, a 4-byte count, then two data bytes, a second
            // 4-byte count and one data byte.
            Assert.Equal(Bytes(0, 0x16, 0, 7, 0, 0, 0, 2, 0xAA, 0xBB, 0, 0, 0, 1, 0xCC), Pack.ToBuffer(stored));
            Assert.Equal(Bytes(1, 1, 0, 0), Pack.ToBuffer(new TPM_STRUCT_VER()));

            // A request's data is framed by its size field, so a parsed request gets it back.
            TPM_Delegate_UpdateVerificationReq update = new TPM_Delegate_UpdateVerificationReq();
            update.InputSize = 3;
            update.InputData = Bytes(7, 8, 9);
            TPM_Delegate_UpdateVerificationReq parsed = new TPM_Delegate_UpdateVerificationReq();
            // The three data bytes come back because InputSize, packed ahead of them, tells the
            // parser how many bytes to read.
            Pack.ToObject(Pack.ToBuffer(update), parsed);
            Assert.Equal(Bytes(7, 8, 9), parsed.InputData);
        }
    }
}
