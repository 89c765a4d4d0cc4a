using TpmOrdinals.DataStructure;
using TpmOrdinals.Utils;

namespace TpmOrdinals.Ordinals.Request
{
	/// <summary>
	/// The TPM_Quote2 command provides cryptographic proof of the internal integrity measures of the TPM in a "TPM_QUOTE_INFO 2" structure. 
	/// To perform the quote the TPM does the following:  
	/// 1.Compute the hash of the TPM_PCR_COMPOSITE as specified in the Quote in the "Further Details" section. (Not the same as a pcr quote)
	/// 2.Compute the composite hash of the concatenation of all of the PCRs listed in the TPM_PCR_SELECTION structure
	/// 3.Sign the H4 using the key referenced in keyHandle using SHA-1. 
	///    If the signing produces an encrypted string longer than sigSize, then the TPM fails this command. 
	/// 4.Return the signature in the sig variable.    
	/// 5.Return PCR values that make up the composite hash (H4) using the selectPCR structure. Return the PCR values as pcrData.  
	/// 6.If the command is to report the PCR contents in the capDigest field, set the capDigest field to the actual PCR. 
	/// </summary>
	public class TPM_Quote2Req : TPM_ORD_REQ_AUTH1
	{
		/// <summary>
		/// The key handle has no Sha1 attribute, so it is sent at order 2 but kept out of the
		/// parameter digest, while orders 3 to 5 are hashed.
		/// </summary>
		[Order(Order=2)]
		private uint _keyHandle;
		[Sha1()]
		[Order(Order=3)]
		private TPM_NONCE _externalData;
		[Sha1()]
		[Order(Order=4)]
		private TPM_PCR_SELECTION _targetPCR;
		/// <summary>
		/// The addVersion byte comes last in the body and is hashed; it starts at zero in both
		/// constructors.
		/// </summary>
		[Sha1()]
		[Order(Order=5)]
		private byte _addVersion;
		
		public TPM_Quote2Req() {
			_ordinal = (uint)TPM_COMMANDS._TPM_ORD.TPM_ORD_Quote2;
			_keyHandle = 0;
			_externalData = new TPM_NONCE();
			_targetPCR = new TPM_PCR_SELECTION();
			_addVersion = 0;
		}
		
		public TPM_Quote2Req( TPM_HEADER header ) : base( header ) {
			_ordinal = (uint)TPM_COMMANDS._TPM_ORD.TPM_ORD_Quote2;
			_keyHandle = 0;
			_externalData = new TPM_NONCE();
			_targetPCR = new TPM_PCR_SELECTION();
			_addVersion = 0;
		}

		/// <summary>
		/// Each part relies on its own ToString for separation; only the trailer is followed by a
		/// line break.
		/// </summary>
		public override string ToString() {
			return base.ToString() + 
				"KeyHandle: " + Common.ValueOutput( _keyHandle ) + 
				"ExternalData: " + _externalData.ToString() + 
				"TargetPCR: " + _targetPCR.ToString() +
				"AddVersion: " + Common.ValueOutput( _addVersion ) +
				"Trailer1: " + _trailer1.ToString() + Common.NEW_LINE;
		}
		#region Properties
		public uint KeyHandle
		{
			get { return _keyHandle; }
			set { _keyHandle = value; }
		}

		public TPM_NONCE ExternalData
		{
			get { return _externalData; }
			set { _externalData = value; }
		}

		public TPM_PCR_SELECTION TargetPCR
		{
			get { return _targetPCR; }
			set { _targetPCR = value; }
		}

		public byte AddVersion
		{
			get { return _addVersion; }
			set { _addVersion = value; }
		}
		#endregion
	}
}
