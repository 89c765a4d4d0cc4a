using System;
using System.Runtime.InteropServices;

namespace TpmOrdinals.DataStructure
{
	/// <summary>
	/// The version field of the structures that TPM 1.1 defined: TPM_VERSION's four bytes, always 1.1.0.0.
	/// </summary>
	[StructLayout(LayoutKind.Sequential, Pack=1)]
	[Serializable]
	public class TPM_STRUCT_VER : TPM_VERSION
	{
		public TPM_STRUCT_VER() : base(1, 1, 0, 0) {
		}
	}
}
