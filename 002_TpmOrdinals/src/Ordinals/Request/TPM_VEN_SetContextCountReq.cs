using TpmOrdinals.Utils;

namespace TpmOrdinals.Ordinals.Request
{
	/// <summary>
	/// The TPM_VEN_SetContextCount operation will set the maximum number of internal context counters available in a TPM.
	/// Only the TPM owner can set the maximum number of context counters available.
	/// </summary>
	public class TPM_VEN_SetContextCountReq : TPM_ORD_GEN_REQ
	{
		/// <summary>
		/// No Sha1 attribute is present, so the count is sent but left out of any parameter digest.
		/// </summary>
		[Order( Order = 2 )]
		private uint _contextCount;
		
		public TPM_VEN_SetContextCountReq() {
			// This ordinal is a numeric literal and is not taken from the Ordinal enumeration like
			// the other commands.
			_ordinal = 0x20000009;
			_contextCount = 0;
		}
		public TPM_VEN_SetContextCountReq( TPM_HEADER header ) :base(header){
			_ordinal = 0x20000009;
			_contextCount = 0;
		}
		public override string ToString() {
			return base.ToString() + "ContextCount: " + Common.ValueOutput( _contextCount ) + Common.NEW_LINE;
		}

		#region Properties
		public uint ContextCount
		{
			get { return _contextCount; }
			set { _contextCount = value; }
		}
		#endregion
	}
}
