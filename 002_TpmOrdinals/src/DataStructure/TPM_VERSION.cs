using System;
using System.Runtime.InteropServices;

namespace TpmOrdinals.DataStructure
{
	/// <summary>
	/// The TPM_VERSION structure describes the family and revision of the TPM implementation.
	/// </summary>
	[StructLayout(LayoutKind.Sequential, Pack=1)]
	[Serializable]
	public class TPM_VERSION
	{
		private byte _major;
		private byte _minor;
		private byte _revMajor;
		private byte _revMinor;

		/// <summary>
		/// The default describes version 1.2 with both revision bytes zero.
		/// </summary>
		public TPM_VERSION() {
			_major =  0x01;
			_minor =  0x02;
			_revMajor = 0x00;
			_revMinor = 0x00;
		}

		public TPM_VERSION( byte major, byte minor, byte revMajor,  byte revMinor ) {
			_major = major;
			_minor = minor;
			_revMajor = revMajor;
			_revMinor = revMinor;
		}
		/// <summary>
		/// Override ToString() method to return string representation of the object.
		/// </summary>
		/// <returns>String representation of the object</returns>
		public override string ToString() {
			return "Major: " + _major.ToString() + " Minor: " + _minor.ToString() + " RevMajor: " + _revMajor.ToString() + " RevMinor: " + _revMinor.ToString() + Utils.Common.NEW_LINE;
		}
		#region Properties
		public byte Major
		{
			get { return _major; }
			set 
			{
				_major = value;
			}
		}

		public byte Minor
		{
			get { return _minor; }
			set 
			{
				_minor = value;
			}
		}

		/// <summary>
		/// MinorLsb keeps the high nibble and MinorMsb the low one, despite their names; for minor
		/// 0x12 they return 0x10 and 0x02.
		/// </summary>
		public byte MinorLsb
		{
			get { return (byte)(_minor & 0xF0); }
		}

		public byte MinorMsb
		{
			get { return (byte)(_minor & 0x0F); }
		}

		public byte RevMinor
		{
			get { return _revMinor; }
			set 
			{
				_revMinor = value;
			}
		}

		public byte RevMajor
		{
			get { return _revMajor; }
			set 
			{
				_revMajor = value;
			}
		}

		#endregion
	}
}
