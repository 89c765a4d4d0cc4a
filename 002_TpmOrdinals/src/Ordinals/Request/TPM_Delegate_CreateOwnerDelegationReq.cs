using System;
using TpmOrdinals.Ordinals;
using TpmOrdinals.DataStructure;
using TpmOrdinals.Utils;
using TpmOrdinals.DataType;

namespace TpmOrdinals.Ordinals.Request
{
	/// <summary>
	/// Create a delegation for the Owner Data
	///
	/// Create a delegation that enables the TPM owner to delegate subordinate roles to other entities. 
	///
	/// TPM owner delegation data can be established with a subset of commands and is bounded within this subset. 
	///
	/// TPM owner delegation that might be subset by tag value, ordinal, or targeted command-specific parameters.
	///
	/// Successful execution of the command has the TPM create a TPM 1.2 delegate public structure.
	///
	/// The command requires owner authorization to execute.
	/// </summary>
	public class TPM_Delegate_CreateOwnerDelegationReq : TPM_ORD_REQ_AUTH1 
	{
		/// <summary>
		/// Every field is hashed, so changing Increment, PublicInfo or DelAuth after authorization
		/// is computed makes the auth value stale.
		/// </summary>
		[Sha1]
		[Order(Order=2)]
		private byte _increment;

		[Sha1]
		[Order(Order=3)]
		private TPM_DELEGATE_PUBLIC _publicInfo;

		[Sha1]
		[Order(Order=4)]
		private TPM_AUTHDATA _delAuth;

		/// <summary>
		/// The default constructor
		/// </summary>
		public TPM_Delegate_CreateOwnerDelegationReq()
		{
			_ordinal = (uint)TPM_COMMANDS._TPM_ORD.TPM_ORD_Delegate_CreateOwnerDelegation;
			// Both constructors allocate the nested structures so that serialization and ToString
			// never hit null under default use.
			_publicInfo = new TPM_DELEGATE_PUBLIC();
			_delAuth = new TPM_AUTHDATA();
		}
		/// <summary>
		/// CONstructor
		/// </summary>
		/// <param name="header"></param>
		public TPM_Delegate_CreateOwnerDelegationReq(TPM_HEADER header) : base(header)
		{
			_ordinal = (uint)TPM_COMMANDS._TPM_ORD.TPM_ORD_Delegate_CreateOwnerDelegation;
			_publicInfo = new TPM_DELEGATE_PUBLIC();
			_delAuth = new TPM_AUTHDATA();
		}
		#region Overriden Methods
		/// <summary>
		/// ToString method
		/// </summary>
		/// <returns></returns>
		public override String ToString()
		{
			return base.ToString()+
                "Increment: " + Common.ValueOutput( _increment) + Common.NEW_LINE +
                "Public Info: " + this._publicInfo + Common.NEW_LINE +
                "Del Auth: " + this._delAuth + Common.NEW_LINE;
		}
		#endregion

		#region Properties
		/// <summary>
		/// Property :Increment
		/// </summary>
		public byte Increment
		{
			get {return _increment;}
			set {_increment = value;}
		}

		/// <summary>
		/// Property : PublicInfo
		/// </summary>
		public TPM_DELEGATE_PUBLIC PublicInfo
		{
			get {return _publicInfo;}
			// The setter takes null; nothing here puts a default object back.
			set {_publicInfo = value;}
		}

		/// <summary>
		/// Property : DelAuth
		/// </summary>
		public TPM_AUTHDATA DelAuth
		{
			get {return _delAuth;}
			set {_delAuth = value;}
		}

		#endregion
	}
}
