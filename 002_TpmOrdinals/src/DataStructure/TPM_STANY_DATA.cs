/*
 * Holds a tagged record of a session nonce, an audit digest, current ticks, a context count and a
 * context list. The parameterless constructor fills every member, including a 16-entry list of
 * zeros.
 */
using System;
using System.Runtime.InteropServices;
namespace TpmOrdinals.DataStructure {
  [System.Serializable()]
  [StructLayout(LayoutKind.Sequential, Pack = 1)]
  public class TPM_STANY_DATA {
    private UInt16 _tag;
    private TPM_NONCE _contextNonceSession;
    private TPM_DIGEST _auditDigest;
    private TPM_CURRENT_TICKS _currentTicks;
    private UInt32 _contextCount;
    private UInt32[] _contextList;
    public TPM_STANY_DATA() {
      _tag = 0x24;
      _contextNonceSession = new TPM_NONCE();
      _auditDigest = new TPM_DIGEST();
      _currentTicks = new TPM_CURRENT_TICKS();
      _contextCount = 0;
      _contextList = new UInt32[16];
    }
    public TPM_STANY_DATA(Byte[] nonce) {
    }
  }
}
