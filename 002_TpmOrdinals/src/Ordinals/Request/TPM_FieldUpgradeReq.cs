using System;
using TpmOrdinals.DataType;
using TpmOrdinals.Utils;

namespace TpmOrdinals.Ordinals.Request
{
	/// <summary>
	/// Executes field upgrade functionality within the TPM.
	///
	/// The TPM_FieldUpgrade will both cause the field upgradable parts of the TPM to be updated according to the
	/// contents of the the inData parameter. It is assumed that the inData parameter has been validated before this
	///command is executed.
	///
	/// The inAuthdata is an HMAC signature which is calculated using the canonical concatenation of the totalLength,
	/// lastSegment, offset, dataLength, and inData parameters as input. If they do not match, then the
	///command will fail and no upgrade will occur.
	/// </summary>
	public class TPM_FieldUpgradeReq : TPM_ORD_REQ_AUTH1
	{
		/// <summary>
		/// Order starts at 2, so the base request's fields come first; every field marked Sha1
		/// feeds the digest that the auth trailer is checked against.
		/// </summary>
		[Sha1]
		[Order(Order = 2)]
		private UInt32 _totalLength = 0;

		[Order(Order = 3)]
		[Sha1]
		private byte _lastSegment = 0;

		[Sha1]
		[Order(Order = 4)]
		private UInt32 _Offset = 0;

		[Order(Order = 5)]
		[Sha1]
		private UInt32 _dataLength = 0;

		/// <summary>
		/// The byte count comes from _dataLength, so DataLength has to match Data.Length or the
		/// message goes out misframed.
		/// </summary>
		[Size(VariableSize = "_dataLength")]
		[Order(Order = 6)]
		[Sha1]
		private byte[] _Data = null;

		/// <summary>
		/// Default constructor
		/// </summary>
		public TPM_FieldUpgradeReq()
		{
			// Set after the base constructor runs, so this value replaces whatever ordinal the
			// base class assigned.
			_ordinal = 170;
		}
		/// <summary>
		/// Constructor
		/// </summary>
		/// <param name="header"></param>
		public TPM_FieldUpgradeReq(TPM_HEADER header) : base(header)
		{
			_ordinal = 170;
		}

		#region Overriden Methods
		/// <summary>
		/// ToString method
		/// </summary>
		/// <returns></returns>
		public override String ToString()
		{
			// The "Total Length" label has no trailing space, so the value is printed right after
			// the text.
			return base.ToString() + "Total Length" + Common.ValueOutput( _totalLength) + Common.NEW_LINE +
				"Last Segment "+ Common.ValueOutput( _lastSegment) + Common.NEW_LINE +
				"Offset "+ Common.ValueOutput( _Offset)+ Common.NEW_LINE +
				"Data Length "+ Common.ValueOutput( _dataLength)+ Common.NEW_LINE +
				"Data " + HexEncoding.ToString( _Data)  + Common.NEW_LINE
				+ "Trailer1 " + this._trailer1 + Common.NEW_LINE;
		}
		#endregion

		#region Properties
		/// <summary>
		/// Property :totalLength
		/// </summary>
		public UInt32 TotalLength
		{
			get{return _totalLength;}
			// Nothing here checks TotalLength against Offset plus DataLength; the caller has to
			// keep the segment values consistent.
			set{_totalLength = value;}
		}
		/// <summary>
		/// Property :lastSegment
		/// </summary>
		public byte LastSegment
		{
			get{return _lastSegment;}
			set{_lastSegment = value;}
		}
		/// <summary>
		/// Property :Offset
		/// </summary>
		public UInt32 Offset
		{
			get{return _Offset;}
			set{_Offset = value;}
		}

		/// <summary>
		/// Property : dataLength
		/// </summary>
		public UInt32 DataLength
		{
			get{return _dataLength;}
			set{_dataLength = value;}
		}
		/// <summary>
		/// Property : Data
		/// </summary>
		public byte[] Data
		{
			get{return _Data;}
			// The setter leaves DataLength alone; set both of them together.
			set{_Data = value;}
		}
		#endregion
	}
}
