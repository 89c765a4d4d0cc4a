/*
 * Defines the command and response object tree shared by the ordinals. TPM_ORD owns a header
 * holding a tag and a size; the request branch adds the ordinal and the response branch adds the
 * return code. The AUTH1 and AUTH2 subclasses append one or two trailers and stamp the matching
 * tag. Each subclass constructor runs after its base constructor, so its tag assignment replaces
 * the one the base set. Order attributes rank every field, and the trailers sit at 100 and 101 so
 * they rank after a concrete command's data fields.
 */
using System;
using System.Runtime.InteropServices;
using TpmOrdinals.DataEnum;
using TpmOrdinals.Utils;

namespace TpmOrdinals
{
    #region Ordinals

    #region NormalOrdinals
    [Serializable]
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public abstract class TPM_ORD
    {
        [Order(Order = 0)]
        protected TPM_HEADER _header;

        public TPM_ORD()
        {
            _header = new TPM_HEADER();
        }

        /// <summary>
        /// this() first makes a new header, and only Size and Tag are copied from the argument, so
        /// later changes to the caller's header object do not reach this one.
        /// </summary>
        public TPM_ORD(TPM_HEADER header): this()
        {
            _header.Size = header.Size;
            _header.Tag = header.Tag;
        }

        public override string ToString()
        {
            return _header.ToString();
        }

        public UInt32 Size { get { return _header.Size; } set { _header.Size = value; } }
        public UInt16 Tag { get { return _header.Tag; } set { _header.Tag = value; } }
    }
    #endregion

    #region TagRqu
    /// <summary>
    /// Whenever an command does not have auth fields and therefore only requires
    /// generic TPM header fields in the command.
    /// </summary>
    [Serializable]
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public class TPM_ORD_GEN_REQ : TPM_ORD
    {
        /// <summary>
        /// Both constructors leave this at zero, so callers or derived classes have to assign the
        /// actual ordinal.
        /// </summary>
        [Order(Order = 1)]
        [Sha1]
        protected UInt32 _ordinal; //"ords.h"
                
        public TPM_ORD_GEN_REQ(): base()
        {
            _ordinal = 0x00000000;
        }

        public TPM_ORD_GEN_REQ(TPM_HEADER header)
            : base(header)
        {
            _ordinal = 0x00000000;
        }

        public override string ToString()
        {
            return _header.ToString() +
                "Ordinal Command: " + Common.OrdinalCmdOutput(_ordinal) + Common.NEW_LINE;
        }

        public UInt32 Ordinal { get { return _ordinal; } set { _ordinal = value; } }
    }

    [Serializable]
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public class TPM_ORD_REQ_AUTH1 : TPM_ORD_GEN_REQ
    {
        [Order(Order = 100)]
        protected TPM_TRAILER_REQ_AUTH1 _trailer1;
                
        public TPM_ORD_REQ_AUTH1(): base()
        {
            _header.Tag = (UInt16)TPM_TAG._TPM_TAG.TPM_TAG_RQU_AUTH1_COMMAND;
            _trailer1 = new TPM_TRAILER_REQ_AUTH1();
        }

        /// <summary>
        /// With no explicit base call, this runs the parameterless TPM_ORD_GEN_REQ constructor
        /// first, which creates the header and zeroes the ordinal before it is overwritten here.
        /// </summary>
        public TPM_ORD_REQ_AUTH1(UInt32 ordinal)
        {
            _header.Tag = (UInt16)TPM_TAG._TPM_TAG.TPM_TAG_RQU_AUTH1_COMMAND;
            _trailer1 = new TPM_TRAILER_REQ_AUTH1();
            _ordinal = ordinal;
        }

        /// <summary>
        /// The tag copied from the given header is replaced with the AUTH1 tag, so only the
        /// header's Size survives.
        /// </summary>
        public TPM_ORD_REQ_AUTH1(TPM_HEADER header): base(header)
        {
            _header.Tag = (UInt16)TPM_TAG._TPM_TAG.TPM_TAG_RQU_AUTH1_COMMAND;
            _trailer1 = new TPM_TRAILER_REQ_AUTH1();

        }

        public TPM_TRAILER_REQ_AUTH1 Trailer1 { get { return _trailer1; } set { _trailer1 = value; } }
    }

    [Serializable]
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public abstract class TPM_ORD_REQ_AUTH2 : TPM_ORD_REQ_AUTH1
    {
        [Order(Order = 101)]
        protected TPM_TRAILER_REQ_AUTH2 _trailer2;
          
        /// <summary>
        /// TPM_ORD_REQ_AUTH1's constructor has already set the AUTH1 tag and a trailer1; both are
        /// replaced here, which leaves the AUTH2 tag in the header.
        /// </summary>
        public TPM_ORD_REQ_AUTH2(): base()
        {
            _header.Tag = (UInt16)TPM_TAG._TPM_TAG.TPM_TAG_RQU_AUTH2_COMMAND;
            _trailer1 = new TPM_TRAILER_REQ_AUTH1();
            _trailer2 = new TPM_TRAILER_REQ_AUTH2();
        }


        public TPM_ORD_REQ_AUTH2(TPM_HEADER header): base(header)
        {
            _header.Tag = (UInt16)TPM_TAG._TPM_TAG.TPM_TAG_RQU_AUTH2_COMMAND;
            _trailer1 = new TPM_TRAILER_REQ_AUTH1();
            _trailer2 = new TPM_TRAILER_REQ_AUTH2();

        }
        
        public TPM_TRAILER_REQ_AUTH2 Trailer2 { get { return _trailer2; } set { _trailer2 = value; } }
    }
    #endregion

