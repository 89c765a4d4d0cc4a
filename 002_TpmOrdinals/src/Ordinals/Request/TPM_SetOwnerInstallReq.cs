/*
 * Holds the TPM_SetOwnerInstall request, whose only field is a single Sha1-marked state byte at
 * Order 2, on top of the general request base.
 */
using TpmOrdinals.Utils;
using TpmOrdinals.DataStructure;

namespace TpmOrdinals.Ordinals.Request
{
    /// <summary>
    /// TPM_SetOwnerInstall Request structure
    /// </summary>
    public class TPM_SetOwnerInstallReq : TPM_ORD_GEN_REQ
    {
        /// <summary>
        /// New state of the TPM regarding owner install administration.
        /// </summary>
        [Order(Order = 2)]
        [Sha1()]
        private byte _state;

        /// <summary>
        /// The state defaults to 0 in both constructors, so any other value must be assigned
        /// through State.
        /// </summary>
        public TPM_SetOwnerInstallReq()
        {
            _ordinal = (uint)TPM_COMMANDS._TPM_ORD.TPM_ORD_SetOwnerInstall;
            _state = 0;
        }

        public TPM_SetOwnerInstallReq(TPM_HEADER header)
            : base(header)
        {
            _ordinal = (uint)TPM_COMMANDS._TPM_ORD.TPM_ORD_SetOwnerInstall;
            _state = 0;
        }

        /// <summary>
        /// Only the state value is appended after the base output.
        /// </summary>
        public override string ToString()
        {
            return base.ToString()
                + "state " + Common.ValueOutput(_state) + Common.NEW_LINE;
        }

        public byte State
        {
            get { return _state; }
            set { _state = value; }
        }
    }
}
