/*
 * Holds the TPM's version-info structure as plain fields with get/set properties; the constructor
 * stamps the tag 0x0030 and zeroes the rest, and ToString prints one labeled line per field.
 * Sequential layout with Pack = 1 keeps the declared field order with no padding, so moving a
 * field changes that layout.
 */
using System;
using System.Runtime.InteropServices;
using TpmOrdinals.DataEnum;
using TpmOrdinals.Utils;

namespace TpmOrdinals.DataStructure
{
    /// <summary>
    /// The TPM's version, spec level, errata and vendor, with the vendor's own bytes.
    /// </summary>
    [Serializable]
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public class TPM_CAP_VERSION_INFO
    {
        private UInt16 _tag;
        private TPM_VERSION _version;
        private UInt16 _specLevel;
        private byte _errataRev;
        [Size(FixedSize = 4)]
        private byte[] _tpmVendorID;
        private UInt16 _vendorSpecificSize;
        /// <summary>
        /// The Size attribute names _vendorSpecificSize as this array's length; nothing in this
        /// class keeps the two in step, so set both together.
        /// </summary>
        [Size(VariableSize = "_vendorSpecificSize")]
        private byte[] _vendorSpecific;

        public TPM_CAP_VERSION_INFO()
        {
            _tag = (UInt16)TPM_STRUCTURE_TAG._TPM_STRUCTURE_TAG.TPM_TAG_CAP_VERSION_INFO;
            _version = new TPM_VERSION();
            _specLevel = 0;
            _errataRev = 0;
            _tpmVendorID = new byte[4];
            // The vendor array is not allocated here and stays null until a caller sets it,
            // matching a size of zero.
            _vendorSpecificSize = 0;
        }

        public override string ToString()
        {
            // No NEW_LINE follows _version.ToString(), so the SpecLevel label comes right after
            // whatever TPM_VERSION prints.
            return "Tag: " + Common.StructureTagOutput(_tag) + Common.NEW_LINE +
                "Version: " + _version.ToString() +
                "SpecLevel: " + Common.ValueOutput(_specLevel) + Common.NEW_LINE +
                "ErrataRev: " + Common.ValueOutput(_errataRev) + Common.NEW_LINE +
                "TpmVendorID: " + HexEncoding.ToString(_tpmVendorID) + Common.NEW_LINE +
                "VendorSpecificSize: " + Common.ValueOutput(_vendorSpecificSize) + Common.NEW_LINE +
                "VendorSpecific: " + HexEncoding.ToString(_vendorSpecific) + Common.NEW_LINE;
        }

        public UInt16 Tag { get { return _tag; } set { _tag = value; } }
        public TPM_VERSION Version { get { return _version; } set { _version = value; } }
        public UInt16 SpecLevel { get { return _specLevel; } set { _specLevel = value; } }
        public byte ErrataRev { get { return _errataRev; } set { _errataRev = value; } }
        public byte[] TpmVendorID { get { return _tpmVendorID; } set { _tpmVendorID = value; } }
        public UInt16 VendorSpecificSize { get { return _vendorSpecificSize; } set { _vendorSpecificSize = value; } }
        public byte[] VendorSpecific { get { return _vendorSpecific; } set { _vendorSpecific = value; } }
    }
}
