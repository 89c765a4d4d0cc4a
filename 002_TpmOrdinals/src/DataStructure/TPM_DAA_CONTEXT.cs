using System;
using System.Runtime.InteropServices;
using TpmOrdinals.DataEnum;
using TpmOrdinals.Utils;

namespace TpmOrdinals.DataStructure
{
	/// <summary>
	/// The purpose of this structure is to hold the DAA session state between invocations from the application layer.
	/// The structure is not sensitive because the contents are encrypted when exported from the TPM and decrypted and verified when imported to the TPM.
	/// </summary>
	[StructLayout(LayoutKind.Sequential, Pack=1)]
	[Serializable]
	public class TPM_DAA_CONTEXT
	{
		/// <summary>
		/// The tag is set by the constructor and checked by nothing here; a caller may overwrite it
		/// through Tag.
		/// </summary>
		private UInt16 _tag;
		private TPM_DIGEST _DAA_digestContext;
		private TPM_DIGEST _DAA_digest;
		private TPM_NONCE _DAA_contextSeed;
		/// <summary>
		/// The serializer reads this attribute as a fixed 256-byte field, yet the constructor
		/// leaves the array null, so a caller must assign exactly 256 bytes before it is written.
		/// </summary>
		[Size( FixedSize = 256 )]
		private byte[] _DAA_scratch;
		private byte _DAA_stage;

		/// <summary>
		/// Digests and the seed start as fresh default objects and the stage starts at zero; only
		/// the scratch area is left unset.
		/// </summary>
		public TPM_DAA_CONTEXT() {
			
			_tag = (ushort)TPM_STRUCTURE_TAG._TPM_STRUCTURE_TAG.TPM_TAG_DAA_CONTEXT;
			_DAA_digestContext = new TPM_DIGEST();
			_DAA_digest = new TPM_DIGEST();
			_DAA_contextSeed = new TPM_NONCE();
			_DAA_scratch = null;
			_DAA_stage = 0;
		}

		public override string ToString() {
			// HexEncoding receives the scratch array as it is, so a dump taken before DAA_scratch
			// is assigned passes it null.
			return "Tag: " + (TPM_STRUCTURE_TAG._TPM_STRUCTURE_TAG)_tag + Common.NEW_LINE +
				"DAA_DigestContext: " + _DAA_digestContext.ToString() + Common.NEW_LINE +
				"DAA_Digest: " + _DAA_digest.ToString() + Common.NEW_LINE +
				"DAA_ContextSeed: " + _DAA_contextSeed.ToString() + Common.NEW_LINE +
				"DAA_Scratch: " + HexEncoding.ToString( _DAA_scratch ) + Common.NEW_LINE +
				"DAA_Stage: " + _DAA_stage;
		}
		#region Properties

		public UInt16 Tag
		{
			get { return _tag; }
			set { _tag = value; }
		}

		public TPM_DIGEST DAA_digestContext
		{
			get { return _DAA_digestContext; }
			set { _DAA_digestContext = value; }
		}

		public TPM_DIGEST DAA_digest
		{
			get { return _DAA_digest; }
			set { _DAA_digest = value; }
		}

		public TPM_NONCE DAA_contextSeed
		{
			get { return _DAA_contextSeed; }
			set { _DAA_contextSeed = value; }
		}

		public byte[] DAA_scratch
		{
			get { return _DAA_scratch; }
			set { _DAA_scratch = value; }
		}

		public byte DAA_stage
		{
			get { return _DAA_stage; }
			set { _DAA_stage = value; }
		}
		#endregion
	}
}
