using System;

namespace TpmOrdinals.Tddl
{
    /// <summary>
    /// Transport to a TPM: sends command bytes and gets the reply bytes back. Each transport
    /// overrides the calls of its driver.
    /// </summary>
    public abstract class TpmPipe : IDisposable
    {
        /// <summary>
        /// Largest command or reply in bytes.
        /// </summary>
        public const int MAX_MESSAGE_SIZE = 4096;

        /// <summary>
        /// Sends a command; receivedLen goes in as the room in received and comes back as the
        /// reply's length.
        /// </summary>
        public uint TransmitData(byte[] pTransmitBuf, uint TransmitBufLen, byte[] received, ref uint receivedLen)
        {
            return InternalTransmitData(pTransmitBuf, TransmitBufLen, received, ref receivedLen);
        }

        protected abstract uint InternalTransmitData(byte[] pTransmitBuf, uint TransmitBufLen, byte[] received, ref uint receivedLen);

        public abstract uint Open();
        public abstract uint Close();
        public abstract uint Cancel();
        public abstract uint GetCapability(uint CapArea, uint SubCap, byte[] pCapBuf, ref uint pCapBufLen);
        public abstract uint SetCapability(uint CapArea, uint SubCap, byte[] pSetCapBuf);
        public abstract uint GetStatus(uint ReqStatusType, out uint punStatus);
        public abstract uint SetPowerManagement(bool SendSaveStateCommand, ref uint pQuerySetNewTPMPowerState);
        public abstract uint PowerManagementControl(uint SetPowerManager, out uint pDriverManagesPowerStates);
        public abstract uint SetLocality(uint locality);
        public abstract void Dispose();
    }
}
