/*
 * Lists the 16-bit tag values that the structure classes copy into their _tag fields in their
 * constructors, so a newly built object already carries the tag of its own structure.
 */
using System;

namespace TpmOrdinals.DataEnum
{
    /// <summary>
    /// Tags that open the TPM 1.2 structures, so that a reader knows which structure follows.
    /// </summary>
    public class TPM_STRUCTURE_TAG
    {
        /// <summary>
        /// The UInt16 backing matches the UInt16 _tag fields, so casting a member such as
        /// TPM_TAG_DELEGATIONS gives 0x001A unchanged.
        /// </summary>
        public enum _TPM_STRUCTURE_TAG : UInt16
        {
            TPM_TAG_SIGNINFO = 0x0005,
            TPM_TAG_EK_BLOB = 0x000C,
            TPM_TAG_EK_BLOB_AUTH = 0x000D,
            TPM_TAG_TRANSPORT_INTERNAL = 0x000F,
            TPM_TAG_CURRENT_TICKS = 0x0014,
            TPM_TAG_DELEGATIONS = 0x001A,
            TPM_TAG_DELEGATE_PUBLIC = 0x001B,
            TPM_TAG_TRANSPORT_AUTH = 0x001D,
            TPM_TAG_TRANSPORT_PUBLIC = 0x001E,
            TPM_TAG_FAMILY_TABLE_ENTRY = 0x0025,
            TPM_TAG_DELG_KEY_BLOB = 0x0027,
            TPM_TAG_DELEGATE_OWNER_BLOB = 0x002A,
            TPM_TAG_EK_BLOB_ACTIVATE = 0x002B,
            TPM_TAG_DAA_CONTEXT = 0x002D,
            TPM_TAG_DAA_ISSUER = 0x002F,
            TPM_TAG_CAP_VERSION_INFO = 0x0030
        };
    }
}