    #region Header
    /// <summary>
    /// This structure will act as the header for all of the structures with
    /// regards to the cmd and resp structures.
    /// </summary>
    [Serializable]
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public class TPM_HEADER
    {
        private UInt16 _tag; //"tpm.h"

        private UInt32 _paramSize; //"tpm.h"

        /// <summary>
        /// Both constructors accept any values; the parameterless one leaves the tag and size at
        /// zero until TPM_ORD copies them or a subclass stamps them.
        /// </summary>
        public TPM_HEADER()
        {
            _tag = 0x0000;
            _paramSize = 0x00000000;
        }

        public TPM_HEADER(UInt16 tag, UInt32 paramSize)
        {
            _tag = tag;
            _paramSize = paramSize;
        }

        public override string ToString()
        {
            return "Tag: " + Common.TpmTagOutput(_tag) + Common.NEW_LINE +
                                "Size: " + Common.ValueOutput(_paramSize) + Common.NEW_LINE;
        }

        public UInt16 Tag { get { return _tag; } set { _tag = value; } }
        public UInt32 Size { get { return _paramSize; } set { _paramSize = value; } }
    }
    #endregion

    #region Response
    /// <summary>
    /// TPM command respond
    /// Reference: tpmspec
    /// </summary>
    [Serializable]
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public class TPM_ORD_GEN_RESP : TPM_ORD
    {
        /// <summary>
        /// This structure returns only the Return Code
        /// </summary>        
        [Sha1]
        [Order(Order = 1)]
        protected UInt32 _returnCode; //"tpm.c"

        /// <summary>
        /// An order of 1.5 ranks the ordinal between the return code at 1 and subclass fields
        /// starting at 2. No constructor in this class assigns it, so it stays zero unless it is
        /// set through Ordinal, through the TPM_ORD_RESP_AUTH1 ordinal constructor or by a subclass
        /// such as TPM_ChangeAuthResp.
        /// </summary>
        [Bypass]
        [Order(Order = 1.5)]
        [Sha1]
        protected UInt32 _ordinal;

        public TPM_ORD_GEN_RESP(): base()
        {
            // Both constructors set the same default return code, and callers overwrite it through
            // ReturnCode.
            _returnCode = 0x00000400;
        }

        public TPM_ORD_GEN_RESP(TPM_HEADER header): base(header)
        {
            _returnCode = 0x00000400;
        }

        public override string ToString()
        {
            return _header.ToString() +
                "Return Code: " + Common.ReturnCodeOutput(_returnCode) + Common.NEW_LINE;
        }

        public UInt32 ReturnCode { get { return _returnCode; } set { _returnCode = value; } }
        public UInt32 Ordinal { get { return _ordinal; } set { _ordinal = value; } }
    }

    [Serializable]
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public class TPM_ORD_RESP_AUTH1 : TPM_ORD_GEN_RESP
    {
        [Order(Order = 100)]
        protected TPM_TRAILER_RESP_AUTH1 _trailer1;

        public TPM_ORD_RESP_AUTH1(): base()
        {
            _header.Tag = (UInt16)TPM_TAG._TPM_TAG.TPM_TAG_RSP_AUTH1_COMMAND;
            _trailer1 = new TPM_TRAILER_RESP_AUTH1();
        }

        /// <summary>
        /// As on the request side, this implicitly runs the parameterless base constructor, which
        /// creates a fresh header and sets the default return code, and then stores the given
        /// ordinal.
        /// </summary>
        public TPM_ORD_RESP_AUTH1(UInt32 ordinal)
        {
            _header.Tag = (UInt16)TPM_TAG._TPM_TAG.TPM_TAG_RSP_AUTH1_COMMAND;
            _trailer1 = new TPM_TRAILER_RESP_AUTH1();
            _ordinal = ordinal;
        }

        public TPM_ORD_RESP_AUTH1(TPM_HEADER header): base(header)
        {
            _header.Tag = (UInt16)TPM_TAG._TPM_TAG.TPM_TAG_RSP_AUTH1_COMMAND;
            _trailer1 = new TPM_TRAILER_RESP_AUTH1();
        }

        public TPM_TRAILER_RESP_AUTH1 Trailer1 { get { return _trailer1; } set { _trailer1 = value; } }
        
    }

    [Serializable]
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public abstract class TPM_ORD_RESP_AUTH2 : TPM_ORD_RESP_AUTH1
    {
        /// <summary>
        /// This is the second address for the second auth trailer to follow
        /// the data
        /// </summary>
        [Order(Order = 101)]
        protected TPM_TRAILER_RESP_AUTH2 _trailer2;

        /// <summary>
        /// Runs after TPM_ORD_RESP_AUTH1's constructor, so the AUTH1 tag and the trailer it created
        /// are replaced by the AUTH2 tag and new trailers.
        /// </summary>
        public TPM_ORD_RESP_AUTH2(): base()
        {
            _header.Tag = (UInt16)TPM_TAG._TPM_TAG.TPM_TAG_RSP_AUTH2_COMMAND;
            _trailer1 = new TPM_TRAILER_RESP_AUTH1();
            _trailer2 = new TPM_TRAILER_RESP_AUTH2();
        }


        /// <summary>
        /// As on the request side, any tag in the passed header is discarded and only its Size is
        /// kept.
        /// </summary>
        public TPM_ORD_RESP_AUTH2(TPM_HEADER header): base(header)
        {
            _header.Tag = (UInt16)TPM_TAG._TPM_TAG.TPM_TAG_RSP_AUTH2_COMMAND;
            _trailer1 = new TPM_TRAILER_RESP_AUTH1();
            _trailer2 = new TPM_TRAILER_RESP_AUTH2();

        }
        public TPM_TRAILER_RESP_AUTH2 Trailer2 { get { return _trailer2; } set { _trailer2 = value; } }
    }
    #endregion
    #endregion

}
