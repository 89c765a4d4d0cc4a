/*
 * Response for the ReleaseTransportSigned ordinal with two authorization trailers from
 * TPM_ORD_RESP_AUTH2. In Order 2 to 5 it holds the locality, the current ticks, a signature size
 * and the signature; the size is linked to the signature through the Size attribute, and all four
 * are marked Sha1. The constructors create a default ticks object and zero the numbers, but leave
 * _signature null.
 */
using System;
using TpmOrdinals.DataStructure;
using TpmOrdinals.Tddl;
using TpmOrdinals.Ordinals;
using TpmOrdinals.Utils;

namespace TpmOrdinals.Ordinals.Response {
  /// <summary>TPM_ORD_ReleaseTransportSigned 0x000000E8</summary>
  public class TPM_ReleaseTransportSignedResp : TPM_ORD_RESP_AUTH2 {

    /// <summary>
    /// Indicates the locality modifier of the command
    /// </summary>
    [Order(Order = 2)]
    [Sha1()]
    private UInt32 _locality;
    /// <summary>
    /// See Time Stamping for more information
    /// </summary>
    [Order(Order = 3)]
    [Sha1()]
    private TPM_CURRENT_TICKS _currentTicks;
    /// <summary>
    /// The size of the signature
    /// </summary>
    [Order(Order = 4)]
    [Sha1()]
    private UInt32 _signSize;
    /// <summary>
    /// The signature of the command and parameters
    /// </summary>
    [Order(Order = 5)]
    [Size(VariableSize = "_signSize")]
    [Sha1()]
    private Byte[] _signature;

    public TPM_ReleaseTransportSignedResp() {
      _ordinal = (UInt32)TPM_COMMANDS._TPM_ORD.TPM_ORD_ReleaseTransportSigned;
      _locality = 0;
      _currentTicks = new TPM_CURRENT_TICKS();
      _signSize = 0;
    }

    public TPM_ReleaseTransportSignedResp(TPM_HEADER header) :base(header){
      _ordinal = (UInt32)TPM_COMMANDS._TPM_ORD.TPM_ORD_ReleaseTransportSigned;
      _locality = 0;
      _currentTicks = new TPM_CURRENT_TICKS();
      _signSize = 0;
    }

    public override string ToString() {
      if (Size == 10) {
        return base.ToString();
      }
      // Locality is a UInt32 but is cast to Byte before formatting, so with the default unchecked
      // arithmetic only the low byte is passed on; 0x00000104 arrives as 0x04.
      return base.ToString() + "Locality: " + Common.LocalitySelectionOutput((Byte)_locality) + Common.NEW_LINE +
          "CurrentTicks: " + _currentTicks.ToString() + Common.NEW_LINE +
          "SignSize: " + Common.ValueOutput(_signSize) + Common.NEW_LINE +
          "Signature: " + HexEncoding.ToString(_signature) + Common.NEW_LINE +
          "Trailer1: " + _trailer1.ToString() + Common.NEW_LINE +
          "Trailer2: " + _trailer2.ToString() + Common.NEW_LINE;
    }

    public UInt32 Locality {
      get {
        return _locality;
      }
      set {
        _locality = value;
      }
    }
    public TpmOrdinals.DataStructure.TPM_CURRENT_TICKS CurrentTicks {
      get {
        return _currentTicks;
      }
      set {
        _currentTicks = value;
      }
    }

    public UInt32 SignSize {
      get {
        return _signSize;
      }
      set {
        _signSize = value;
      }
    }

    public Byte[] Signature {
      get {
        return _signature;
      }
      set {
        _signature = value;
      }
    }
  }

}
