/*
 * Response for the TPM_ORD_VEN_Test vendor ordinal: a length followed by that many bytes, linked
 * through the Size attribute naming _mySize, with neither field marked Sha1.
 */
using System;
using TpmOrdinals.DataStructure;
using TpmOrdinals.Tddl;
using TpmOrdinals.Ordinals;
using TpmOrdinals.Utils;

namespace TpmOrdinals.Ordinals.Response {
  public class VEN_TestResp : TPM_ORD_GEN_RESP {

    /// <summary>
    /// Size of array myArray
    /// </summary>
    [Order(Order = 2)]
    private UInt32 _mySize;
    /// <summary>
    /// An array
    /// </summary>
    [Order(Order = 3)]
    [Size(VariableSize = "_mySize")]
    private Byte[] _myArray;

    /// <summary>
    /// Only the size is reset here; _myArray stays null until it is filled or set through MyArray.
    /// </summary>
    public VEN_TestResp() {
      _ordinal = (UInt32)TPM_COMMANDS._TPM_ORD.TPM_ORD_VEN_Test;
      _mySize = 0;
    }

    public VEN_TestResp(TPM_HEADER header)
      : base(header) {
      _ordinal = (UInt32)TPM_COMMANDS._TPM_ORD.TPM_ORD_VEN_Test;
      _mySize = 0;
    }

    public override string ToString() {
      // A Size of 10 prints the base text alone, without the size or the array.
      if (Size == 10)
        return base.ToString();
      return base.ToString() + "MySize: " + Common.ValueOutput(_mySize) + Common.NEW_LINE +
          "MyArray: " + HexEncoding.ToString(_myArray) + Common.NEW_LINE;
    }

    public UInt32 MySize {
      get {
        return _mySize;
      }
      set {
        _mySize = value;
      }
    }

    public Byte[] MyArray {
      get {
        return _myArray;
      }
      set {
        _myArray = value;
      }
    }

  }
}
