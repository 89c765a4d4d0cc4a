/*
 * Response for the LoadContext ordinal holding the handle assigned to the loaded context at Order
 * 2, a field without a Sha1 marker. The constructors set the ordinal and zero the handle.
 */
using System;
using TpmOrdinals.DataStructure;
using TpmOrdinals.Tddl;
using TpmOrdinals.Ordinals;
using TpmOrdinals.Utils;

namespace TpmOrdinals.Ordinals.Response {
  /// <summary>TPM_ORD_LoadContext 0x000000B9 </summary>
  public class TPM_LoadContextResp : TPM_ORD_GEN_RESP {

    /// <summary>
    /// The handle assigned to the loaded context.
    /// </summary>
    [Order(Order = 2)]
    private UInt32 _handle;

    public TPM_LoadContextResp() {
      _ordinal = (UInt32)TPM_COMMANDS._TPM_ORD.TPM_ORD_LoadContext;
      _handle = 0;
    }

    public TPM_LoadContextResp(TPM_HEADER header)
      : base(header) {
      _ordinal = (UInt32)TPM_COMMANDS._TPM_ORD.TPM_ORD_LoadContext;
      _handle = 0;
    }

    public override string ToString() {
      // A Size of 10 returns only the base text, so the handle is left out of the output.
      if (Size == 10)
        return base.ToString();
      return base.ToString() + "Handle: " + Common.ValueOutput(_handle) + Common.NEW_LINE;
    }

    public UInt32 Handle {
      get {
        return _handle;
      }
      set {
        _handle = value;
      }
    }
  }

}
