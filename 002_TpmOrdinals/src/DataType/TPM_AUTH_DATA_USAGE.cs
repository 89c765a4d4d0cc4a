namespace TpmOrdinals.DataType
{
	/// <summary>
	/// Summary description for TPM_AUTH_DATA_USAGE.
	/// </summary>
	public class TPM_AUTH_DATA_USAGE
	{
		public TPM_AUTH_DATA_USAGE() {
		}
		/// <summary>
		/// Value 0x02 is absent, so casting an arbitrary byte may give a value with no named
		/// member.
		/// </summary>
		public enum _TPM_AUTH_DATA_USAGE : byte
		{
			TPM_AUTH_NEVER = 0x00,
			TPM_AUTH_ALWAYS = 0x01,
			TPM_AUTH_PRIV_USE_ONLY = 0x03
		}
	}
}
