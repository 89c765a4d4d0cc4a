using System;
using TpmOrdinals.Utils;

namespace TpmOrdinals.Ordinals.Response
{
    /// <summary>
    /// Response to PhysicalSetDeactivated; it has no fields beyond the header.
    /// </summary>
    public class TPM_PhysicalSetDeactivatedResp : TPM_ORD_RESP
    {
        public TPM_PhysicalSetDeactivatedResp()
            : base()
        {
            _ordinal = (UInt32)Ordinal._TPM_ORD.TPM_ORD_PhysicalSetDeactivated;
        }

        public TPM_PhysicalSetDeactivatedResp(TPM_HEADER header)
            : base(header)
        {
            _ordinal = (UInt32)Ordinal._TPM_ORD.TPM_ORD_PhysicalSetDeactivated;
        }
    }
}
