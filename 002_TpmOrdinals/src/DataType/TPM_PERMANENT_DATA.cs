using TpmOrdinals.DataType;

namespace TpmOrdinals.DataType
{
	/// <summary>
	/// The permanent data shown a component of the table are those values that 
	///
	/// persists across power cycles.
	/// </summary>
	public class TPM_PERMANENT_DATA
	{
		public TPM_PERMANENT_DATA()
		{
		}
		/// <summary>
		/// Identifies the permanent value in the structure.
		/// </summary>
		public enum _TPM_PERMANENT_DATA:uint
		{
			/// <summary>
			/// These values start at 1 and run in steps of one up to 0x19; inserting a member in
			/// the middle shifts nothing else, because every value is explicit.
			/// </summary>
			TPM_PD_REVMAJOR = 0x1,
			TPM_PD_REVMINOR = 0x2,
			TPM_PD_TPMPROOF = 0x3,
			TPM_PD_OWNERAUTH = 0x4,
			TPM_PD_OPERATORAUTH = 0x5,
			TPM_PD_MANUMAINTPUB = 0x6,
			TPM_PD_ENDORSEMENTKEY = 0x7,
			TPM_PD_SRK = 0x8,
			TPM_PD_DELEGATEKEY = 0x9,
			TPM_PD_CONTEXTKEY = 0xA,
			TPM_PD_AUDITMONOTONICCOUNTER = 0xB,
			TPM_PD_MONOTONICCOUNTER = 0xC,
			TPM_PD_PCRATTRIB = 0xD,
			TPM_PD_ORDINALAUDITSTATUS = 0xE,
			TPM_PD_AUTHDIR = 0xF,
			TPM_PD_RNGSTATE = 0x10,
			///<summary>
			/// from now on this is For revision 103
			/// </summary>
			TPM_PD_FAMILYTABLE = 0x11,
			/// <summary>
			/// This member has no PD_ in its name, unlike its neighbours; its value stays 0x12 in
			/// the sequence all the same.
			/// </summary>
			TPM_DELEGATETABLE = 0x12,
			TPM_PD_EKRESET = 0x13,
			TPM_PD_MAXNVBUFSIZE = 0x14,
			TPM_PD_LASTFAMILYID = 0x15,
			TPM_PD_NOOWNERNVWRITE = 0x16,
			TPM_PD_RESTRICTDELEGATE = 0x17,
			TPM_PD_TPMDAASEED = 0x18,
			TPM_PD_DAAPROOF = 0x19,
		}
	}
}
