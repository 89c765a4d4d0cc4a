using TpmOrdinals.DataType;
using TpmOrdinals.DataStructure;
using TpmOrdinals.Utils;

namespace TpmOrdinals.Ordinals.Request
{
	/// <summary>
	/// The TPM_Quote operation produces a TPM signed integrity report (a quote) of the 
	/// contents of the specified PCRs including selected internal integrity measures and PCRs 
	/// controlling secure boots with an alternate signature scheme.
	/// </summary>
	public class TPM_QuoteReq : TPM_ORD_REQ_AUTH1
	{
		/// <summary>
		/// The key handle is sent but not hashed; the nonce and PCR selection after it are, in that
		/// order.
		/// </summary>
		[Order( Order = 2 )]
		private uint _keyHandle;
		[Sha1()]
		[Order( Order = 3 )]
		private TPM_NONCE _externalData;
		[Sha1()]
		[Order( Order = 4 )]
		private TPM_PCR_SELECTION _targetPCR;

		/// <summary>
		/// Both constructors start with handle zero, a fresh nonce and an empty selection; the
		/// caller sets real values before sending.
		/// </summary>
		public TPM_QuoteReq() {
			_ordinal = (uint)TPM_COMMANDS._TPM_ORD.TPM_ORD_Quote;
			_keyHandle = 0;
			_externalData = new TPM_NONCE();
			_targetPCR = new TPM_PCR_SELECTION();
		}

		public TPM_QuoteReq( TPM_HEADER header ) : base( header ) {
			_ordinal = (uint)TPM_COMMANDS._TPM_ORD.TPM_ORD_Quote;
			_keyHandle = 0;
			_externalData = new TPM_NONCE();
			_targetPCR = new TPM_PCR_SELECTION();
		}

		public override string ToString() {
			return base.ToString() + "KeyHandle: " + Common.ValueOutput( _keyHandle ) + "ExternalData: " + _externalData.ToString() + "TargetPCR: " + _targetPCR.ToString() + "Trailer1: " + _trailer1.ToString() + Common.NEW_LINE;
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
		#endregion
	}
}
