/*
 * Checks the printouts. A Quote command and a parsed Quote reply, from PackTests' QuoteRequest and
 * QUOTE_REPLY, must show tag and ordinal names beside their hex, handles as eight hex digits, and
 * byte arrays as hex. The Common helpers must follow their rules for undefined values, flag sets,
 * booleans and null arrays.
 */
using TpmOrdinals.Ordinals.Response;
using Xunit;
using static TpmOrdinals.Utils.PackTests;

namespace TpmOrdinals.Utils
{
    public class CommonTests
    {
        [Fact]
        public void CommandsAndRepliesPrintReadably()
        {
            string command = QuoteRequest().ToString();
            Assert.Contains("Tag: TPM_TAG_RQU_AUTH1_COMMAND (0x00C2)", command);
            Assert.Contains("Ordinal Command: TPM_ORD_Quote (0x00000016)", command);
            Assert.Contains("KeyHandle: 0x01020304", command);
            Assert.Contains("AuthHandle: 0x0A0B0C0D", command);

            TPM_QuoteResp quote = new TPM_QuoteResp();
            Pack.ToObject(QUOTE_REPLY, quote);
            string reply = quote.ToString();
            Assert.Contains("Tag: TPM_TAG_RSP_AUTH1_COMMAND (0x00C5)", reply);
            Assert.Contains("Return Code: 0x00000000", reply);
            // Forty '4' characters are the hex of 20 bytes of 0x44.
            Assert.Contains("PcrValue: " + new string('4', 40), reply);
            Assert.Contains("Sig: DEADBEEF", reply);
            Assert.Contains("ContinueAuthSession: TRUE", reply);
        }

        [Fact]
        public void OutputRules()
        {
            Assert.Equal("0x00C7", Common.TpmTagOutput(0x00C7));
            // No TPM_ORD member has 0xFFFF, so only the hex prints, widened to eight digits by the
            // uint overload.
            Assert.Equal("0x0000FFFF", Common.OrdinalCmdOutput(0xFFFF));
            Assert.Equal("TPM_KH_SRK (0x40000000)", Common.KeyHandleOutput(0x40000000));
            Assert.Equal("0x0000000000000010", Common.ValueOutput(16UL));

            // 0x05 sets bits 0 and 2, which are the members for localities zero and two.
            Assert.Equal("TPM_LOC_ZERO|TPM_LOC_TWO (0x05)", Common.LocalitySelectionOutput(0x05));
            Assert.Equal("TPM_CMK_DELEGATE_MIGRATE|TPM_CMK_DELEGATE_SIGNING (0x88000000)", Common.CmkDelegateOutput(0x88000000));
            Assert.Equal("0x00", Common.LocalitySelectionOutput(0));

            Assert.Equal("FALSE", Common.TpmBoolOutput(0));
            Assert.Equal("TRUE", Common.TpmBoolOutput(2));

            Assert.Equal("", HexEncoding.ToString(null));
            Assert.Equal("00AB", HexEncoding.ToString(new byte[] { 0x00, 0xAB }));
        }
    }
}
