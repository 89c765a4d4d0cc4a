/*
 * Response for the GetTestResult ordinal, carrying a vendor-specific result array whose length is
 * held in _outDataSize. Both fields are marked Sha1 and linked through the Size attribute. The
 * constructors reset the size to 0 and the array to null.
 */
using System;
using TpmOrdinals.DataStructure;
using TpmOrdinals.Tddl;
using TpmOrdinals.Ordinals;
using TpmOrdinals.Utils;

namespace TpmOrdinals.Ordinals.Response {
  public class TPM_GetTestResultResp : TPM_ORD_GEN_RESP {
    /// <summary>
    /// Size of the vendor specific result data
    /// </summary>
    [Order(Order = 2)]
    [Sha1()]
    private UInt32 _outDataSize;
    /// <summary>
    /// Vendor specific array containing the test result
    /// </summary>
    [Order(Order = 3)]
    [Size(VariableSize = "_outDataSize")]
    [Sha1()]
    private Byte[] _outData;

    public TPM_GetTestResultResp() {
      _ordinal = (UInt32)TPM_COMMANDS._TPM_ORD.TPM_ORD_GetTestResult;
      _outDataSize = 0; _outData = null;
    }

    public TPM_GetTestResultResp(TPM_HEADER header)
      : base(header) {
      _ordinal = (UInt32)TPM_COMMANDS._TPM_ORD.TPM_ORD_GetTestResult;
      _outDataSize = 0; _outData = null;
    }

    public override string ToString() {
      // A Size of 10 prints only the base text. Otherwise a blank line follows it, and the size is
      // printed with UInt32.ToString as a decimal number rather than through Common.ValueOutput as
      // the other responses do.
      if (Size == 10)
        return base.ToString();
      return base.ToString() + Common.NEW_LINE +
          " OutDataSize: " + _outDataSize.ToString() + Common.NEW_LINE +
          " OutData: " + HexEncoding.ToString(_outData) + Common.NEW_LINE;
    }

    public UInt32 OutDataSize {
      get {
        return _outDataSize;
      }
      set {
        _outDataSize = value;
      }
    }

    public Byte[] OutData {
      get {
        return _outData;
      }
      set {
        _outData = value;
      }
    }
  }
}
