using System;
using System.Linq;

namespace TpmOrdinals.DataEnum
{
    /// <summary>
    /// Command and response tags for TPM 1.2 messages.
    /// </summary>
    public class TPM_TAG
    {
        /// <summary>
        /// The values are 16-bit so that a tag matches the two-byte field at the start of every
        /// command and response.
        /// </summary>
        public enum _TPM_TAG : UInt16
        {
            /// <summary>
            /// from spec p 125.
            /// No Authentication for the command
            /// Tag for value TPM_TAG_RQU_COMMAND = 0x00C1
            /// 193
            /// </summary>
            TPM_TAG_RQU_COMMAND = 0x00C1,   

            /// <summary>
            /// Commands with a single Authentication available session
            /// Tag for value TPM_TAG_RQU_AUTH1_COMMAND = 0x00C2
            /// 194
            /// </summary>
            TPM_TAG_RQU_AUTH1_COMMAND = 0x00C2, 

            /// <summary>
            /// Commands with two Authentication available sessions
            /// TPM_TAG_RQU_AUTH2_COMMAND = 0x00C3
            /// 195
            /// </summary>
            TPM_TAG_RQU_AUTH2_COMMAND = 0x00C3, 

            /// <summary>
            /// Commands with a single Authentication available sessions
            /// No Auth session
            /// TPM_TAG_RSP_COMMAND = 0x00C4
            /// 196
            /// </summary>
            TPM_TAG_RSP_COMMAND = 0x00C4, 

            /// <summary>
            /// Commands with a single Authentication available sessions
            /// One Auth session
            /// Tag for value TPM_TAG_RSP_AUTH1_COMMAND = 0x00C5
            /// 197
            /// </summary>
            TPM_TAG_RSP_AUTH1_COMMAND = 0x00C5, 

            /// <summary>
            /// Commands with a single Authentication available sessions
            /// Two Auth sessions
            /// Tag for value TPM_TAG_RSP_AUTH2_COMMAND = 0x00C6
            /// 198
            /// </summary>
            TPM_TAG_RSP_AUTH2_COMMAND = 0x00C6 
        };
    }   
}
