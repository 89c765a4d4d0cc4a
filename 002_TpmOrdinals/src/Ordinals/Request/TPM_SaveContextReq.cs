/*
 * Describes the request for ordinal 0x000000B8, which holds a handle, a resource type and a
 * 16-byte label as Order 2 to 4. Both constructors zero the handle, set the resource type to
 * TPM_RT_KEY and allocate an all-zero 16-byte label.
 */
using TpmOrdinals.Ordinals.Request;
using TpmOrdinals.DataStructure;
using TpmOrdinals.DataType;
using TpmOrdinals.Utils;

namespace TpmOrdinals.Ordinals.Request
{
    /// <summary>
    /// Request for TPM savecontext
    /// </summary>
    public class TPM_SaveContextReq : TPM_ORD_GEN_REQ
    {
        /// <summary>
        /// Has no access modifier, so it is private by C# default; unlike the next two fields it
        /// has no Sha1 tag.
        /// </summary>
        [Order(Order = 2)]
        uint _handle;
        [Sha1]
        [Order(Order = 3)]
        private uint _resourceType;
        /// <summary>
        /// FixedSize 16 matches the array the constructors allocate, but the Label setter accepts
        /// any length, so assign exactly 16 bytes.
        /// </summary>
        [Sha1]
        [Order(Order = 4)]
        [Size(FixedSize = 16)]
        private byte[] _label;

        public TPM_SaveContextReq()
        {
            _ordinal = 0x000000B8;
            _handle = 0;
            // The resource type defaults to a key and should be set to match the handle before
            // sending.
            _resourceType = (uint)TPM_RESOURCE_TYPE._TPM_RESOURCE_TYPE.TPM_RT_KEY;
            _label = new byte[16];
        }

        public TPM_SaveContextReq(TPM_HEADER header)
            :
            base(header)
        {
            _ordinal = 0x000000B8;
            _handle = 0;
            _resourceType = (uint)TPM_RESOURCE_TYPE._TPM_RESOURCE_TYPE.TPM_RT_KEY;
            _label = new byte[16];
        }

        public override string ToString()
        {
            return base.ToString() +
                "Handle: " + Common.ValueOutput(_handle) + Common.NEW_LINE +
                "ResourceType: " + Common.ResourceTypeOutput(_resourceType) + Common.NEW_LINE +
                "Label: " + HexEncoding.ToString(_label) + Common.NEW_LINE;
        }

        public uint ResourceType
        {
            get { return _resourceType; }
            set { _resourceType = value; }
        }

        public byte[] Label
        {
            get { return _label; }
            set { _label = value; }
        }

        public uint Handle
        {
            get { return _handle; }
            set { _handle = value; }
        }
    }
}
