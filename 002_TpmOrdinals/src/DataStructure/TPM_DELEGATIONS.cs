/*
 * Holds a delegation's permission structure: the tag 0x001A, a delegation type and the two
 * permission bit sets, all zero after construction. ToString prints four labeled lines, and its
 * trailing NEW_LINE lets TPM_DELEGATE_PUBLIC append it without adding one.
 */
using System;
using System.Runtime.InteropServices;
using TpmOrdinals.DataEnum;
using TpmOrdinals.Utils;

namespace TpmOrdinals.DataStructure
{
    /// <summary>
    /// The ordinals that a delegation permits, as two bit sets.
    /// </summary>
    [Serializable]
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public class TPM_DELEGATIONS
    {
        private UInt16 _tag;
        private UInt32 _delegateType;
        /// <summary>
        /// Per1 and Per2 are printed as whole numbers through ValueOutput, not decoded bit by bit.
        /// </summary>
        private UInt32 _per1;
        private UInt32 _per2;

        public TPM_DELEGATIONS()
        {
            _tag = (UInt16)TPM_STRUCTURE_TAG._TPM_STRUCTURE_TAG.TPM_TAG_DELEGATIONS;
            _delegateType = 0;
            _per1 = 0;
            _per2 = 0;
        }

        public override string ToString()
        {
            return "Tag: " + Common.StructureTagOutput(_tag) + Common.NEW_LINE +
                "DelegateType: " + Common.ValueOutput(_delegateType) + Common.NEW_LINE +
                "Per1: " + Common.ValueOutput(_per1) + Common.NEW_LINE +
                "Per2: " + Common.ValueOutput(_per2) + Common.NEW_LINE;
        }

        public UInt16 Tag { get { return _tag; } set { _tag = value; } }
        public UInt32 DelegateType { get { return _delegateType; } set { _delegateType = value; } }
        public UInt32 Per1 { get { return _per1; } set { _per1 = value; } }
        public UInt32 Per2 { get { return _per2; } set { _per2 = value; } }
    }
}
