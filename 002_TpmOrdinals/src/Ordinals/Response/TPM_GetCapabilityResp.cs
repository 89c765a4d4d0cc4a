/*
 * Response for the GetCapability ordinal: a size field followed by that many bytes of capability
 * data, linked through the Size attribute naming _respSize. Neither constructor creates _resp, so
 * it stays null until the response is filled in or Resp is set.
 */
using System;
using TpmOrdinals.DataStructure;
using TpmOrdinals.Tddl;
using TpmOrdinals.Ordinals;
using TpmOrdinals.Utils;

namespace TpmOrdinals.Ordinals.Response {
  /// <summary>TPM_ORD_GetCapability 0x00000065 </summary>
  public class TPM_GetCapabilityResp : TPM_ORD_GEN_RESP {

    /// <summary>
    /// The size of the capability response
    /// </summary>
    [Order(Order = 2)]
    [Sha1()]
    private UInt32 _respSize;
    /// <summary>
    /// The capability response data
    /// </summary>
    [Order(Order = 3)]
    [Sha1()]
    [Size(VariableSize = "_respSize")]
    private Byte[] _resp;

    public TPM_GetCapabilityResp() {
      _ordinal = (UInt32)TPM_COMMANDS._TPM_ORD.TPM_ORD_GetCapability;
      _respSize = 0;
    }

    public TPM_GetCapabilityResp(TPM_HEADER header)
      : base(header) {
      _ordinal = (UInt32)TPM_COMMANDS._TPM_ORD.TPM_ORD_GetCapability;
      _respSize = 0;
    }

    public override string ToString() {
      // When Size is exactly 10, only the base text is returned and the capability fields are left
      // out, whatever RespSize or Resp hold.
      if (Size == 10)
        return base.ToString();
      return base.ToString() + "RespSize: " + Common.ValueOutput(_respSize) + Common.NEW_LINE +
        "Resp: " + HexEncoding.ToString(_resp) + Common.NEW_LINE;
    }
    public UInt32 RespSize {
      get {
        return _respSize;
      }
      set {
        _respSize = value;
      }
    }
    public Byte[] Resp {
      get {
        return _resp;
      }
      set {
        _resp = value;
      }
    }
  }

}
