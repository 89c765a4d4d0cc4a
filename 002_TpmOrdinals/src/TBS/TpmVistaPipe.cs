using System;
using System.Linq;
using System.ComponentModel;
using System.Threading;
using System.Runtime.InteropServices;

using TpmOrdinals.Tddl;
using TpmOrdinals.TBS.DataStructure;
using TpmOrdinals.TBS.DataType;
using TpmOrdinals.DataStructure;

namespace TpmOrdinals.TBS
{
    /// <summary>
    /// Transport that talks to the TPM through TBS, wrapped in a process-wide single instance.
    /// </summary>
    public class TpmVistaPipe : TpmPipe 
    {
        public const uint TBS_CONTEXT_VERSION_ONE = 0x00000001;
        

        /// <summary>
        /// All-ones value marks the context as not yet created, which is what Open checks before
        /// creating one.
        /// </summary>
        private const uint NULL_CONTEXT = 0xFFFFFFFF;
        /// <summary>
        /// This is static because it holds the result of the context creation done in the private
        /// constructor, so GetInstance can read it.
        /// </summary>
        private static uint _status;

        private static TpmVistaPipe _pipe;
        private uint _phContext = NULL_CONTEXT;

        #region  vista API

        [DllImport("tbs.dll", SetLastError = true)]
        
        unsafe static extern UInt32 Tbsi_Context_Create(
        
        UInt32* pContextParams,
       
        ref UInt32 phContext);

        [DllImport("tbs.dll", SetLastError = true)]

        static extern UInt32 Tbsi_Context_Close(
            UInt32 phContext);

        [DllImport("tbs.dll", SetLastError = true)]

        static extern UInt32 Tbsip_Submit_Command(

            UInt32 phContext,

            byte locality,

            uint priority,

            byte[] pCommandBuf,

            uint commandBufLen,

            byte[] pResultBuf,

            ref uint pResultBufLen);

        [DllImport("tbs.dll", SetLastError = true)]
        
        static extern UInt32 Tbsip_Cancel_Commands(

            UInt32 hContext);


        #endregion 
        #region Constructors

        private TpmVistaPipe() : base()
        {
            // The status is kept rather than thrown here, so GetInstance can report the failure
            // after construction.
            _status = ContextCreate(ref _phContext);
        }

        public static TpmVistaPipe GetInstance()
        {
            // This check is not locked, so two threads calling at the same time could each
            // construct an instance.
            if (_pipe == null)
            {
                _pipe = new TpmVistaPipe();
                // On failure the instance is dropped, so the next call tries to create a context again.
                if (_status != (uint)TBS_ERROR._TBS_ERROR.TBS_SUCCESS)
                {
                    _pipe = null;
                    ThrowWin32Error(_status);
                }
            }

            return _pipe;
        }

        #endregion
        #region wrappers

        /// <summary>
        /// Maps a TBS result to a TSS code; any error other than the two listed ends in a thrown
        /// exception, so the final return is not reached.
        /// </summary>
        public uint TBS2TSS(uint tbsResult)
        {
            TBS_ERROR._TBS_ERROR result = (TBS_ERROR._TBS_ERROR)tbsResult;
            if (result == TBS_ERROR._TBS_ERROR.TBS_SUCCESS) return (uint)TDDL_ERROR._TDDL_ERROR.TSS_SUCCESS;
            switch (result)
            {
                case TBS_ERROR._TBS_ERROR.TBS_E_BAD_PARAMETER: return (uint)TDDL_ERROR._TDDL_ERROR.TDDL_E_BAD_PARAMETER;
                case TBS_ERROR._TBS_ERROR.TBS_E_INTERNAL_ERROR: return (uint)TDDL_ERROR._TDDL_ERROR.TSS_E_COMM_FAILURE;
                default: break;
            }
            ThrowWin32Error();
            return 0;
        }

