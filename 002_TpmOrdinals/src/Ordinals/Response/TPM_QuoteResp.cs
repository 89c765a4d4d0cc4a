/*
 * Holds the quote reply: the PCR composite, a length-prefixed signature and the authorization
 * trailer from the base class.
 */
using TpmOrdinals.DataStructure;
using TpmOrdinals.Ordinals.Request;
using TpmOrdinals.Utils;

namespace TpmOrdinals.Ordinals.Response
{
	/// <summary>
	/// The TPM_Quote operation is the normal, non-redirected quote command.
	/// </summary>
	public class TPM_QuoteResp : TPM_ORD_RESP_AUTH1
	{
		[Sha1()]
		[Order( Order = 2 )]
		private TPM_PCR_COMPOSITE _pcrData;
		[Order( Order = 3 )]
		[Sha1()]
		private uint _sigSize;
		/// <summary>
		/// The Size attribute ties this array to _sigSize. Neither constructor sets the array, so
		/// it stays null until assigned, and the caller must keep SigSize equal to its length.
		/// </summary>
		[Sha1()]
		[Order( Order = 4 )]
		[Size( VariableSize = "_sigSize" )]
		private byte[] _sig;

		public TPM_QuoteResp() {
			_ordinal = (uint)TPM_COMMANDS._TPM_ORD.TPM_ORD_Quote;
			_pcrData = new TPM_PCR_COMPOSITE();
			_sigSize = 0;
		}

		public TPM_QuoteResp( TPM_HEADER header ) : base( header ) {
			_ordinal = (uint)TPM_COMMANDS._TPM_ORD.TPM_ORD_Quote;
			_pcrData = new TPM_PCR_COMPOSITE();
			_sigSize = 0;
		}

		public override string ToString() {
			// A 10-byte response carries only the header, so the payload and the trailer are left
			// out of the text.
			if (this.Size == 10)
				return base.ToString();
			return base.ToString() + "PcrData: " + _pcrData.ToString() + "SigSize: " + Common.ValueOutput( _sigSize ) + "Sig: " + HexEncoding.ToString( _sig ) + "Trailer1: " + _trailer1.ToString() + Common.NEW_LINE;
		}

		#region Properties
		public TPM_PCR_COMPOSITE PcrData
		{
			get { return _pcrData; }
			set { _pcrData = value; }
		}

		public uint SigSize
		{
			get { return _sigSize; }
			set { _sigSize = value; }
		}

		public byte[] Sig
		{
			get { return _sig; }
			set { _sig = value; }
		}
		#endregion
	}
}
