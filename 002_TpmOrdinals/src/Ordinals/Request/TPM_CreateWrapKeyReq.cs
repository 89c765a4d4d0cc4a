/*
 * Request for the CreateWrapKey ordinal with one authorization trailer inherited from
 * TPM_ORD_REQ_AUTH1. Its fields carry Order values 2 to 5 in the sequence parent handle, usage
 * auth, migration auth and key info, and every field except the parent handle is also marked Sha1.
 * Both constructors set the ordinal and give the key fields fresh default objects; they differ
 * only in whether a header is passed to the base.
 */
using System;
using TpmOrdinals.DataStructure;
using TpmOrdinals.Tddl;
using TpmOrdinals.Ordinals;
using TpmOrdinals.Utils;

namespace TpmOrdinals.Ordinals.Request {
  public class TPM_CreateWrapKeyReq : TPM_ORD_REQ_AUTH1 {

    /// <summary>
    /// Handle of the parent key
    /// </summary>
    [Order(Order = 2)]
    private UInt32 _parentHandle;
    /// <summary>
    /// The encrypted auth data for the key.
    /// </summary>
    [Order(Order = 3)]
    [Sha1()]
    private TPM_AUTHDATA _dataUsageAuth;
    /// <summary>
    /// The encrypted auth data for use of the key as a migration key
    /// </summary>
    [Order(Order = 4)]
    [Sha1()]
    private TPM_AUTHDATA _dataMigrationAuth;
    /// <summary>
    /// Information about key.
    /// </summary>
    [Order(Order = 5)]
    [Sha1()]
    private TPM_KEY_GEN _keyInfo;

    public TPM_CreateWrapKeyReq() {
      // The ordinal is assigned here, after the base constructor has run, so it replaces any value
      // the base put in _ordinal.
      _ordinal = (UInt32)TPM_COMMANDS._TPM_ORD.TPM_ORD_CreateWrapKey;
      _parentHandle = 0;
      _dataUsageAuth = new TPM_AUTHDATA();
      _dataMigrationAuth = new TPM_AUTHDATA();
      _keyInfo = new TPM_KEY_GEN();
    }

    public TPM_CreateWrapKeyReq(TPM_HEADER header) : base(header) {
      _ordinal = (UInt32)TPM_COMMANDS._TPM_ORD.TPM_ORD_CreateWrapKey;
      _parentHandle = 0;
      _dataUsageAuth = new TPM_AUTHDATA();
      _dataMigrationAuth = new TPM_AUTHDATA();
      _keyInfo = new TPM_KEY_GEN();
    }

    public override string ToString() {
      // The text ends with _trailer1 from the base class, so that trailer must be non-null when
      // ToString is called.
      return base.ToString() + "PARENT HANDLE: " + Common.KeyHandleOutput(_parentHandle) + Common.NEW_LINE +
        "DATA USAGE AUTH:" + _dataUsageAuth.ToString() + Common.NEW_LINE +
        "DATA MIGRATION AUTH: " + _dataMigrationAuth.ToString() + Common.NEW_LINE +
        "KEY INFO: " + _keyInfo.ToString() + Common.NEW_LINE +
        "TRAILER AUTH1:" + Common.NEW_LINE + _trailer1.ToString() + Common.NEW_LINE;
 }

    public UInt32 ParentHandle {
      get {
        return _parentHandle;
      }
      set {
        _parentHandle = value;
      }
    }
    public TPM_AUTHDATA DataUsageAuth {
      get {
        return _dataUsageAuth;
      }
      set {
        _dataUsageAuth = value;
      }
    }
    public TPM_AUTHDATA DataMigrationAuth {
      get {
        return _dataMigrationAuth;
      }
      set {
        _dataMigrationAuth = value;
      }
    }
    public TPM_KEY_GEN KeyInfo {
      get {
        return _keyInfo;
      }
      set {
        _keyInfo = value;
      }
    }

  }

}
