/*
 * Request for the SHA1Start ordinal that carries no parameters beyond the base request, so
 * ToString only adds a line break after the base text.
 */
using System;
using TpmOrdinals.DataStructure;
using TpmOrdinals.Tddl;
using TpmOrdinals.Ordinals;
using TpmOrdinals.Utils;

namespace TpmOrdinals.Ordinals.Request {
  public class TPM_SHA1StartReq : TPM_ORD_GEN_REQ {

    public TPM_SHA1StartReq() {
      _ordinal = (UInt32)TPM_COMMANDS._TPM_ORD.TPM_ORD_SHA1Start;
    }

    public TPM_SHA1StartReq(TPM_HEADER header) : base(header) {
      _ordinal = (UInt32)TPM_COMMANDS._TPM_ORD.TPM_ORD_SHA1Start;
    }

    public override string ToString() {
      return base.ToString() + Common.NEW_LINE;
    }

  }
}
