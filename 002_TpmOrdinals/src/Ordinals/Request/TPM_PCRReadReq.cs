/*
 * Request for the PcrRead ordinal with no authorization trailer and one parameter, the PCR index,
 * marked Order 2 and Sha1. Both constructors set the ordinal and start the index at 0, and one
 * also hands a header to the base.
 */
using System;
using TpmOrdinals.DataStructure;
using TpmOrdinals.Tddl;
using TpmOrdinals.Ordinals;
using TpmOrdinals.Utils;

namespace TpmOrdinals.Ordinals.Request {
  public class TPM_PCRReadReq : TPM_ORD_GEN_REQ {

    [Order(Order = 2)]
    [Sha1()]
    private UInt32 _pcrindex;

    public TPM_PCRReadReq() {
      _ordinal = (UInt32)TPM_COMMANDS._TPM_ORD.TPM_ORD_PcrRead;
      _pcrindex = 0;
    }

    public TPM_PCRReadReq(TPM_HEADER header) : base(header) {
      _ordinal = (UInt32)TPM_COMMANDS._TPM_ORD.TPM_ORD_PcrRead;
      _pcrindex = 0;
    }

    public override string ToString() {
      return base.ToString() + "PCR Index: " + Common.ValueOutput(_pcrindex) + Common.NEW_LINE;
    }

    public UInt32 PcrIndex {
      get {
        return _pcrindex;
      }
      set {
        _pcrindex = value;
      }
    }
  }
}
