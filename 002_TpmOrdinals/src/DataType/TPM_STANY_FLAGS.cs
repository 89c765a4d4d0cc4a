using System;

namespace TpmOrdinals.DataType
{
	/// <summary>
	/// Summary description for TPM_STANY_FLAGS.
	/// </summary>
	public class TPM_STANY_FLAGS
	{
		public TPM_STANY_FLAGS() {
		}

		/// <summary>
		/// These are selector numbers from 1 to 4, not bit masks, so they must not be combined with
		/// OR.
		/// </summary>
		public enum _TPM_STANY_FLAGS : uint
		{
			TPM_AF_POSTINITIALIZE = 1,		/// Boolean always true
			TPM_AF_LOCALITYMODIFIER = 2,		/// Mask for localityModifier
			TPM_AF_TRANSPORTEXCLUSIVE = 3,	/// Boolean that indicates that only transport sessions are active
			TPM_AF_TOSPRESENT = 4			/// Boolean that indicates that the TOSPRESENT flag is set.
		}
	}
}
