/*
 * Builds the set operator auth request, which carries one authorization value after the fields of
 * the general request base class.
 */
using TpmOrdinals.DataStructure;
using TpmOrdinals.Utils;

namespace TpmOrdinals.Ordinals.Request
{
	/// <summary>
	/// Description of TPM_SetOperatorAuth.
	/// </summary>
	public class TPM_SetOperatorAuthReq : TPM_ORD_GEN_REQ
	{
		[Order( Order = 2 )]
		[Sha1()]
		private TPM_AUTHDATA _operatorAuth;
		
		/// <summary>
		/// Both constructors set the ordinal and a new authorization value; the header constructor
		/// also passes the header on to the base class.
		/// </summary>
		public TPM_SetOperatorAuthReq() {
			_ordinal = (uint)TPM_COMMANDS._TPM_ORD.TPM_ORD_SetOperatorAuth;
			_operatorAuth = new TPM_AUTHDATA();
		}
		
		public TPM_SetOperatorAuthReq( TPM_HEADER header ) : base( header ) {
			_ordinal = (uint)TPM_COMMANDS._TPM_ORD.TPM_ORD_SetOperatorAuth;
			_operatorAuth = new TPM_AUTHDATA();
		}

		public override string ToString() {
			return base.ToString() + "Operator Auth " + _operatorAuth.ToString() + Common.NEW_LINE;
		}
		#region Properties
		public TPM_AUTHDATA OperatorAuth
		{
			get { return _operatorAuth; }
			set { _operatorAuth = value; }
		}
		#endregion
	}
}
