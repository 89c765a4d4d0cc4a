using System;
using TpmOrdinals.Ordinals;
using TpmOrdinals.DataStructure;
using TpmOrdinals.Utils;
using TpmOrdinals.DataType;

namespace TpmOrdinals.Ordinals.Request
{
	/// <summary>
	/// permits the owner to create a ticket to allow the creation of migratable blobs.
	///
	/// The TPM owner can authorize the use of a public key for creating migratable blobs 
	/// </summary>
	public class TPM_AuthorizeMigrationKeyReq : TPM_ORD_REQ_AUTH1
	{
		
		/// <summary>
		/// A UInt16 serializes as two bytes, ahead of the key, as Order 2 says.
		/// </summary>
		[Order(Order=2)]
		[Sha1]
		private UInt16 _migrationScheme;

		[Sha1]
		[Order(Order=3)]
		private TPM_PUBKEY _migrationKey;

		/// <summary>
		/// Default constructor
		/// </summary>
		public TPM_AuthorizeMigrationKeyReq()
		{
			_ordinal = (uint) TPM_COMMANDS._TPM_ORD.TPM_ORD_AuthorizeMigrationKey;
			// Both constructors default the scheme to TPM_MS_MIGRATE, so callers that need another scheme have
			// to set MigrationScheme explicitly.
			_migrationScheme = (UInt16)Common.TPM_MIGRATION_SCHEME.TPM_MS_MIGRATE;
			// A new empty key keeps ToString and serialization from dereferencing null before a
			// key has been assigned.
			_migrationKey = new TPM_PUBKEY();
		}
		/// <summary>
		/// Constructor
		/// </summary>
		/// <param name="header"></param>
		public TPM_AuthorizeMigrationKeyReq(TPM_HEADER header) : base(header)
		{
			_ordinal = (uint) TPM_COMMANDS._TPM_ORD.TPM_ORD_AuthorizeMigrationKey;
			_migrationScheme = (UInt16)Common.TPM_MIGRATION_SCHEME.TPM_MS_MIGRATE;
			_migrationKey = new TPM_PUBKEY();
		}
		#region Overriden Methods
		/// <summary>
		/// ToString method
		/// </summary>
		/// <returns></returns>
		public override String ToString()
		{
			// The scheme is printed through MigrationTypeOutput, not as a raw number.
			return base.ToString() + "MigrationScheme: " + 
				Common.MigrationTypeOutput( this._migrationScheme) +
				Common.NEW_LINE + "MigrationKey: " + this._migrationKey + Common.NEW_LINE +
                "Trailer1: " + _trailer1 + Common.NEW_LINE;
		}

		#endregion
        #region Properties
        /// <summary>
        /// Property: MigrationScheme
        /// </summary>
        public UInt16 MigrationScheme
        {
            get { return _migrationScheme; }
            set { _migrationScheme = value; }
        }
		/// <summary>
		/// Property: MigrationKey
		/// </summary>
        public TPM_PUBKEY MigrationKey
        {
            get { return _migrationKey; }
            set { _migrationKey = value; }
        }
        #endregion
	}
}
