using System;
using TpmOrdinals.DataType;

namespace TpmOrdinals.DataType
{
	/// <summary>
	/// TPM_CAPABILITY_AREA
	///
	/// This indicates the type of capability that will be interrogated.
	///
	/// The optional data parameter will be passed to the appropriate TPM
	///
	/// subsystem and can be used to further specify the extent of information
	///
	/// returned.
	/// </summary>
	public class TPM_CAPABILITY_AREA
	{
		public TPM_CAPABILITY_AREA(){}

		/// <summary>
		/// Explicit values keep gaps and deprecated entries in place so that later codes never
		/// move.
		/// </summary>
		public enum _TPM_CAPABILITY_AREA:uint
		{
			/// <summary>
			/// Returns all the ordinards supported by the TPM if requested
			/// </summary>
			TPM_CAP_ORD							= 0x1,
			/// <summary>
			/// Return all the algorithmsupported by the TPm if requested
			/// </summary>
			TPM_CAP_ALG							= 0x2,
			TPM_CAP_PID						= 0x3,	// deprecated
			TPM_CAP_FLAG						= 0x4,
			TPM_CAP_PROPERTY					= 0x5,
			TPM_CAP_VERSION					= 0x6,
			TPM_CAP_KEY_HANDLE					= 0x7,	// deprecated
			TPM_CAP_CHECK_LOADED				= 0x8,	// deprecated
			TPM_CAP_SYM_MODE					= 0x9,
			/// <summary>
			/// The Unused placeholders hold 0xA, 0xB, 0xE and 0xF so that the list stays contiguous
			/// for casts and display.
			/// </summary>
			UnusedA							= 0xA,
			UnusedB							= 0xB,
			TPM_CAP_KEY_STATUS					= 0xC,	// deprecated
			/// <summary>
			/// Retursn a list of all the loaded NVRAM keys
			/// </summary>
			TPM_CAP_NV_LIST					= 0xD,
			UnusedE							= 0xE,
			UnusedF							= 0xF,
			TPM_CAP_MFR         				= 0x10,
			TPM_CAP_NV_INDEX					= 0x11,
			TPM_CAP_TRANS_ALG 		         	= 0x12,
			/// <summary>
			/// The UNKNOW entries fill 0x13 and 0x16, which have no named capability here.
			/// </summary>
			TPM_UNKNOW13                     = 0x13,
			TPM_CAP_HANDLE						= 0x14,

			TPM_CAP_TRANS_ES					= 0x15,

			TPM_UNKNOW16						= 0x16,

			TPM_CAP_AUTH_ENCRYPT				= 0x17,

			TPM_CAP_SELECT_SIZE				= 0x18,

			TPM_CAP_DA_LOGIC					= 0x19,

			TPM_CAP_VERSION_VAL				= 0x1A
		}

		public enum _TPM_CAP_FLAG:uint
		{
			/// <summary>
			/// Returns information about the permanent flag set
			/// </summary>
			TPM_CAP_FLAG_PERMANENT			= 0x108,
			/// <summary>
			/// Returns information about the volatile flag set
			/// </summary>
			TPM_CAP_FLAG_VOLATILE				= 0x109
		}

		public enum _TPM_CAP_PROPERTY:uint
		{
			/// <summary>
			/// Amount of storage available vs number or PCR registers
			/// </summary>
			TPM_CAP_PROP_PCR					= 0x101,
			/// <summary>
			/// Obsolete
			/// </summary>
			TPM_CAP_PROP_DIR					= 0x102,
			/// <summary>
			/// Obsolete. Retursn the TPM's manufacturer code
			/// </summary>
			TPM_CAP_PROP_MANUFACTURER		 	= 0x103,
			/// <summary>
			/// Returns the maximum number of keys that can be loaded.
			/// </summary>
			TPM_CAP_PROP_KEYS					= 0x104,
			/// <summary>
			/// 0x105, 0x106, 0x108 and 0x109 are absent from this enum; 0x108 and 0x109 belong to
			/// the flag enum.
			/// </summary>
			TPM_CAP_PROP_MIN_COUNTER			= 0x107,	// deprecated - 1.1

