/*
 * Holds the reply to loading a key context, which is a single key handle placed after the general
 * response fields.
 */
using TpmOrdinals.Ordinals.Request;
using TpmOrdinals.Utils;

namespace TpmOrdinals.Ordinals.Response
{
	public class TPM_LoadKeyContextResp : TPM_ORD_GEN_RESP
	{
		[Order( Order = 2 )]
		private uint _keyHandle;

		public TPM_LoadKeyContextResp() {
			_ordinal = (uint)TPM_COMMANDS._TPM_ORD.TPM_ORD_LoadKeyContext;
			_keyHandle = 0;
		}

		public TPM_LoadKeyContextResp( TPM_HEADER header ) : base( header ) {
			_ordinal = (uint)TPM_COMMANDS._TPM_ORD.TPM_ORD_LoadKeyContext;
			_keyHandle = 0;
		}

		public override string ToString() {
			// A 10-byte response is only the standard header, so no handle follows and only the
			// base text is printed.
			if (Size == 10)
				return base.ToString();
			return base.ToString() + "KEY HANDLE: " + Common.ValueOutput( _keyHandle ) + Common.NEW_LINE;
		}

		#region Properties
		public uint KeyHandle
		{
			get { return _keyHandle; }
			set { _keyHandle = value; }
		}
		#endregion


	}
}
