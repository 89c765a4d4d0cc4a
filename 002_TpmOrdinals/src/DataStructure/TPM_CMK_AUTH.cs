using System;

using TpmOrdinals.Utils;

namespace TpmOrdinals.DataStructure
{
	/// <summary>
	/// The purpose of this structure is to bind the migration authority with both the public part of the key that is to be migrated 
	/// and the public part of the key under which the migrated key will be encrypted. The TPM MAY use a hash of 
	/// TPM_CMK_AUTH as the authorization data for the new parent instead of a shared secret algorithm. 
	/// </summary>
	public class TPM_CMK_AUTH
	{
		/// <summary>
		/// The three digests are kept in this order: migration authority, destination key, source
		/// key.
		/// </summary>
		private TPM_DIGEST _migrationAuthorityDigest;
		private TPM_DIGEST _destinationKeyDigest;
		private TPM_DIGEST _sourceKeyDigest;

		public TPM_CMK_AUTH() {
			_migrationAuthorityDigest = new TPM_DIGEST();
			_destinationKeyDigest = new TPM_DIGEST();
			_sourceKeyDigest = new TPM_DIGEST();
		}

		/// <summary>
		/// This constructor copies each digest, while the property setters keep the caller's
		/// instance; mutating an object passed to a setter changes this structure too.
		/// </summary>
		public TPM_CMK_AUTH( TPM_DIGEST migrationAuthorityDigest, TPM_DIGEST destinationKeyDigest, TPM_DIGEST sourceKeyDigest ) {
			_migrationAuthorityDigest = new TPM_DIGEST( migrationAuthorityDigest );
			_destinationKeyDigest = new TPM_DIGEST( destinationKeyDigest );
			_sourceKeyDigest = new TPM_DIGEST( sourceKeyDigest );
		}

		/// <summary>
		/// Override ToString() method to return string representation of the object.
		/// </summary>
		/// <returns>String representation of the object</returns>
		public override string ToString() {
			// Only one line break is added, after the last digest, so each part relies on its own
			// ToString for separation.
			return "MigrationAuthorityDigest: " + _migrationAuthorityDigest.ToString() +
				"DestinationKeyDigest: " + _destinationKeyDigest.ToString() +
				"SourceKeyDigest: " + _sourceKeyDigest.ToString() + Common.NEW_LINE;
		}
		#region Propeties
		public TPM_DIGEST MigrationAuthorityDigest
		{
			get { return _migrationAuthorityDigest; }
			set { _migrationAuthorityDigest = value; }
		}

		public TPM_DIGEST DestinationKeyDigest
		{
			get { return _destinationKeyDigest; }
			set { _destinationKeyDigest = value; }
		}

		public TPM_DIGEST SourceKeyDigest
		{
			get { return _sourceKeyDigest; }
			set { _sourceKeyDigest = value; }
		}
		#endregion
	}
}
