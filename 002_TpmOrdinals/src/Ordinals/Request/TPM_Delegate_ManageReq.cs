using System;
using TpmOrdinals.Ordinals;
using TpmOrdinals.DataStructure;
using TpmOrdinals.Utils;
using TpmOrdinals.DataType;

namespace TpmOrdinals.Ordinals.Request
{
	/// <summary>
	/// Allows the manipulation and query of the delegation tables.
	/// </summary>
	public class TPM_Delegate_ManageReq : TPM_ORD_REQ_AUTH1 
	{
		/// <summary>
		/// Order values set the order on the wire and in the digest, so renumbering them changes
		/// the bytes sent.
		/// </summary>
		[Sha1]
		[Order(Order=2)]
		private UInt32 _familyID;

		[Order(Order=3)]
		[Sha1]
		private UInt32 _opCode;

		[Sha1]
		[Order(Order=4)]
		private UInt32 _opDataSize;

		/// <summary>
		/// OpDataSize has to equal OpData.Length because it is the one thing that decides how many
		/// bytes get serialized.
		/// </summary>
		[Size(VariableSize = "_opDataSize")]
		[Order(Order=5)]
		[Sha1]
		private byte[] _opData;

		/// <summary>
		/// Default constructor
		/// </summary>
		public TPM_Delegate_ManageReq()
		{
			// Unlike the upgrade request, this one takes its ordinal from the shared Ordinal enum
			// and not from a literal.
			_ordinal = (uint) TPM_COMMANDS._TPM_ORD.TPM_ORD_Delegate_Manage;
		}
		/// <summary>
		/// Constructor
		/// </summary>
		/// <param name="header"></param>
		public TPM_Delegate_ManageReq(TPM_HEADER header) : base(header)
		{
			_ordinal = (uint) TPM_COMMANDS._TPM_ORD.TPM_ORD_Delegate_Manage;
		}
		#region Overriden Methods
		/// <summary>
		/// ToString method
		/// </summary>
		/// <returns></returns>
		public override String ToString()
		{
			// Prints the auth trailer on a line of its own, after all of the hashed fields.
			return base.ToString() + 
                "FAMILY ID: " +  Common.ValueOutput( _familyID) + Common.NEW_LINE +
                "OP CODE: " +  Common.ValueOutput( _opCode)+ Common.NEW_LINE +
                "OP DATA SIZE: " +  Common.ValueOutput( _opDataSize)+ Common.NEW_LINE +
                "OP DATA : " +   HexEncoding.ToString( _opData) + Common.NEW_LINE +
                "TRAILER AUTH1:" + Common.NEW_LINE + this._trailer1 + Common.NEW_LINE;
		}
		#endregion
		#region Properties
		/// <summary>
		/// Property : FamilyID
		/// </summary>
		public uint FamilyID
		{
			get {return _familyID;}
			set {_familyID = value;}
		}
		/// <summary>
		/// Property : OpCode
		/// </summary>
		public uint OpCode
		{
			get {return _opCode;}
			set {_opCode = value;}
		}
		/// <summary>
		/// Property : OpDataSize
		/// </summary>
		public uint OpDataSize
		{
			get {return _opDataSize;}
			set {_opDataSize = value;}
		}
		
		/// <summary>
		/// Property : OpData
		/// </summary>
		public byte[] OpData
		{
			get {return _opData;}
			// The setter leaves OpDataSize alone; keep the two of them in step by hand.
			set {_opData = value;}
		}
		#endregion
	}
}
