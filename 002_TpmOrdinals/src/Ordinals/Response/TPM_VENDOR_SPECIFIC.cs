/*
 * Declares two vendor responses that add no fields to TPM_ORD_GEN_RESP. VEN_SetFIPSResp sets the
 * TPM_ORD_VEN_SetFIPS ordinal, while the reset-counters response leaves _ordinal as the base sets
 * it.
 */
using System;
using TpmOrdinals.DataStructure;
using TpmOrdinals.Tddl;
using TpmOrdinals.Ordinals;
using TpmOrdinals.Utils;

namespace TpmOrdinals.Ordinals.Response {
  public class VEN_SetFIPSResp : TPM_ORD_GEN_RESP {
    public VEN_SetFIPSResp() {
      _ordinal = (UInt32)TPM_COMMANDS._TPM_ORD.TPM_ORD_VEN_SetFIPS;
    }

    public VEN_SetFIPSResp(TPM_HEADER header)
      : base(header) {
      _ordinal = (UInt32)TPM_COMMANDS._TPM_ORD.TPM_ORD_VEN_SetFIPS;
      }
  }

  public class VEN_CALRINO_ResetMonotonicCtrsResp : TPM_ORD_GEN_RESP {
    public VEN_CALRINO_ResetMonotonicCtrsResp() {

    }
    public VEN_CALRINO_ResetMonotonicCtrsResp(TPM_HEADER header) : base(header) {
    }
  }
}
