/*
 * Builds the delegate verification update request, which is a length-prefixed block of input bytes
 * placed after the authorized base fields.
 */
using TpmOrdinals.Utils;

namespace TpmOrdinals.Ordinals.Request
{
	/// <summary>
	/// The TPM_Delegate_UpdateVerification operation updates the delegate verification circular array.
	/// </summary>
	public class TPM_Delegate_UpdateVerificationReq : TPM_ORD_REQ_AUTH1
	{
		[Sha1()]
		[Order( Order = 2 )]
		private uint _inputSize;
		/// <summary>
		/// The Size attribute names _inputSize as this array's length, but the two properties are
		/// set separately, so a caller must keep InputSize equal to InputData's length.
		/// </summary>
		[Size( VariableSize = "_inputSize" )]
		[Order( Order = 3 )]
		[Sha1()]
		private byte[] _inputData;

		/// <summary>
		/// Neither constructor sets the size or the data, so they stay zero and null until
		/// assigned.
		/// </summary>
		public TPM_Delegate_UpdateVerificationReq() {
			_ordinal = (uint)TPM_COMMANDS._TPM_ORD.TPM_ORD_Delegate_UpdateVerification;
		}

		public TPM_Delegate_UpdateVerificationReq( TPM_HEADER header ) : base( header ) {
			_ordinal = (uint)TPM_COMMANDS._TPM_ORD.TPM_ORD_Delegate_UpdateVerification;
		}

		public override string ToString() {
			return base.ToString() + "InputSize: " + Common.ValueOutput( _inputSize ) + Common.NEW_LINE +
				"InputData: " + HexEncoding.ToString( _inputData ) + Common.NEW_LINE;
		}

		#region Properties		
		public uint InputSize
		{
			get { return _inputSize; }
			set { _inputSize = value; }
		}

		public byte[] InputData
		{
			get { return _inputData; }
			set { _inputData = value; }
		}

		#endregion
	}
}
