/*
 * Request for the DAA_Join ordinal with one authorization trailer, carrying a session handle, a
 * stage byte and two length-prefixed input buffers. The parameterless constructor chains to the
 * header constructor with an RQU_AUTH1 command tag. Every instance therefore starts with the
 * DAA_Join ordinal, zero sizes and null buffers.
 */
using System;
using TpmOrdinals.DataStructure;
using TpmOrdinals.Ordinals;
using TpmOrdinals.Utils;

namespace TpmOrdinals.Ordinals.Request {
  public class TPM_DAA_JoinReq : TPM_ORD_REQ_AUTH1 {
    /// <summary>
    /// The session handle
    /// </summary>
    [Order(Order = 2)]
    private UInt32 _handle;
    /// <summary>
    /// Number of the current stage
    /// </summary>
    [Order(Order = 3)]
    [Sha1()]
    private Byte _stage;
    /// <summary>
    /// Size of _inputData0
    /// </summary>
    [Order(Order = 4)]
    [Sha1()]
    private UInt32 _inputSize0;
    /// <summary>
    /// Data input for _stage
    /// </summary>
    [Order(Order = 5)]
    [Size(VariableSize = "_inputSize0")]
    [Sha1()]
    private Byte[] _inputData0;
    /// <summary>
    /// Size of _inputData1
    /// </summary>
    [Order(Order = 6)]
    [Sha1()]
    private UInt32 _inputSize1;
    /// <summary>
    /// Data input for _stage
    /// </summary>
    [Order(Order = 7)]
    [Size(VariableSize = "_inputSize1")]
    [Sha1()]
    private Byte[] _inputData1;

    /// <summary>
    /// Chaining through this(...) makes the header constructor the single place where the fields
    /// get their defaults.
    /// </summary>
    public TPM_DAA_JoinReq()
      : this(new TPM_HEADER(
      (UInt16)TpmOrdinals.DataEnum.TPM_TAG._TPM_TAG.TPM_TAG_RQU_AUTH1_COMMAND, 0)) { }

    public TPM_DAA_JoinReq(TPM_HEADER header) : base(header) {
      _ordinal = (UInt32)TPM_COMMANDS._TPM_ORD.TPM_ORD_DAA_Join;
      _handle = 0;
      _stage = 0;
      _inputSize0 = 0;
      _inputSize1 = 0;
      _inputData0 = null;
      _inputData1 = null;
  }

    /// <summary>
    /// The trailer is appended through the Trailer1 property rather than the field, and each size
    /// is printed on the same line as its buffer.
    /// </summary>
    public override string ToString() {
      return base.ToString() + "Session Handle: " + Common.ValueOutput(_handle) + Common.NEW_LINE +
           "Stage: " + Common.ValueOutput(_stage) + Common.NEW_LINE +
           "InputSize0: " + Common.ValueOutput(_inputSize0) + " InputData0: " + HexEncoding.ToString(_inputData0) + Common.NEW_LINE +
           "InputSize1: " + Common.ValueOutput(_inputSize1) + " InputData1: " + HexEncoding.ToString(_inputData1) + Common.NEW_LINE +
           "Trailer1: " + Trailer1;
    }

    public UInt32 Handle {
      get {
        return _handle;
      }
      set {
        _handle = value;
      }
    }
    public Byte Stage {
      get {
        return _stage;
      }
      set {
        _stage = value;
      }
    }
    /// <summary>
    /// The Size attributes refer to _inputSize0 and _inputSize1 by name as strings, so renaming
    /// either field requires changing those strings too.
    /// </summary>
    public UInt32 InputSize0 {
      get {
        return _inputSize0;
      }
      set {
        _inputSize0 = value;
      }
    }

    /// <summary>
    /// Setting InputData0 does not update InputSize0, so callers set both to match; for example, a
    /// 20-byte array goes with InputSize0 = 20.
    /// </summary>
    public Byte[] InputData0 {
      get {
        return _inputData0;
      }
      set {
        _inputData0 = value;
      }
    }
    public UInt32 InputSize1 {
      get {
        return _inputSize1;
      }
      set {
        _inputSize1 = value;
      }
    }

    public Byte[] InputData1 {
      get {
        return _inputData1;
      }
      set {
        _inputData1 = value;
      }
    }
  }
 
}
