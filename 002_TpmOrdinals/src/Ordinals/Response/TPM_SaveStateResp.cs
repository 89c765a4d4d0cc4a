using TpmOrdinals.Utils;
using TpmOrdinals.DataEnum;
using TpmOrdinals.DataStructure;
using TpmOrdinals.TpmInterface;

namespace TpmOrdinals.Ordinals.Response
{
    /// <summary>
    /// A SaveState response carries no parameters beyond the header, so this type only fixes the
    /// ordinal.
    /// </summary>
    public class TPM_SaveStateResp :TPM_ORD_RESP
    {
        public TPM_SaveStateResp():base()
        {
            this._ordinal =(uint) TPM_ORDINAL._TPM_ORDINAL.TPM_ORDINAL_SaveState;
        }
        /// <summary>
        /// The header overload still sets the ordinal, so a parsed header never leaves it unset.
        /// </summary>
        public TPM_SaveStateResp(TPM_HEADER header):base(header)
        {
            this._ordinal = (uint)TPM_ORDINAL._TPM_ORDINAL.TPM_ORDINAL_SaveState;
        }
    }
}
