using TpmOrdinals.Utils;

namespace TpmOrdinals.DataType {
  /// <summary>
  /// Holds the locality bit values; one bit per locality, so several localities can be ORed into
  /// one byte.
  /// </summary>
  public class TPM_LOCALITY_SELECTION {

    /// <summary>
    /// A bit string that specifies one or more localities has localities 0 - 7 available. 'LSB' 
    /// value of 1 indicates locality zero (0), the next significant bit indicates locality one (1), 
    /// and the most significant bit indicates locality seven (7).
    /// </summary>
    public enum _TPM_LOCALITY_SELECTION : byte {
      /// <summary>
      /// Locality 7
      /// </summary>
      TPM_LOC_RESERVED128 = 0x80,
      /// <summary>
      /// Locality 6
      /// </summary>
      TPM_LOC_RESERVED64 = 0x40,
      /// <summary>
      /// Locality 5
      /// </summary>
      TPM_LOC_RESERVED32 = 0x20,
      /// <summary>
      /// Locality 4
      /// </summary>
      TPM_LOC_FOUR = 0x10,
      /// <summary>
      /// Locality 3
      /// </summary>
      TPM_LOC_THREE = 0x08,
      /// <summary>
      /// Locality 2
      /// </summary>
      TPM_LOC_TWO = 0x04,
      /// <summary>
      /// Locality 1
      /// </summary>
      TPM_LOC_ONE = 0x02,
      /// <summary>
      /// Locality 0
      /// </summary>
      TPM_LOC_ZERO = 0x01,
    }


    /// <summary>
    /// The class only scopes the enum and holds no state.
    /// </summary>
    public TPM_LOCALITY_SELECTION() {
    }
  }
}
