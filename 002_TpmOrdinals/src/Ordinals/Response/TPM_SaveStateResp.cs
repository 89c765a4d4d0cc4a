/*
 * Represents the save-state response, which has no fields of its own. Both constructors only fix
 * the ordinal, and the header constructor does so after base(header) runs.
 */
using TpmOrdinals.Utils;
using TpmOrdinals.DataEnum;
using TpmOrdinals.DataStructure;

namespace TpmOrdinals.Ordinals.Response
{
    public class TPM_SaveStateResp :TPM_ORD_GEN_RESP
    {
        public TPM_SaveStateResp():base()
        {
            this._ordinal =(uint) TPM_COMMANDS._TPM_ORD.TPM_ORD_SaveState;
        }
        public TPM_SaveStateResp(TPM_HEADER header):base(header)
        {
            this._ordinal = (uint)TPM_COMMANDS._TPM_ORD.TPM_ORD_SaveState;
        }
    }
}
