/*
 * Lists the command ordinals as a UInt32 enum. A member is cast straight into a command's
 * four-byte Ordinal field, as the example does with OIAP. Common.OrdinalCmdOutput looks values up
 * here to print a name beside the hex, so an ordinal with no member here, such as 0xFFFF, prints
 * as bare hex.
 */
using System;

namespace TpmOrdinals.Ordinals
{
    /// <summary>
    /// Command ordinals of TPM 1.2 (Main Part 2), the four-byte field that follows every command header.
    /// </summary>
    public class TPM_COMMANDS
    {
        /// <summary>
        /// UInt32 as the base type, so a member casts to the wire field without loss, and
        /// Enum.ToObject in Common maps a uint value back onto a member.
        /// </summary>
        public enum _TPM_ORD : UInt32
        {
            /// <summary>
            /// The example sends this ordinal in a TPM_ORD_GEN_REQ whose Size is filled in by
            /// Pack.Size, and parses the reply as TPM_OIAPResp.
            /// </summary>
            TPM_ORD_OIAP = 0x0000000A,
            TPM_ORD_ChangeAuth = 0x0000000C,
            TPM_ORD_ChangeAuthOwner = 0x00000010,
            TPM_ORD_Extend = 0x00000014,
            /// <summary>
            /// The example reads a PCR through TPM_PCRReadReq; the test expects a 30-byte reply
            /// from it.
            /// </summary>
            TPM_ORD_PcrRead = 0x00000015,
            TPM_ORD_Quote = 0x00000016,
            TPM_ORD_DirWriteAuth = 0x00000019,
            TPM_ORD_CMK_CreateBlob = 0x0000001B,
            TPM_ORD_CMK_SetRestrictions = 0x0000001C,
            TPM_ORD_CreateWrapKey = 0x0000001F,
            TPM_ORD_DAA_Join = 0x00000029,
            TPM_ORD_ConvertMigrationBlob = 0x0000002A,
            TPM_ORD_AuthorizeMigrationKey = 0x0000002B,
            TPM_ORD_DAA_Sign = 0x00000031,
            TPM_ORD_Quote2 = 0x0000003E,
            TPM_ORD_CertifySelfTest = 0x00000052,
            TPM_ORD_GetTestResult = 0x00000054,
            TPM_ORD_DisableForceClear = 0x0000005E,
            TPM_ORD_GetCapability = 0x00000065,
            TPM_ORD_SetOwnerInstall = 0x00000071,
            TPM_ORD_PhysicalSetDeactivated = 0x00000072,
            TPM_ORD_SetOperatorAuth = 0x00000074,
            TPM_ORD_SetOwnerPointer = 0x00000075,
            TPM_ORD_CreateEndorsementKeyPair = 0x00000078,
            TPM_ORD_MakeIdentity = 0x00000079,
            TPM_ORD_DisablePubekRead = 0x0000007E,
            TPM_ORD_CreateRevocableEK = 0x0000007F,
            TPM_ORD_RevokeTrust = 0x00000080,
            TPM_ORD_SaveState = 0x00000098,
            TPM_ORD_SHA1Start = 0x000000A0,
            TPM_ORD_SHA1Update = 0x000000A1,
            TPM_ORD_LoadKeyContext = 0x000000B5,
            TPM_ORD_LoadContext = 0x000000B9,
            TPM_ORD_PCR_Reset = 0x000000C8,
            TPM_ORD_Delegate_UpdateVerification = 0x000000D1,
            TPM_ORD_Delegate_Manage = 0x000000D2,
            TPM_ORD_Delegate_CreateOwnerDelegation = 0x000000D5,
            TPM_ORD_ReadCounter = 0x000000DE,
            TPM_ORD_ReleaseCounter = 0x000000DF,
            TPM_ORD_ReleaseCounterOwner = 0x000000E0,
            TPM_ORD_EstablishTransport = 0x000000E6,
            TPM_ORD_ReleaseTransportSigned = 0x000000E8,
            TPM_ORD_TickStampBlob = 0x000000F2,
            /// <summary>
            /// This value is outside the 0x20000000 | n range that the entries below use, so it is
            /// not a vendor ordinal.
            /// </summary>
            TPM_ORD_TSC_ResetEstablishmentBit = 0x4000000B,

            // The vendor ordinals have no published value: each takes its own number in the
            // vendor range (0x20000000 | n), apart from 0x20000009, TPM_VEN_SetContextCountReq's.
            VENDOR_SetLocality = 0x20000001,
            TPM_ORD_VEN_GetTransportLog = 0x20000002,
            TPM_ORD_VEN_SetFIPS = 0x20000003,
            /// <summary>
            /// Every value here must be distinct; with two members of one value, the name that
            /// Common prints would be whichever one Enum's ToString picks.
            /// </summary>
            TPM_ORD_VEN_Test = 0x20000004
        };
    }
}
