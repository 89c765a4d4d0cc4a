using TpmOrdinals.Utils;

namespace TpmOrdinals.DataType {
  /// <summary>
  /// Payload type codes; the enum is ushort even though every listed value fits in one byte.
  /// </summary>
  public class TPM_PAYLOAD_TYPE {
    public enum _TPM_PAYLOAD_TYPE : ushort {
      TPM_PT_ASYM = 0x01, // Asymmetric key
      TPM_PT_BIND = 0x02, // Bound data
      TPM_PT_MIGRATE = 0x03, // Migration blob
      TPM_PT_MAINT = 0x04, // Maintenance blob
      TPM_PT_SEAL = 0x05, // Sealed data
      TPM_PT_MIGRATE_RESTRICTED = 0x06, // Restricted-migration asymmetric key
      TPM_PT_MIGRATE_EXTERNAL = 0x07, // External-migration asymmetric key
      TPM_PT_CMK_MIGRATE = 0x08 // CMK migratable blob
    }
  }
}
