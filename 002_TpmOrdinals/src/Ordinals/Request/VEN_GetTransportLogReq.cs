/*
 * Request for the vendor ordinal TPM_ORD_VEN_GetTransportLog with no authorization trailer,
 * carrying only a transport session handle at Order 2.
 */
using System;
using TpmOrdinals.DataStructure;
using TpmOrdinals.Tddl;
using TpmOrdinals.Ordinals;
using TpmOrdinals.Utils;

namespace TpmOrdinals.Ordinals.Request {
  public class VEN_GetTransportLogReq : TPM_ORD_GEN_REQ {

    /// <summary>
    /// The identifier for the transport session
    /// </summary>
    [Order(Order = 2)]
    private UInt32 _transHandle;

    /// <summary>
    /// The constructors do not assign _transHandle, so it starts at 0, as every unassigned UInt32
    /// field does, until TransHandle is set.
    /// </summary>
    public VEN_GetTransportLogReq() {
      _ordinal = (UInt32)TPM_COMMANDS._TPM_ORD.TPM_ORD_VEN_GetTransportLog;
    }

    public VEN_GetTransportLogReq(TPM_HEADER header) : base(header) {
      _ordinal = (UInt32)TPM_COMMANDS._TPM_ORD.TPM_ORD_VEN_GetTransportLog;
    }

    public override string ToString() {
      return base.ToString() + "TransHandle: " + Common.ValueOutput(_transHandle)
        + Common.NEW_LINE;
    }

    public UInt32 TransHandle {
      get {
        return _transHandle;
      }
      set {
        _transHandle = value;
      }
    }

  }

}
