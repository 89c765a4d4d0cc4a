/*
 * Holds the public part of a delegation with tag 0x001B, embedding a TPM_PCR_INFO_SHORT and a
 * TPM_DELEGATIONS that the constructor creates, so ToString can call into both. The two delegation
 * blob classes hold this object as their Pub field.
 */
using System;
using System.Runtime.InteropServices;
using TpmOrdinals.DataEnum;
using TpmOrdinals.Utils;

namespace TpmOrdinals.DataStructure
{
    /// <summary>
    /// The public part of a delegation: its row, PCRs, permissions and family.
    /// </summary>
    [Serializable]
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public class TPM_DELEGATE_PUBLIC
    {
        private UInt16 _tag;
        /// <summary>
        /// A single byte, printed as a number by ValueOutput; FamilyID and VerificationCount below
        /// it are four bytes each.
        /// </summary>
        private byte _rowLabel;
        private TPM_PCR_INFO_SHORT _pcrInfo;
        private TPM_DELEGATIONS _permissions;
        private UInt32 _familyID;
        private UInt32 _verificationCount;

        public TPM_DELEGATE_PUBLIC()
        {
            _tag = (UInt16)TPM_STRUCTURE_TAG._TPM_STRUCTURE_TAG.TPM_TAG_DELEGATE_PUBLIC;
            _rowLabel = 0;
            _pcrInfo = new TPM_PCR_INFO_SHORT();
            _permissions = new TPM_DELEGATIONS();
            _familyID = 0;
            _verificationCount = 0;
        }

        public override string ToString()
        {
            // The nested ToString results already end with NEW_LINE, so the first nested label
            // lands on the same line as its own label, giving "PcrInfo: PcrSelection: ..." and
            // "Permissions: Tag: ...".
            return "Tag: " + Common.StructureTagOutput(_tag) + Common.NEW_LINE +
                "RowLabel: " + Common.ValueOutput(_rowLabel) + Common.NEW_LINE +
                "PcrInfo: " + _pcrInfo.ToString() +
                "Permissions: " + _permissions.ToString() +
                "FamilyID: " + Common.ValueOutput(_familyID) + Common.NEW_LINE +
                "VerificationCount: " + Common.ValueOutput(_verificationCount) + Common.NEW_LINE;
        }

        public UInt16 Tag { get { return _tag; } set { _tag = value; } }
        public byte RowLabel { get { return _rowLabel; } set { _rowLabel = value; } }
        public TPM_PCR_INFO_SHORT PcrInfo { get { return _pcrInfo; } set { _pcrInfo = value; } }
        public TPM_DELEGATIONS Permissions { get { return _permissions; } set { _permissions = value; } }
        public UInt32 FamilyID { get { return _familyID; } set { _familyID = value; } }
        public UInt32 VerificationCount { get { return _verificationCount; } set { _verificationCount = value; } }
    }
}
