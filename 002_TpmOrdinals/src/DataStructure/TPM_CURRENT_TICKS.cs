/*
 * Holds the TPM's tick counter structure: the constructor stamps tag 0x0014, zeroes the counter
 * and rate, and creates a zeroed 20-byte nonce, and ToString prints four labeled lines.
 */
using System;
using System.Runtime.InteropServices;
using TpmOrdinals.DataEnum;
using TpmOrdinals.Utils;

namespace TpmOrdinals.DataStructure
{
    /// <summary>
    /// The TPM's tick counter, its rate and the nonce of the current tick session.
    /// </summary>
    [Serializable]
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public class TPM_CURRENT_TICKS
    {
        private UInt16 _tag;
        /// <summary>
        /// Eight bytes wide in the packed layout, against two bytes each for the tag and the rate.
        /// </summary>
        private UInt64 _currentTicks;
        private UInt16 _tickRate;
        private TPM_NONCE _tickNonce;

        public TPM_CURRENT_TICKS()
        {
            _tag = (UInt16)TPM_STRUCTURE_TAG._TPM_STRUCTURE_TAG.TPM_TAG_CURRENT_TICKS;
            _currentTicks = 0;
            _tickRate = 0;
            _tickNonce = new TPM_NONCE();
        }

        public override string ToString()
        {
            // TPM_NONCE.ToString returns bare hex, so the final NEW_LINE closes the TickNonce
            // line.
            return "Tag: " + Common.StructureTagOutput(_tag) + Common.NEW_LINE +
                "CurrentTicks: " + Common.ValueOutput(_currentTicks) + Common.NEW_LINE +
                "TickRate: " + Common.ValueOutput(_tickRate) + Common.NEW_LINE +
                "TickNonce: " + _tickNonce.ToString() + Common.NEW_LINE;
        }

        public UInt16 Tag { get { return _tag; } set { _tag = value; } }
        public UInt64 CurrentTicks { get { return _currentTicks; } set { _currentTicks = value; } }
        public UInt16 TickRate { get { return _tickRate; } set { _tickRate = value; } }
        public TPM_NONCE TickNonce { get { return _tickNonce; } set { _tickNonce = value; } }
    }
}