			TPM_CAP_PROP_AUTHSESS				= 0x10A,	// number of available authorization sessions ( volatile array )
			TPM_CAP_PROP_TRANSESS				= 0x10B,	// number of available transport sessions
			TPM_CAP_PROP_COUNTERS				= 0x10C,	// number of available monotonic counters
			TPM_CAP_PROP_MAX_AUTHSESS			= 0x10D,	// maximum number of loaded authorization sessions
			TPM_CAP_PROP_MAX_TRANSESS			= 0x10E,	// maxmimum number of loaded transport sessions
			TPM_CAP_PROP_MAX_COUNTERS			= 0x10F,	// maximum number of monotonic counters under control of TPM
			TPM_CAP_PROP_MAX_KEYS				= 0x110,	// maximum number of 2048 bit RSA keys that TPM can hold ( runtime )
			TPM_CAP_PROP_OWNER      			= 0x111,	// boolean - TPM has owner
			TPM_CAP_PROP_CONTEXT				= 0x112,	// number of available context save slots ( runtime )
			TPM_CAP_PROP_MAX_CONTEXT			= 0x113,	// Maximum number of saved context blobs the TPM can hold
			/// <summary>
			/// Returns the number of rows in the family table.
			/// </summary>
			TPM_CAP_PROP_FAMILYROWS			= 0x114,
			/// <summary>
			/// Returns various timing intervals for hardware interface,
			/// if the TPM is properly configured
			/// </summary>
			TPM_CAP_PROP_TIS_TIMEOUT			= 0x115,
			/// <summary>
			/// Returns information about the actions based on exeiting low power state
			/// </summary>
			TPM_CAP_PROP_STARTUP_EFFECT			= 0x116,
			/// <summary>
			/// Returns the number of rows in the table that is cappable of holding delegate information
			/// </summary>
			TPM_CAP_PROP_DELEGATE_ROW			= 0x117,
			/// <summary>
			/// The open entries keep 0x118 and 0x121 reserved and in sequence.
			/// </summary>
			TPM_open118						= 0x118,
			TPM_CAP_PROP_MAX_DAASESS			= 0x119,	// maximum number of DAA sessions
			TPM_CAP_PROP_DAASESS				= 0x11A,	// number of available session slots
			TPM_CAP_PROP_CONTEXT_DIST			= 0x11B,	// distance to current context counter
			TPM_CAP_PROP_DAA_INTERRUPT			= 0x11C,	// Reports if DA interrupt is supported
			TPM_CAP_PROP_SESSIONS				= 0x11D,	// Number of loaded sessions
			TPM_CAP_PROP_MAX_SESSIONS			= 0x11E,	// Total number of sessions that the TPM can support
			TPM_CAP_PROP_CMK_RESTRICTION		= 0x11F,	// Restrictions on the use of CMK keys
			TPM_CAP_PROP_DURATION				= 0x120,
			TPM_open121						= 0x121,

			TPM_CAP_PROP_ACTIVE_COUNTER		= 0x122,

			TPM_CAP_PROP_MAX_NV_AVAILABLE		= 0x123,

			TPM_CAP_PROP_INPUT_BUFFER			= 0x124,

			/// <summary>
			/// This marks the first value after the list; a new property takes this number, and
			/// this entry moves up.
			/// </summary>
			TPM_XX_Next_number				= 0x125	// extend not used number

		}


		/// <summary>
		/// This is for use when setting cappabilities
		/// </summary>
		public enum _TPM_SET_CAPABILITY_AREA:uint
		{
			/// <summary>
			/// Flags that persist across reboots
			/// </summary>
			TPM_SET_PERM_FLAGS					= 0x1,
			/// <summary>
			/// Capabilities that persist across reboots
			/// </summary>
			TPM_SET_PERM_DATA					= 0x2,
			/// <summary>
			/// nonpermanent and zero after STARTUP_DEACTIVATED
			/// </summary>
			TPM_SET_STCLEAR_FLAGS				= 0x3,
			/// <summary>
			/// non-permant-flag capabilities that are non zero after STARTUP_DEACTIVATED
			/// </summary>
			TPM_SET_STCLEAR_DATA				= 0x4,
			/// <summary>
			/// flags that reset upon every STARTUP
			/// </summary>
			TPM_SET_STANY_FLAGS					= 0x5,
			/// <summary>
			/// capabilities that reset upon every STARTUP
			/// </summary>
			TPM_SET_STANY_DATA					= 0x6,
			TPM_SET_VENDOR						= 0x7
		}

		/// <summary>
		/// This is resposne to the TPM_SYM_MODE TPm_Capability
		/// </summary>
		public enum _TPM_SYM_MODE:uint
		{
			TPM_SYM_MODE_ECB					= 0x1,
			TPM_SYM_MODE_CBC					= 0x2,
			TPM_SYM_MODE_CFB					= 0x3

		}
	}
}
