/*
 * Holds a migration public key, a 16-bit migration scheme number and a digest, and renders them as
 * labelled text. The parameterless constructor fills the key and digest with new default objects,
 * so ToString can call into them right away. The three-argument constructor stores the given
 * references as they are, so a null key or digest passed there makes ToString throw.
 */
using System;

using TpmOrdinals.Utils;
using TpmOrdinals.DataEnum;

namespace TpmOrdinals.DataStructure
{
    //p 67 TSS Main part 2
    public class TPM_MIGRATIONKEYAUTH
    {
        TPM_PUBKEY _migrationKey;
        UInt16 _migrationScheme;
         TPM_DIGEST _digest;

        public TPM_MIGRATIONKEYAUTH()
        {
            _migrationKey = new TPM_PUBKEY();
            _migrationScheme = 0;
            _digest = new TPM_DIGEST();
        }

        public TPM_MIGRATIONKEYAUTH(TPM_PUBKEY migrationKey, UInt16 migrationScheme, TPM_DIGEST digest)
        {
            _migrationKey = migrationKey;
            _migrationScheme = migrationScheme;
            _digest = digest;
        }

        /// <summary>
        /// The scheme number is turned into text by Common.MigrationTypeOutput, and the key's own
        /// text is followed directly by the scheme label with no separator added here.
        /// </summary>
        public override string ToString()
        {
            return "MigrationKey: " + _migrationKey.ToString() +
                "MigrationScheme: " + Common.MigrationTypeOutput(_migrationScheme) + Common.NEW_LINE +
                "Digest: " + _digest.ToString() + Common.NEW_LINE;
        }

        public TPM_PUBKEY MigrationKey
        {
            get { return _migrationKey; }
            set { _migrationKey = value; }
        }
        public UInt16 MigrationScheme
        {
            get { return _migrationScheme; }
            set { _migrationScheme = value; }
        }
        public TPM_DIGEST Digest
        {
            get { return _digest; }
            set { _digest = value; }
        }
    }
}
