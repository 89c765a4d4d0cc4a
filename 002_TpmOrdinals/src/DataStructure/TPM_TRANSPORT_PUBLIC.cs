/*
 * Holds the public part of a transport session: a structure tag, a 32-bit attribute flag word, an
 * algorithm id and an encryption scheme. Instances come from defaults, from explicit values, or
 * from another instance copied field by field. Every field is a value type, so a copy shares
 * nothing with its source. ToString turns each field into text through the matching Common
 * formatter, one per line.
 */
using System;
using System.Runtime.InteropServices;
using TpmOrdinals.Utils;
using TpmOrdinals.DataEnum;
using TpmOrdinals.DataType;

namespace TpmOrdinals.DataStructure
{
    //P 39 TSS Main Part 2


    [Serializable]
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public class TPM_TRANSPORT_PUBLIC
    {
        UInt16 _tag;
        //flag Indicates protections of the Transport Session TPM_TRANSPORT_ATTRIBUTES
        UInt32 _transAttributes;
        UInt32 _algId;
        UInt16 _encScheme;

        public TPM_TRANSPORT_PUBLIC()
        {
            // Defaults: the transport-public tag, no attributes, algorithm id 0 and the counter
            // mode encryption scheme.
            _tag = (UInt16)TPM_STRUCTURE_TAG._TPM_STRUCTURE_TAG.TPM_TAG_TRANSPORT_PUBLIC;
            _transAttributes = 0;
            _algId = 0;
            _encScheme = (UInt16)TPM_KEY_USAGE._TPM_ENC_SCHEME.TPM_ES_SYM_CTR;
        }

        public TPM_TRANSPORT_PUBLIC(UInt16 tag, uint transAttributes, uint algId, ushort encScheme)
        {
            _tag = tag;
            _transAttributes = transAttributes;
            _algId = algId;
            _encScheme = encScheme;
        }

        /// <summary>
        /// Reads the source's private fields directly, so a null source throws a
        /// NullReferenceException.
        /// </summary>
        public TPM_TRANSPORT_PUBLIC(TPM_TRANSPORT_PUBLIC source)
        {
            _tag = source._tag;
            _transAttributes = source._transAttributes;
            _algId = source._algId;
            _encScheme = source._encScheme;
        }
        public override string  ToString()
	    {
		    return  "Tag: " + Common.StructureTagOutput(_tag) + Common.NEW_LINE +
				    "TransAttributes: " + Common.TransportAttributesOutput(_transAttributes) + Common.NEW_LINE +
				    "AlgId: " + Common.AlgorithmIdOutput(_algId) + Common.NEW_LINE +
				    "EncSchem: " + Common.EncSchemeOutput(_encScheme) + Common.NEW_LINE;
	    }

        public UInt16 Tag
        {
            get { return _tag; }
            set { _tag = value; }
        }
        public UInt32 TransAttributes
        {
            get { return _transAttributes; }
            set { _transAttributes = value; }
        }
        public UInt32 AlgId
        {
            get { return _algId; }
            set { _algId = value; }
        }
        /// <summary>
        /// The property spelled EncSchem reads and writes _encScheme, matching the label ToString
        /// prints.
        /// </summary>
        public UInt16 EncSchem
        {
            get { return _encScheme; }
            set { _encScheme = value; }
        }


    }
}
