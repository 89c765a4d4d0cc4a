using TpmOrdinals.DataType;

namespace TpmOrdinals.DataType
{
	public class TDDL_CAPABILITY_AREA
	{
		public TDDL_CAPABILITY_AREA(){}

		public enum _TDDL_CAPABILITY_AREA:uint
		{
			/// <summary>
			/// The driver capability areas start at 0x100 and 0x200 so that sub-capabilities can be
			/// numbered as the area plus an offset.
			/// </summary>
			TDDL_CAP_VERSION	  = 0x100,
			TDDL_CAP_PROPERTY	  = 0x200,
		}

		public enum _TDDL_SUBCAP:uint
		{
			/// <summary>
			/// Each sub-capability is its area plus an index, for example TDDL_CAP_VERSION + 2 =
			/// 0x102.
			/// </summary>
			TDDL_CAP_VER_DRV   = ((uint) _TDDL_CAPABILITY_AREA.TDDL_CAP_VERSION+1),   /* returns the version of the TDDL driver */
			TDDL_CAP_VER_FW    = ((uint) _TDDL_CAPABILITY_AREA.TDDL_CAP_VERSION+2),   /* returns the firmware ( i.e. TPM ) version */
			TDDL_CAP_VER_FW_DATE = ((uint) _TDDL_CAPABILITY_AREA.TDDL_CAP_VERSION+3), /* returns the date of the firmware */
			TDDL_CAP_PROP_MANUFACTURER = ((uint) _TDDL_CAPABILITY_AREA.TDDL_CAP_PROPERTY+1), /* returns the manufacturer ID */
			TDDL_CAP_PROP_MODULE_TYPE = ((uint) _TDDL_CAPABILITY_AREA.TDDL_CAP_PROPERTY+2), /* returns the module-type of TPM module */
			TDDL_CAP_PROP_GLOBAL_STATE = ((uint) _TDDL_CAPABILITY_AREA.TDDL_CAP_PROPERTY+3), /* returns the global state of the TPM */
		}	
	}
}
