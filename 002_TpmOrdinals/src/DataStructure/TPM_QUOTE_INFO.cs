/*
 * Holds the data a quote signature covers: a structure version, a fixed four-byte marker, a digest
 * and an external nonce. Only the digest and the nonce are exposed.
 */
using TpmOrdinals.Utils;

namespace TpmOrdinals.DataStructure
{
	/// <summary>
	/// The TPM_QUOTE_INFO structure is the actual structure signed by the TPM for the TPM_Quote operation.
	/// </summary>
	public class TPM_QUOTE_INFO
	{
		private TPM_STRUCT_VER _version;
		private byte[] _fixed;
		private TPM_DIGEST _digestValue;
		private TPM_NONCE _externalData;
		
		public TPM_QUOTE_INFO() {
			_version = new TPM_STRUCT_VER();
			// Both constructors write the same marker bytes, and nothing else changes them.
			_fixed = new byte[ 4 ];
			_fixed[ 0 ] = 0x51;
			_fixed[ 1 ] = 0x55;
			_fixed[ 2 ] = 0x4F;
			_fixed[ 3 ] = 0x54;
			_digestValue = new TPM_DIGEST();
			_externalData = new TPM_NONCE();
		}

		public TPM_QUOTE_INFO( TPM_DIGEST digestValue, TPM_NONCE externalData ) {
			_version = new TPM_STRUCT_VER();
			_fixed = new byte[ 4 ];
			_fixed[ 0 ] = 0x51;
			_fixed[ 1 ] = 0x55;
			_fixed[ 2 ] = 0x4F;
			_fixed[ 3 ] = 0x54;
			
			// The given objects are kept by reference, so later changes to them show here too.
			_digestValue = digestValue;
			_externalData = externalData;
		}

		#region Properties
		public TPM_DIGEST DigestValue
		{
			get { return _digestValue; }
			set { _digestValue = value; }
		}

		public TPM_NONCE ExternalData
		{
			get { return _externalData; }
			set { _externalData = value; }
		}
		#endregion
	}
}
