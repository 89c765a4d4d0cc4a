using System;

using TpmOrdinals.DataStructure;
using TpmOrdinals.DataType;
using TpmOrdinals.Utils;

namespace TpmOrdinals.Ordinals.Request
{
	/// <summary>
	/// The TPM_ChangeAuthOwner operation allows the current TPM owner to change the TPM ownership authorization and\or the SRK authorization.
	/// </summary>
	public class TPM_ChangeAuthOwnerReq : TPM_ORD_REQ_AUTH1
	{
		/// <summary>
		/// Orders 2 to 4 fix the wire sequence protocolID, newAuth, entityType, and all three enter
		/// the SHA-1 parameter digest, so reordering breaks both the layout and the authorization.
		/// </summary>
		[Sha1()]
		[Order( Order = 2 )]
		private UInt16 _protocolID;
		[Order( Order = 3 )]
		[Sha1()]
		private TPM_AUTHDATA _newAuth;
		[Order( Order = 4 )]
		[Sha1()]
		private UInt16 _entityType;

		public TPM_ChangeAuthOwnerReq() {
			_ordinal = (uint)TPM_COMMANDS._TPM_ORD.TPM_ORD_ChangeAuthOwner;
			// Protocol ID 4 and the owner entity type are fixed defaults; both constructors must
			// keep them identical or requests built from a header will differ.
			_protocolID = 4;
			_newAuth = new TPM_AUTHDATA();
			_entityType = (UInt16)TPM_ENTITY_TYPE._TPM_ENTITY_TYPE.TPM_ET_OWNER;
		}

		public TPM_ChangeAuthOwnerReq( TPM_HEADER header ) : base( header ) {
			_ordinal = (uint)TPM_COMMANDS._TPM_ORD.TPM_ORD_ChangeAuthOwner;
			_protocolID = 4;
			_newAuth = new TPM_AUTHDATA();
			_entityType = (UInt16)TPM_ENTITY_TYPE._TPM_ENTITY_TYPE.TPM_ET_OWNER;
		}


		public override string ToString() {
			// The inherited trailer is printed last because it follows the command parameters.
			return base.ToString() +
				"ProtocolID: " + Common.ProtocolIdOutput( _protocolID ) + Common.NEW_LINE +
				"NewAuth: " + _newAuth.ToString() + Common.NEW_LINE +
				"EntityType: " + Common.EntityTypeOutput( _entityType ) + Common.NEW_LINE +
				"TrailerAuth1: " + _trailer1.ToString() + Common.NEW_LINE;
		}

		#region Properties
		public UInt16 ProtocolID
		{
			get { return _protocolID; }
			set { _protocolID = value; }
		}

		public TPM_AUTHDATA NewAuth
		{
			get { return _newAuth; }
			set { _newAuth = value; }
		}

		public UInt16 EntityType
		{
			get { return _entityType; }
			set { _entityType = value; }
		}
		#endregion
	}
}
