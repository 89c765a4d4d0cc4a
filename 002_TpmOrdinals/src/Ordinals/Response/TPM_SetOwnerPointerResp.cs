using TpmOrdinals.Ordinals.Request;
using TpmOrdinals.Utils;

namespace TpmOrdinals.Ordinals.Response
{
	/// <summary>
	/// The TPM_SetOwnerPointer operation produces a confirmation response 
	/// from the TPM that the SetOwnerPointer is complete.
	/// </summary>
	public class TPM_SetOwnerPointerResp : TPM_ORD_GEN_RESP
	{
		
		public TPM_SetOwnerPointerResp() {
			_ordinal = (uint)TPM_COMMANDS._TPM_ORD.TPM_ORD_SetOwnerPointer;
		}

		public TPM_SetOwnerPointerResp( TPM_HEADER header ) : base(header) {
			_ordinal = (uint)TPM_COMMANDS._TPM_ORD.TPM_ORD_SetOwnerPointer;
		}
		
		public override string ToString() {
			// Both branches give the same text because the reply carries no fields beyond the
			// header.
			if (this.Size == 10)
				return base.ToString();
			return base.ToString();
		}
		#region Properties
		#endregion
	}
}
