using System;
using TpmOrdinals.Utils;
using TpmOrdinals.DataStructure;

namespace TpmOrdinals.Ordinals.Request
{
    /// <summary>
    /// TPM_CMK_CreateBlob Request structure
    /// </summary>
    public class TPM_CMK_CreateBlobReq : TPM_ORD_REQ_AUTH1
    {
        /// <summary>
        /// The handle of a loaded key that can perform migration. 
        /// </summary>
        [Order(Order = 2)]
        private uint _parentHandle;
        /// <summary>
        /// Type of migration operation (as selected by the Migration Facility).
        /// </summary>
        [Order(Order = 3)]
        [Sha1()]
        private ushort _migrationType;
       /// <summary>
        /// The TPM_MIGRATIONKEYAUTH structure, containing the migration public key and its authorization constructed as specified for 
        /// TPM_AuthorizeMigrationKey.
       /// </summary>
        [Sha1()]
        [Order(Order = 4)]
        private TPM_MIGRATIONKEYAUTH _migrationKeyAuth;

        /// <summary>
        /// Digest of the TCPA_PUBKEY representing the key to be migrated.
        /// </summary>
        [Order(Order = 5)]
        [Sha1()]
        private TPM_DIGEST _pubSourceKeyDigest;
        /// <summary>
        /// Number of key handles listed in msaList.
        /// </summary>
        [Order(Order = 6)]
        [Sha1()]
        private uint _msaListSize;

        /// <summary>
        /// A list of key handles that beget the migration authority (MSA).
        /// </summary>
        [Sha1()]
        [Size(VariableSize = "_msaListSize")]
        [Order(Order = 7)]
        private byte[] _msaList;
        
        /// <summary>
        /// The size of the restrictTicket parameter.
        /// </summary>
        [Order(Order = 8)]
        [Sha1()]
        private uint _restrictTicketSize;
        /// <summary>
        ///  If != NULL, a valid ticket that is the digest of the TPM_MIGRATIONKEYAUTH public key, digest of the extK1 parameter and 
        ///  extK2 parameter constructed as specified for TPM_CMK_ConvertMigration.
        /// </summary>
        [Size(VariableSize = "_restrictTicketSize")]
        [Order(Order = 9)]
        [Sha1()]
        private byte[] _restrictTicket;
       /// <summary>
        /// Size of the sigTicket parameter.
       /// </summary>
        [Sha1()]
        [Order(Order = 10)]
        private uint _sigTicketSize;
        /// <summary>
        /// Either NULL or a digital signature ticket created by TPM_CMK_CreateTicket and whose contents are enough to recreate the 
        /// key for use on a selected CMK target.
        /// </summary>
        [Size(VariableSize = "_sigTicketSize")]
        [Sha1()]
        [Order(Order = 11)]
        private byte[] _sigTicket;
        /// <summary>
        /// If the entire blob exceeds the TPM's internal capabilities, this is the size of the portion returned for this invocation of 
        /// the command.
        /// </summary>
        [Order(Order = 12)]
        [Sha1()]
        private uint _encDataSize;
        /// <summary>
        /// Output. Either the rewrapped entire private key  or a rewrapped portion of the key.
        /// </summary>
        [Size(VariableSize = "_encDataSize")]
        [Order(Order = 13)]
        [Sha1()]
        private byte[] _encData;

        /// <summary>
        /// All variable parts start null with zero sizes, so a default request carries empty lists
        /// and tickets; each size must be raised together with its array.
        /// </summary>
        public TPM_CMK_CreateBlobReq()
        {
            _ordinal = (uint)TPM_COMMANDS._TPM_ORD.TPM_ORD_CMK_CreateBlob;
            // The parent handle has no Sha1 attribute, so it is sent but not hashed; every later
            // field, up to EncData, goes into the authorization digest.
            _parentHandle = 0;
            // Defaults to the plain migrate scheme; set another value before hashing if another
            // scheme is meant.
            _migrationType = (ushort)Common.TPM_MIGRATION_SCHEME.TPM_MS_MIGRATE;
            _migrationKeyAuth = new TPM_MIGRATIONKEYAUTH();
            _pubSourceKeyDigest = new TPM_DIGEST();
            _msaListSize = 0;
            _msaList = null;
            _restrictTicketSize = 0;
            _restrictTicket = null;
            _sigTicketSize = 0;
            _sigTicket = null;
            _encDataSize = 0;
            _encData = null;
        }

