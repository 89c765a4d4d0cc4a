using TpmOrdinals.DataStructure;
using TpmOrdinals.Utils;

namespace TpmOrdinals.Ordinals.Request
{
	/// <summary>
	/// The TPM_PCR_Reset operation resets the PCR registers for pcrtype TPM_PCR_RESET registers in locality l to a value of 0 .
	/// </summary>
	public class TPM_PCR_ResetReq : TPM_ORD_GEN_REQ
	{
		/// <summary>
		/// Order 2 places the selection right after the inherited header fields, and Sha1 includes
		/// it in the digest taken over the command.
		/// </summary>
		[Order( Order = 2 )]
		[Sha1()]
		private TPM_PCR_SELECTION _pcrSelection;

		/// <summary>
		/// Both constructors set the same ordinal and an empty selection, so an unfilled request
		/// resets nothing specific.
		/// </summary>
		public TPM_PCR_ResetReq() {
			_ordinal = (uint)TPM_COMMANDS._TPM_ORD.TPM_ORD_PCR_Reset;
			_pcrSelection = new TPM_PCR_SELECTION();

		}

		public TPM_PCR_ResetReq( TPM_HEADER header ) : base( header ) {
			_ordinal = (uint)TPM_COMMANDS._TPM_ORD.TPM_ORD_PCR_Reset;
			_pcrSelection = new TPM_PCR_SELECTION();
		}

		public override string ToString() {
			return base.ToString() + "PcrSelection: " + _pcrSelection.ToString() + Common.NEW_LINE;
		}

		#region Properties
		public TPM_PCR_SELECTION PcrSelection
		{
			get { return _pcrSelection; }
			set { _pcrSelection = value; }
		}
		#endregion
	}
}
