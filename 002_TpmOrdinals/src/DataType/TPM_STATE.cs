using System;
using TpmOrdinals.DataType;

namespace TpmOrdinals.DataType
{
	/// <summary>
	/// When the TPM is in possesion of an owenr, the TPM exists in one of two states: Enabled or
	///
	/// disabled. All TPM function works identically regardless of the state.
	///
	/// When not owned, the TPM exists in two additional states Enabled and Disabled.
	///
	/// In both of these states the TPM has no owner and anyone can take ownership.
	/// </summary>
	public class TPM_STATE
	{
		public TPM_STATE()
		{
		}

		/// <summary>
		/// This enum uses int as its base type, whereas the other enums here use uint.
		/// </summary>
		public enum _TPM_STATE:int
		{
			TPM_S1 = 0x1,			// Enabled, owned
			TPM_S2 = 0x2,			// Enabled, No owner
			TPM_S3 = 0x3,			// Disabled, owned
			TPM_S4 = 0x4,			// Disabled, No owner
			///<summary>
			/// Single mode, no GPIO like lines wil TPM_Init
			/// </summary>
			TPM_S5 = 0x5,			// Single TPM mode. No enabled, disable indicators
			/// <summary>
			/// S6 has no description here.
			/// </summary>
			TPM_S6 = 0x6,
			TPM_S7 = 0x7,			// Deactivated aka stClear
			TPM_S8 = 0x8			// Single TPm, after self test
		}
	}
}