        /// <summary>
        /// Gives the same defaults as the parameterless constructor on top of the caller's header.
        /// </summary>
        public TPM_CMK_CreateBlobReq(TPM_HEADER header):base(header)
        {
            _ordinal = (uint)TPM_COMMANDS._TPM_ORD.TPM_ORD_CMK_CreateBlob;
            _parentHandle = 0;
            _migrationType = (ushort)Common.TPM_MIGRATION_SCHEME.TPM_MS_MIGRATE;
            _migrationKeyAuth = new TPM_MIGRATIONKEYAUTH();
            _pubSourceKeyDigest = new TPM_DIGEST();
            _msaListSize = 0;
            _msaList = null;
            _restrictTicketSize = 0;
            _restrictTicket = null;
            _sigTicketSize = 0;
            _sigTicket = null;
            _encDataSize = 0;
            _encData = null;
        }

        /// <summary>
        /// Arrays that are still null are passed to HexEncoding.ToString, so what it prints for
        /// them depends on that helper.
        /// </summary>
        public override string ToString()
        {
            return base.ToString()
                + "ParentHandle: " + Common.KeyHandleOutput(_parentHandle) + Common.NEW_LINE
                + "MigrationType: " + Common.MigrationTypeOutput(_migrationType) + Common.NEW_LINE
                + "MigrationKeyAuth: " + _migrationKeyAuth.ToString() + Common.NEW_LINE
                + "PubSourceKeyDigest: " + _pubSourceKeyDigest.ToString() + Common.NEW_LINE
                + "MsaListSize: " + Common.ValueOutput(_msaListSize) + Common.NEW_LINE
                + "MsaList: " + HexEncoding.ToString(_msaList) + Common.NEW_LINE
                + "RestrictTicketSize: " + Common.ValueOutput(_restrictTicketSize) + Common.NEW_LINE
                + "RestrictTicket: " + HexEncoding.ToString(_restrictTicket) + Common.NEW_LINE
                + "SigTicketSize: " + Common.ValueOutput(_sigTicketSize) + Common.NEW_LINE
                + "SigTicket: " + HexEncoding.ToString(_sigTicket) + Common.NEW_LINE
                + "EncDataSize: " + Common.ValueOutput(_encDataSize) + Common.NEW_LINE
                + "EncData: " + HexEncoding.ToString(_encData) + Common.NEW_LINE
                + "Trailer1: " + _trailer1.ToString() + Common.NEW_LINE;
        }

        /// <summary>
        /// Ouput. This field is returned only when the outData parameter is NULL
        /// </summary>
        public byte[] EncData
        {
            // EncDataSize sizes this array on the wire; keep the two in step.
            get { return _encData; }
            set { _encData = value; }
        }

        public uint EncDataSize
        {
            get { return _encDataSize; }
            set { _encDataSize = value; }
        }

        /// <summary>
        /// Left null with SigTicketSize zero to send no signature ticket.
        /// </summary>
        public byte[] SigTicket
        {
            get { return _sigTicket; }
            set { _sigTicket = value; }
        }

        public uint SigTicketSize
        {
            get { return _sigTicketSize; }
            set { _sigTicketSize = value; }
        }

        /// <summary>
        /// Left null with RestrictTicketSize zero to send no restrict ticket.
        /// </summary>
        public byte[] RestrictTicket
        {
            get { return _restrictTicket; }
            set { _restrictTicket = value; }
        }

        public uint RestrictTicketSize
        {
            get { return _restrictTicketSize; }
            set { _restrictTicketSize = value; }
        }

        /// <summary>
        /// MsaListSize is used as the byte length of this array when framing, so set it to
        /// MsaList.Length.
        /// </summary>
        public byte[] MsaList
        {
            get { return _msaList; }
            set { _msaList = value; }
        }

        public uint MsaListSize
        {
            get { return _msaListSize; }
            set { _msaListSize = value; }
        }

        public TPM_DIGEST PubSourceKeyDigest
        {
            get { return _pubSourceKeyDigest; }
            set { _pubSourceKeyDigest = value; }
        }

        public TPM_MIGRATIONKEYAUTH MigrationKeyAuth
        {
            get { return _migrationKeyAuth; }
            set { _migrationKeyAuth = value; }
        }

        public ushort MigrationType
        {
            get { return _migrationType; }
            set { _migrationType = value; }
        }

        public uint ParentHandle
        {
            get { return _parentHandle; }
            set { _parentHandle = value; }
        }
        
    }
}
