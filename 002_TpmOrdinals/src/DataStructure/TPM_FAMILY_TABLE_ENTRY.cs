/*
 * Holds one row of the family table with tag 0x0025 and all other fields zero after construction;
 * ToString prints five labeled lines, one per field.
 */
using System;
using System.Runtime.InteropServices;
using TpmOrdinals.DataEnum;
using TpmOrdinals.Utils;

namespace TpmOrdinals.DataStructure
{
    /// <summary>
    /// One row of the delegation family table.
    /// </summary>
    [Serializable]
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public class TPM_FAMILY_TABLE_ENTRY
    {
        private UInt16 _tag;
        /// <summary>
        /// One byte, while the three fields after it are four bytes each; with Pack = 1 no padding
        /// is declared between them.
        /// </summary>
        private byte _familyLabel;
        private UInt32 _familyID;
        private UInt32 _verificationCount;
        /// <summary>
        /// Printed as a single number by ValueOutput, not split into named bits.
        /// </summary>
        private UInt32 _flags;

        public TPM_FAMILY_TABLE_ENTRY()
        {
            _tag = (UInt16)TPM_STRUCTURE_TAG._TPM_STRUCTURE_TAG.TPM_TAG_FAMILY_TABLE_ENTRY;
            _familyLabel = 0;
            _familyID = 0;
            _verificationCount = 0;
            _flags = 0;
        }

        public override string ToString()
        {
            // No field here nests another structure, so every label gets its own NEW_LINE.
            return "Tag: " + Common.StructureTagOutput(_tag) + Common.NEW_LINE +
                "FamilyLabel: " + Common.ValueOutput(_familyLabel) + Common.NEW_LINE +
                "FamilyID: " + Common.ValueOutput(_familyID) + Common.NEW_LINE +
                "VerificationCount: " + Common.ValueOutput(_verificationCount) + Common.NEW_LINE +
                "Flags: " + Common.ValueOutput(_flags) + Common.NEW_LINE;
        }

        public UInt16 Tag { get { return _tag; } set { _tag = value; } }
        public byte FamilyLabel { get { return _familyLabel; } set { _familyLabel = value; } }
        public UInt32 FamilyID { get { return _familyID; } set { _familyID = value; } }
        public UInt32 VerificationCount { get { return _verificationCount; } set { _verificationCount = value; } }
        public UInt32 Flags { get { return _flags; } set { _flags = value; } }
    }
}
