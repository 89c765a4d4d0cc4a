/*
 * Turns wire values into text for the printouts. Numbers become "0x" plus upper-case hex padded to
 * their type's width. Enum-backed values gain the matching member's name through NameOutput, and
 * bit-flag values list each set flag through BitsOutput. Return codes, protocol IDs and transport
 * attributes print as hex only.
 */
using System;
using TpmOrdinals.DataEnum;
using TpmOrdinals.DataType;
using TpmOrdinals.Ordinals;

namespace TpmOrdinals.Utils
{
    /// <summary>
    /// Output helpers for the printouts of commands, replies and structures: a value in hex, with
    /// the name of its member in this library's enum for it where one has the value.
    /// </summary>
    public class Common
    {
        public static readonly string NEW_LINE = Environment.NewLine;

        /// <summary>
        /// Local to this class, so MigrationTypeOutput can name only TPM_MS_MIGRATE; every other
        /// scheme prints as hex.
        /// </summary>
        public enum TPM_MIGRATION_SCHEME : ushort
        {
            TPM_MS_MIGRATE = 0x0001
        }

        /// <summary>
        /// The padding follows the width of the type, so 16UL prints as 0x0000000000000010, while a
        /// ushort gets exactly four digits.
        /// </summary>
        public static string ValueOutput(byte value) { return "0x" + value.ToString("X2"); }
        public static string ValueOutput(ushort value) { return "0x" + value.ToString("X4"); }
        public static string ValueOutput(uint value) { return "0x" + value.ToString("X8"); }
        public static string ValueOutput(ulong value) { return "0x" + value.ToString("X16"); }

        /// <summary>
        /// The value goes in boxed as its own type, and Enum.ToObject converts it. For example,
        /// 0x00C7 has no TPM_TAG member, so it prints as 0x00C7.
        /// </summary>
        public static string TpmTagOutput(ushort tag) { return NameOutput(typeof(TPM_TAG._TPM_TAG), tag, ValueOutput(tag)); }
        public static string OrdinalCmdOutput(uint ordinal) { return NameOutput(typeof(TPM_COMMANDS._TPM_ORD), ordinal, ValueOutput(ordinal)); }
        public static string StructureTagOutput(ushort tag) { return NameOutput(typeof(TPM_STRUCTURE_TAG._TPM_STRUCTURE_TAG), tag, ValueOutput(tag)); }
        public static string EntityTypeOutput(ushort entityType) { return NameOutput(typeof(TPM_ENTITY_TYPE._TPM_ENTITY_TYPE), entityType, ValueOutput(entityType)); }
        public static string AlgorithmIdOutput(uint algorithmId) { return NameOutput(typeof(TPM_ALGORITHM_ID._TPM_ALGORITHM_ID), algorithmId, ValueOutput(algorithmId)); }
        public static string EncSchemeOutput(ushort encScheme) { return NameOutput(typeof(TPM_KEY_USAGE._TPM_ENC_SCHEME), encScheme, ValueOutput(encScheme)); }
        public static string ResourceTypeOutput(uint resourceType) { return NameOutput(typeof(TPM_RESOURCE_TYPE._TPM_RESOURCE_TYPE), resourceType, ValueOutput(resourceType)); }
        public static string MigrationTypeOutput(ushort migrationType) { return NameOutput(typeof(TPM_MIGRATION_SCHEME), migrationType, ValueOutput(migrationType)); }
        public static string KeyHandleOutput(uint keyHandle) { return NameOutput(typeof(TPM_KH._TPM_KH), keyHandle, ValueOutput(keyHandle)); }

        /// <summary>
        /// The byte widens to ulong for BitsOutput; 0x05 prints as TPM_LOC_ZERO|TPM_LOC_TWO (0x05).
        /// </summary>
        public static string LocalitySelectionOutput(byte locality) { return BitsOutput(typeof(TPM_LOCALITY_SELECTION._TPM_LOCALITY_SELECTION), locality, ValueOutput(locality)); }
        public static string CmkDelegateOutput(uint restriction) { return BitsOutput(typeof(TPM_CMK_DELEGATE._TPM_CMK_DELEGATE), restriction, ValueOutput(restriction)); }

        public static string ReturnCodeOutput(uint returnCode) { return ValueOutput(returnCode); }
        public static string ProtocolIdOutput(ushort protocolId) { return ValueOutput(protocolId); }
        public static string TransportAttributesOutput(uint transAttributes) { return ValueOutput(transAttributes); }

        /// <summary>
        /// Any non-zero byte counts as TRUE, so 2 prints TRUE.
        /// </summary>
        public static string TpmBoolOutput(byte value) { return value == 0 ? "FALSE" : "TRUE"; }

        /// <summary>
        /// "NAME (0x…)" where the enum has a member of the value, the hex alone where it has none.
        /// </summary>
        private static string NameOutput(Type names, object value, string hex)
        {
            // Enum.ToObject builds an enum value even when no member has it. IsDefined then
            // decides whether the name is printed, because an undefined value's ToString would
            // give only the number.
            object member = Enum.ToObject(names, value);
            return Enum.IsDefined(names, member) ? member + " (" + hex + ")" : hex;
        }

        /// <summary>
        /// The names of the set bits joined by "|", then the hex.
        /// </summary>
        private static string BitsOutput(Type names, ulong value, string hex)
        {
            string set = "";
            foreach (object member in Enum.GetValues(names))
            {
                // Zero-valued members are skipped, since they would match every value. A member
                // counts only when all of its bits are set. For example, 0x88000000 yields
                // TPM_CMK_DELEGATE_MIGRATE|TPM_CMK_DELEGATE_SIGNING.
                ulong bit = Convert.ToUInt64(member);
                if (bit != 0 && (value & bit) == bit)
                    set += (set.Length == 0 ? "" : "|") + member;
            }
            // With no flag set, only the hex remains, so 0 prints as 0x00.
            return set.Length == 0 ? hex : set + " (" + hex + ")";
        }
    }
}
