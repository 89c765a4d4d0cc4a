using System;


namespace TpmOrdinals.DataEnum
{
    /// <summary>
    /// Operation codes for delegation family table management.
    /// </summary>
    public class TPM_FAMILY_OPERATION
    {
        /// <summary>
        /// The values are 32-bit, matching the field they are sent in.
        /// </summary>
        public enum _TPM_FAMILY_OPERATION : UInt32
        {
            /// <summary>
            ///  Create a new family None
            /// </summary>
            TPM_FAMILY_CREATE = 0x00000001,

            /// <summary>
            /// Enables an existing family one or more rows
            /// </summary>
            TPM_FAMILY_ENABLE = 0x00000002,

            /// <summary>
            /// Administrative enable or disable of a famly
            /// </summary>
            TPM_FAMILY_ADMIN = 0x00000003,

            /// <summary>
            /// Invalidates an entire table row for a family and all delegations
            /// </summary>
            TPM_FAMILY_INVALIDATE = 0x00000004        
	    
        };

    }
}
