/*
 * Nested uint enums list status codes for the driver and for the device, and a third enum names
 * which of those two kinds of status is meant.
 */
namespace TpmOrdinals.DataEnum
{
	/// <summary>
	/// Status of the Tpm device driver.
	/// </summary>
	public class TDDL_CONSTANT
	{
		public TDDL_CONSTANT()
		{
		}

		public enum DEVICE_STATUS:uint
		{
			/// <summary>
			/// Zero is the OK value in both status enums, so an unset or default value of either
			/// enum reads as OK.
			/// </summary>
			TDDL_DEVICE_OK = 0,
			TDDL_DEVICE_UNRECOVERABLE = 1,
			TDDL_DEVICE_RECOVERABLE = 2,
			TDDL_DEVICE_NOT_FOUND = 3
		}

		public enum DRIVER_STATUS:uint
		{
			TDDL_DRIVER_OK = 0,
			TDDL_DRIVER_FAILED = 1,
			TDDL_DRIVER_NOT_OPENED = 2
		}

		public enum STATUS_TYPE:uint
		{
			TDDL_DRIVER_STATUS = 0,
			TDDL_DEVICE_STATUS = 1
		}
	}
}
