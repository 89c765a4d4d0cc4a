/*
 * Defines the error codes of the TSS and TDDL layers as one uint enum, plus an origin enum whose
 * MASK value picks the layer out of bits 12 to 15. TSS codes sit below 0x1000 and TDDL codes from
 * 0x1000 upward, so masking 0x1081 with 0xf000 gives 0x1000, the TDDL origin. Several names share
 * one value, and TDDL_E_MASK keeps the low 16 bits of a code.
 */
namespace TpmOrdinals.Tddl {
  public class TDDL_ERROR {
    /// <summary>
    /// Bitmask for error egating error constants to a TPM error
    /// </summary>
    public const uint TDDL_E_MASK = 0xffff;
    /// <summary>
    /// Because several members share a value, Enum.ToString on such a value may return any of the
    /// matching names, and a code read back from a number cannot tell which alias was meant.
    /// </summary>
    public enum _TDDL_ERROR : uint {
      TSS_E_BASE = 0x000,
      TSS_SUCCESS = TSS_E_BASE,
      /// <summary>
      /// Codes from here to TSS_E_PS_BAD_KEY_STATE are offsets from TSS_E_BASE, which is 0, so
      /// TSS_E_TIMEOUT is 18 (0x12).
      /// </summary>
      TSS_E_FAIL = TSS_E_BASE + 2,
      TSS_E_BAD_PARAMETER = TSS_E_BASE + 3,
      TSS_E_INTERNAL_ERROR = TSS_E_BASE + 4,
      TSS_E_OUTOFMEMORY = TSS_E_BASE + 5,
      TSS_E_NOTIMPL = TSS_E_BASE + 6,
      TSS_E_KEY_ALREADY_REGISTERED = TSS_E_BASE + 8,
      TSS_E_TPM_UNEXPECTED = TSS_E_BASE + 16,
      TSS_E_COMM_FAILURE = TSS_E_BASE + 17,
      TSS_E_TIMEOUT = TSS_E_BASE + 18,
      TSS_E_TPM_UNSUPPORTED_FEATURE = TSS_E_BASE + 20,
      TSS_E_CANCELED = TSS_E_BASE + 22,
      TSS_E_PS_KEY_NOTFOUND = TSS_E_BASE + 32,
      TSS_E_PS_KEY_EXISTS = TSS_E_BASE + 33,
      TSS_E_PS_BAD_KEY_STATE = TSS_E_BASE + 34,
      /// <summary>
      /// From here the TSS codes are written as fixed values, so unlike the entries above they do
      /// not move if TSS_E_BASE changes.
      /// </summary>
      TSS_E_INVALID_OBJECT_TYPE = 0x101,
      TSS_E_NO_CONNECTION = 0x102,
      TSS_E_CONNECTION_FAILED = 0x103,
      TSS_E_CONNECTION_BROKEN = 0x104,
      TSS_E_HASH_INVALID_ALG = 0x105,
      TSS_E_HASH_INVALID_LENGTH = 0x106,
      TSS_E_HASH_NO_DATA = 0x107,
      TSS_E_INVALID_ATTRIB_FLAG = 0x109,
      TSS_E_INVALID_ATTRIB_SUBFLAG = 0x10A,
      TSS_E_INVALID_ATTRIB_DATA = 0x10B,
      TSS_E_INVALID_OBJECT_INIT_FLAG = 0x10C,
      /// <summary>
      /// An alias: both spellings have the value 0x10C.
      /// </summary>
      TSS_E_INVALID_OBJECT_INITFLAG = TSS_E_INVALID_OBJECT_INIT_FLAG,
      TSS_E_NO_PCRS_SET = 0x10D,
      TSS_E_KEY_NOT_LOADED = 0x10E,
      TSS_E_KEY_NOT_SET = 0x10F,
      TSS_E_VALIDATION_FAILED = 0x110,
      TSS_E_TSP_AUTHREQUIRED = 0x111,
      TSS_E_TSP_AUTH2REQUIRED = 0x112,
      TSS_E_TSP_AUTHFAIL = 0x113,
      TSS_E_TSP_AUTH2FAIL = 0x114,
      TSS_E_KEY_NO_MIGRATION_POLICY = 0x115,
      TSS_E_POLICY_NO_SECRET = 0x116,
      TSS_E_INVALID_OBJ_ACCESS = 0x117,
      TSS_E_INVALID_ENCSCHEME = 0x118,
      TSS_E_INVALID_SIGSCHEME = 0x119,
      TSS_E_ENC_INVALID_LENGTH = 0x120,
      TSS_E_ENC_NO_DATA = 0x121,
      TSS_E_ENC_INVALID_TYPE = 0x122,
      TSS_E_INVALID_KEYUSAGE = 0x123,
      TSS_E_VERIFICATION_FAILED = 0x124,
      TSS_E_HASH_NO_IDENTIFIER = 0x125,
      TSS_E_INVALID_HANDLE = 0x126,
      TSS_E_SILENT_CONTEXT = 0x127,
      TSS_E_EK_CHECKSUM = 0x128,
      TSS_E_DELEGATION_NOTSET = 0x129,
      TSS_E_DELFAMILY_NOTFOUND = 0x130,
      TSS_E_DELFAMILY_ROWEXISTS = 0x131,
      TSS_E_VERSION_MISMATCH = 0x132,
      TSS_E_DAA_AR_DECRYPTION_ERROR = 0x133,
      TSS_E_DAA_AUTHENTICATION_ERROR = 0x134,
      TSS_E_DAA_CHALLENGE_RESPONSE_ERROR = 0x135,
      TSS_E_DAA_CREDENTIAL_PROOF_ERROR = 0x136,
      TSS_E_DAA_CREDENTIAL_REQUEST_PROOF_ERROR = 0x137,
      TSS_E_DAA_ISSUER_KEY_ERROR = 0x138,
      TSS_E_DAA_PSEUDONYM_ERROR = 0x139,
      TSS_E_INVALID_RESOURCE = 0x13A,
      TSS_E_NV_AREA_EXIST = 0x13B,
      TSS_E_NV_AREA_NOT_EXIST = 0x13C,
      TSS_E_TSP_TRANS_AUTHFAIL = 0x13D,
      TSS_E_TSP_TRANS_AUTHREQUIRED = 0x13E,
      TSS_E_TSP_TRANS_NOTEXCLUSIVE = 0x13F,
      TSS_E_TSP_TRANS_FAIL = 0x140,
      TSS_E_TSP_TRANS_NO_PUBKEY = 0x141,
      TSS_E_NO_ACTIVE_COUNTER = 0x142,
      /// <summary>
      /// TDDL_SUCCESS equals TSS_SUCCESS, so a success result is 0 in either layer.
      /// </summary>
      TDDL_SUCCESS = TSS_SUCCESS,
      /// <summary>
      /// 0x1000 matches the TDDL value of _TSS_ORIGIN, so every code built on it reports that
      /// origin under MASK; TDDL_E_FAIL, for example, is 0x1002.
      /// </summary>
      TDDL_E_BASE = 0x1000,
      TDDL_E_FAIL = TDDL_E_BASE + 2,
      TDDL_E_BAD_PARAMETER = TDDL_E_BASE + 3,
      TDDL_E_OUTOFMEMORY = TDDL_E_BASE + 5,
      TDDL_E_TIMEOUT = TDDL_E_BASE + 18,
      /// <summary>
      /// Offsets from 0x81 are hexadecimal, so TDDL_E_ALREADY_OPENED is 0x1081 and
      /// TDDL_E_COMPONENT_NOT_FOUND is 0x1089.
      /// </summary>
      TDDL_E_ALREADY_OPENED = TDDL_E_BASE + 0x81,
      TDDL_E_ALREADY_CLOSED = TDDL_E_BASE + 0x82,
      TDDL_E_INSUFFICIENT_BUFFER = TDDL_E_BASE + 0x83,
      TDDL_E_COMMAND_COMPLETED = TDDL_E_BASE + 0x84,
      TDDL_E_COMMAND_ABORTED = TDDL_E_BASE + 0x85,
      TDDL_E_IOERROR = TDDL_E_BASE + 0x87,
      TDDL_E_BADTAG = TDDL_E_BASE + 0x88,
      TDDL_E_COMPONENT_NOT_FOUND = TDDL_E_BASE + 0x89,
      /// <summary>
      /// The ERRONEOUS base is TSS_E_BASE, which is 0, not TDDL_E_BASE, so these codes carry the
      /// same offsets without the 0x1000 and fall under the TPM origin when masked.
      /// TDDL_E_ERRONEOUS_TIMEOUT is 18, the same value as TSS_E_TIMEOUT.
      /// </summary>
      TDDL_E_ERRONEOUS_BASE = TSS_E_BASE,
      TDDL_E_ERRONEOUS_FAIL = TDDL_E_ERRONEOUS_BASE + 2,
      TDDL_E_ERRONEOUS_BAD_PARAMETER = TDDL_E_ERRONEOUS_BASE + 3,
      TDDL_E_ERRONEOUS_OUTOFMEMORY = TDDL_E_ERRONEOUS_BASE + 5,
      TDDL_E_ERRONEOUS_TIMEOUT = TDDL_E_ERRONEOUS_BASE + 18,
      TDDL_E_ERRONEOUS_ALREADY_OPENED = TDDL_E_ERRONEOUS_BASE + 0x81,
      TDDL_E_ERRONEOUS_ALREADY_CLOSED = TDDL_E_ERRONEOUS_BASE + 0x82,
      TDDL_E_ERRONEOUS_INSUFFICIENT_BUFFER = TDDL_E_ERRONEOUS_BASE + 0x83,
      TDDL_E_ERRONEOUS_COMMAND_COMPLETED = TDDL_E_ERRONEOUS_BASE + 0x84,
      /// <summary>
      /// This works out to 0x85, which is TDDL_E_COMMAND_ABORTED without its 0x1000 base.
      /// </summary>
      TDDL_E_ERRONEOUS_COMMAND_ABORTED = TDDL_E_ERRONEOUS_BASE + 0x85,
      TDDL_E_ERRONEOUS_IOERROR = TDDL_E_ERRONEOUS_BASE + 0x87,
      TDDL_E_ERRONEOUS_BADTAG = TDDL_E_ERRONEOUS_BASE + 0x88,
      TDDL_E_ERRONEOUS_COMPONENT_NOT_FOUND = TDDL_E_ERRONEOUS_BASE + 0x89
    }
    /// <summary>
    /// Indicates which section of the TPM generated error code.
    /// </summary>
    public enum _TSS_ORIGIN : uint {
      /// <summary>Bitmask for code-origin egating error constants.</summary>
      MASK = 0xf000,
      /// <summary>This error code originates in the TPM</summary>
      TPM = 0x0000,
      /// <summary>This error code originates in the TDDL layer</summary>
      TDDL = 0x1000,
      /// <summary>This error code originates in the TCS layer</summary>
      TCS = 0x2000,
      /// <summary>This error code originates in the TSP layer</summary>
      TSP = 0x3000
    }
  }
}
