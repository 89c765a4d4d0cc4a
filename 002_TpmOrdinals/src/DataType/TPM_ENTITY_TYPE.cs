namespace TpmOrdinals.DataType {
  /// <summary>
  /// Entity type value: the low byte holds the entity type and the high byte holds the ADIP
  /// encryption scheme.
  /// </summary>
  public class TPM_ENTITY_TYPE {
    /// <summary>
    /// Mask for the ADIP encryption scheme in the high byte
    /// </summary>
    public const ushort TPM_ADIP_ENCRYPTION_MASK = 0xFF00;
    /// <summary>
    /// Mask for the entity type in the low byte
    /// </summary>
    public const ushort TPM_ENTITY_TYPE_MASK = 0x00FF;

    /// <summary>
    /// Example: TPM_ET_KEYHANDLE with AES128_CTR gives 0x0601; AND with 0xFF00 gives 0x0600 and AND
    /// with 0x00FF gives 0x01.
    /// </summary>
    public enum _TPM_ADIP_ENCRYPTION_SCHEME : ushort {
      TPM_ET_XOR = 0x0000,
      TPM_ET_AES128_CTR = 0x0600
    }

    public enum _TPM_ENTITY_TYPE : ushort {
      TPM_ET_KEYHANDLE = 0x01,
      TPM_ET_OWNER = 0x02,
      TPM_ET_DATA = 0x03,
      TPM_ET_SRK = 0x04,
      TPM_ET_KEY = 0x05,
      TPM_ET_REVOKE = 0x06,
      TPM_ET_DEL_OWNER_BLOB = 0x07,
      TPM_ET_DEL_ROW = 0x08,
      TPM_ET_DEL_KEY_BLOB = 0x09,
      TPM_ET_COUNTER = 0x0A,
      TPM_ET_NV = 0x0B,
      TPM_ET_OPERATOR = 0x0C,
      TPM_ET_RESERVED_HANDLE = 0x40
    }
  }
}
