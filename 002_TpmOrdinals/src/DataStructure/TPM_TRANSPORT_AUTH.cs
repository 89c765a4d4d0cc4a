/*
 * Pairs a structure tag with one TPM_AUTHDATA value. The parameterless constructor sets the
 * TPM_TAG_TRANSPORT_AUTH tag and a fresh auth value, while the two-argument one stores whatever it
 * is given.
 */
using System;
using System.Runtime.InteropServices;
using TpmOrdinals.DataEnum;
using TpmOrdinals.Utils;
namespace TpmOrdinals.DataStructure {
  [System.Serializable()]
  [StructLayout(LayoutKind.Sequential, Pack = 1)]
  public class TPM_TRANSPORT_AUTH {
    private UInt16 _tag;
    private TPM_AUTHDATA _authData;
    public TPM_TRANSPORT_AUTH() {
      _tag = (UInt16)TPM_STRUCTURE_TAG._TPM_STRUCTURE_TAG.TPM_TAG_TRANSPORT_AUTH;
      _authData = new TPM_AUTHDATA();
    }
    public TPM_TRANSPORT_AUTH(UInt16 tag, TPM_AUTHDATA authData) {
      _tag = tag;
      _authData = authData;
    }
    public override string ToString() {
      // ToString calls _authData.ToString, so a null auth value passed to the constructor or the
      // setter makes it throw NullReferenceException.
      return "Tag: " + Common.StructureTagOutput(_tag) + Common.NEW_LINE +
      "AuthData: " + _authData.ToString() + Common.NEW_LINE;
    }
    public UInt16 Tag {
      get {
        return _tag;
      }
      set {
        _tag = value;
      }
    }
    public TPM_AUTHDATA AuthData {
      get {
        return _authData;
      }
      set {
        _authData = value;
      }
    }
  }
}
