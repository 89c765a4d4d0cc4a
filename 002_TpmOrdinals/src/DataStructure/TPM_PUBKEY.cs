/*
 * Holds a public key as two parts, algorithm parameters and key data, and renders both for
 * display. The constructor that takes values passes each argument to its type's constructor rather
 * than keeping the given reference. The property setters, by contrast, store the reference as it
 * is.
 */
using System;
using System.Runtime.InteropServices;

using TpmOrdinals.Utils;

namespace TpmOrdinals.DataStructure
{
	[StructLayout(LayoutKind.Sequential, Pack=1)]
	[Serializable]
	public class TPM_PUBKEY
	{
		private TPM_KEY_PARMS _algorithmParms;
		private TPM_STORE_PUBKEY _pubKey;

		public TPM_PUBKEY() {
			_algorithmParms = new TPM_KEY_PARMS();
			_pubKey = new TPM_STORE_PUBKEY();
		}

		public TPM_PUBKEY( TPM_KEY_PARMS algorithmParms, TPM_STORE_PUBKEY pubKey ) {
			_algorithmParms = new TPM_KEY_PARMS( algorithmParms );
			_pubKey  = new TPM_STORE_PUBKEY( pubKey );
		}
		/// <summary>
		/// Override ToString() method to return string representation of the object.
		/// </summary>
		/// <returns>String representation of the object</returns>
		public override string ToString() {
			// Each part gets a label and is followed by a line break.
			return "ALGORITHM PARMS:" + _algorithmParms.ToString() + Common.NEW_LINE + "PUB KEY:" + _pubKey.ToString() + Common.NEW_LINE;
		}

		#region Properties
		public TPM_KEY_PARMS AlgorithmParms
		{
			get { return _algorithmParms; }
			set 
			{
				_algorithmParms = value;
			}
		}

		public TPM_STORE_PUBKEY PubKey
		{
			get { return _pubKey; }
			set 
			{
				_pubKey = value;
			}
		}
		#endregion
	}
}
