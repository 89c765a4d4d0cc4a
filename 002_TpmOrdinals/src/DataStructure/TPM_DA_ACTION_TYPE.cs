using System;
using System.Runtime.InteropServices;
using TpmOrdinals.Utils;
using TpmOrdinals.DataEnum;

namespace TpmOrdinals.DataStructure
{

	/// <summary>
	/// Action type structure used for dictionary attack processing.
	///
	/// Holds a structure tag and the actions to take.
	/// </summary>
	[Serializable]
	[StructLayout( LayoutKind.Sequential,Pack=1)]
	public class TPM_DA_ACTION_TYPE
	{
        #region Fields
		/// <summary>
		/// Sequential layout with Pack=1 keeps the 2-byte tag and the 4-byte actions together, 6
		/// bytes, with no padding between them.
		/// </summary>
		private ushort _tag;
		private UInt32 _actions;
	    #endregion

		public TPM_DA_ACTION_TYPE()
		{
			// The tag is preset to 57 so that a new instance already carries its structure tag;
			// ToString shows it as a TPM_STRUCTURE_TAG name.
			_tag = 57;
		}

		public override string ToString()
		{
			return "Tag: " + (TPM_STRUCTURE_TAG._TPM_STRUCTURE_TAG) _tag + Common.NEW_LINE +
				"Action : " + Common.ValueOutput( _actions) + Common.NEW_LINE ;
		}

		public ushort Tag{ get{return _tag;} set{_tag = value;}}

		public UInt32 Actions{ get{return _actions;} set{_actions = value;}}
	}
}
