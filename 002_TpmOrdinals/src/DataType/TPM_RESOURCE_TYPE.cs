/*
 * Defines the resource type codes as an unsigned 32-bit enum nested in a class whose constructor
 * does nothing; the codes run from 1 to 10 with no gaps.
 */
namespace TpmOrdinals.DataType
{
	/// <summary>
	/// Summary description for TPM_RESOURCE_TYPE.
	/// </summary>
	public class TPM_RESOURCE_TYPE
	{
		public TPM_RESOURCE_TYPE() {
		}

		public enum _TPM_RESOURCE_TYPE : uint
		{
			TPM_RT_KEY = 0x00000001,
			TPM_RT_AUTH = 0x00000002,
			TPM_RT_HASH = 0x00000003,
			TPM_RT_TRANS = 0x00000004,
			TPM_RT_CONTEXT = 0x00000005,
			TPM_RT_COUNTER = 0x00000006,
			TPM_RT_DELEGATE = 0x00000007,
			TPM_RT_DAA_TPM = 0x00000008,
			TPM_RT_DAA_V0 = 0x00000009,
			TPM_RT_DAA_V1 = 0x0000000A
		}
	}
}