        /// <summary>
        /// gets the Win32 error and puts additional information and the TBS specific status code into an exception
        /// </summary>
        /// <param name="statusCode">array of additional return codes resulting from the task</param>
        /// <returns>the exception to be thrown</returns>
        private static Exception GetWin32Error(params uint[] statusCode)
        {
            // The TBS status, when passed in, is added after the Win32 message because it is often
            // more specific than the last Win32 error.
            String details = "\n";
            if (statusCode.Length > 0) details += "Last status code received : " + (TBS_ERROR._TBS_ERROR)statusCode[0];

            // This relies on SetLastError being set on the imports so that the value comes from
            // the last P/Invoke call.
            int errno = Marshal.GetLastWin32Error();
            String winMessage = new Win32Exception(errno).Message;
            return new Exception("Error while accessing TDDL driver. GetLastWin32Error returned " + errno + ", Message is \"" + winMessage + "\"." + details);
        }
        /// <summary>
        /// gets the Win32 error and puts additional information and the TBS specific status code into an exception and throws it
        /// </summary>
        /// <param name="statusCode">array of additional return codes resulting from the task</param>
        private static void ThrowWin32Error(params uint[] statusCode)
        {
            throw GetWin32Error(statusCode);
        }
        /// <summary>
        /// sends a TCG command to the TPM
        /// </summary>
        /// <param name="command">the command</param>
        /// <returns>the result of the command from the TPM</returns>
        public byte[] SubmitCommand(byte[] command)
        {
            // The buffer is sized to MAX_MESSAGE_SIZE, but the length reported to TBS is 1112, so
            // TBS writes at most 1112 bytes.
            byte[] result = new byte[MAX_MESSAGE_SIZE];
            UInt32 resultBufLen = 1112;

            UInt32 tbsResult = Tbsip_Submit_Command(
            _phContext, (byte)Locality.ANY,
            (uint)Priority.NORMAL, command, (uint)command.Length,
            result, ref resultBufLen);

            // Only the Win32 error is reported here; the TBS code is not passed to the exception.
            if (tbsResult != (uint)TBS_ERROR._TBS_ERROR.TBS_SUCCESS) ThrowWin32Error();

            // strip surplus of buffer
            byte[] response = new byte[resultBufLen];
            // Copies just the byte count TBS reported, so the caller gets the exact response
            // length.
            for (UInt32 i = 0; i < resultBufLen; i++)
            {
                response[i] = result[i];
            }
            // Every submission blocks the calling thread for two seconds before returning.
            Thread.Sleep(2000);
            return response;
        }

         /// <summary>
         /// The context parameters are passed as a pointer to a single version word, which is
         /// version one.
         /// </summary>
         unsafe private uint ContextCreate(ref uint phContext)
        {
            // This structure is filled in but not passed to the call; only contextparms is sent.
            TBS_CONTEXT_PARAMS pContextParams = new TBS_CONTEXT_PARAMS();
            pContextParams.Version = TBS_CONTEXT_VERSION_ONE;
            UInt32 contextparms = TBS_CONTEXT_VERSION_ONE;
            return Tbsi_Context_Create(&contextparms, ref phContext);
            
        }

        /// <summary>
        /// closes a context
        /// </summary>
        public uint ContextClose()
        {
            return Tbsi_Context_Close(_phContext);
        }
        #endregion
        public static uint Status
        {
            get { return _status; }
        }
        #region abstract methods

        public override uint Open()
        {
            // A context is created only when none exists, so repeated Open calls keep the current
            // handle.
            if (this._phContext == NULL_CONTEXT)
            {
                return ContextCreate(ref this._phContext);
            }
            return (uint)TDDL_ERROR._TDDL_ERROR.TSS_SUCCESS;
        }

        /// <summary>
        /// Once the context is closed the handle is marked as not created, so a later Open creates
        /// a new one.
        /// </summary>
        public override uint Close()
        {
            uint result = ContextClose();
            if (result == (uint)TBS_ERROR._TBS_ERROR.TBS_SUCCESS) _phContext = NULL_CONTEXT;
            return result;
        }

        public override uint Cancel()
        {
            return Tbsip_Cancel_Commands(_phContext);
        }

        public override uint GetCapability(uint CapArea, uint SubCap, byte[] pCapBuf, ref uint pCapBufLen)
        {
            throw new Exception("The method or operation is not implemented.");
        }

        public override uint SetCapability(uint CapArea, uint SubCap, byte[] pSetCapBuf)
        {
            throw new Exception("The method or operation is not implemented.");
        }

        public override uint GetStatus(uint ReqStatusType, out uint punStatus)
        {
            throw new Exception("The method or operation is not implemented.");
        }

        protected override uint InternalTransmitData(byte[] pTransmitBuf, uint TransmitBufLen, byte[] received,ref uint receivedLen)
        {
            // receivedLen is passed in as the buffer capacity and comes back as the response
            // length that TBS wrote.
            uint res = Tbsip_Submit_Command(_phContext, (byte)Locality.ANY, (uint)Priority.NORMAL, pTransmitBuf, TransmitBufLen,received,ref receivedLen);
            Thread.Sleep(200);
            // The raw TBS result goes through TBS2TSS, so most failures end in an exception
            // instead of a returned code.
            return TBS2TSS(res);
        }

        public override uint SetPowerManagement(bool SendSaveStateCommand, ref uint pQuerySetNewTPMPowerState)
        {
            throw new Exception("The method or operation is not implemented.");
        }

        public override uint PowerManagementControl(uint SetPowerManager, out uint pDriverManagesPowerStates)
        {
            throw new Exception("The method or operation is not implemented.");
        }

        public override uint SetLocality(uint locality)
        {
            throw new Exception("The method or operation is not implemented.");
        }

        /// <summary>
        /// Dispose only closes the context; the static instance stays assigned, and Open opens it again.
        /// </summary>
        public override void Dispose()
        {
            this.Close();
        }
        #endregion
    }
}
