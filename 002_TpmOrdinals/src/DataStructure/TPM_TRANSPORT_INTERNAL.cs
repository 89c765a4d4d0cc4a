/*
 * Holds the internal state of a transport session: a tag, auth data, public transport settings, a
 * handle, the even nonce and a digest. Three constructors build it: one with defaults, one field
 * by field keeping references as passed, and one from another instance. ToString joins every
 * member on its own line and needs all reference members to be non-null.
 */
using System;
using System.Runtime.InteropServices;
using TpmOrdinals.DataEnum;
using TpmOrdinals.Utils;
namespace TpmOrdinals.DataStructure {
  [System.Serializable()]
  [StructLayout(LayoutKind.Sequential, Pack = 1)]
  public class TPM_TRANSPORT_INTERNAL {
    private UInt16 _tag;
    private TPM_AUTHDATA _authData;
    private TPM_TRANSPORT_PUBLIC _transPublic;
    private UInt32 _transHandle;
    private TPM_NONCE _transNonceEven;
    private TPM_DIGEST _transDigest;
    public TPM_TRANSPORT_INTERNAL() {
      // Every reference member is created so that ToString works.
      _tag = (UInt16)TPM_STRUCTURE_TAG._TPM_STRUCTURE_TAG.TPM_TAG_TRANSPORT_INTERNAL;
      _authData = new TPM_AUTHDATA();
      _transPublic = new TPM_TRANSPORT_PUBLIC();
      _transHandle = 0;
      _transNonceEven = new TPM_NONCE();
      _transDigest = new TPM_DIGEST();
    }
    /// <summary>
    /// Reference arguments are stored as given, so the caller and this instance share those
    /// objects, and later changes through either are seen by both.
    /// </summary>
    public TPM_TRANSPORT_INTERNAL(UInt16 tag, TPM_AUTHDATA authData, TPM_TRANSPORT_PUBLIC transPublic, UInt32 transHandle, TPM_NONCE transNonceEven, TPM_DIGEST transDigest) {
      _tag = tag;
      _authData = authData;
      _transPublic = transPublic;
      _transHandle = transHandle;
      _transNonceEven = transNonceEven;
      _transDigest = transDigest;
    }
    /// <summary>
    /// Builds new TPM_AUTHDATA, TPM_TRANSPORT_PUBLIC, TPM_NONCE and TPM_DIGEST objects from the
    /// source's members instead of sharing the source's objects, and copies the tag and handle as
    /// values. A null source, or a null member in it, throws NullReferenceException.
    /// </summary>
    public TPM_TRANSPORT_INTERNAL(TPM_TRANSPORT_INTERNAL source) {
      _tag = source._tag;
      _authData = new TPM_AUTHDATA(source._authData.AuthData);
      _transPublic = new TPM_TRANSPORT_PUBLIC(source._transPublic);
      _transHandle = source._transHandle;
      _transNonceEven = new TPM_NONCE(source._transNonceEven);
      _transDigest = new TPM_DIGEST(source._transDigest);
    }
    public override string ToString() {
      return "Tag: " + Common.StructureTagOutput(_tag) + Common.NEW_LINE +
              "AuthData: " + _authData.ToString() + Common.NEW_LINE +
              "TransPublic: " + _transPublic.ToString() + Common.NEW_LINE +
              "TransHandle: " + Common.ValueOutput(_transHandle) + Common.NEW_LINE +
              "TransNonceEven: " + _transNonceEven.ToString() + Common.NEW_LINE +
              "TransDigest: " + _transDigest.ToString() + Common.NEW_LINE;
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
    public TPM_TRANSPORT_PUBLIC TransPublic {
      get {
        return _transPublic;
      }
      set {
        _transPublic = value;
      }
    }
    public UInt32 TransHandle {
      get {
        return _transHandle;
      }
      set {
        _transHandle = value;
      }
    }
    public TPM_NONCE TransNonceEven {
      get {
        return _transNonceEven;
      }
      set {
        _transNonceEven = value;
      }
    }
    public TPM_DIGEST TransDigest {
      get {
        return _transDigest;
      }
      set {
        _transDigest = value;
      }
    }
  }
}
