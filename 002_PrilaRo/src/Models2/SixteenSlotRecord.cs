/*
 * Holds sixteen numbered string slots and six named string fields, each behind a plain get/set
 * property. The slots and the named fields use separate storage. The twelve-argument constructor
 * fills slots only, so the named values must be set one at a time through their properties.
 */
using System.Web;
using System.Web.SessionState;

namespace Models2
{
	public class SixteenSlotRecord
	{
		/// <summary>
		/// All sixteen start null. Only their setters and the constructor below assign them.
		/// </summary>
		private string slot1;
		private string slot2;
		private string slot3;
		private string slot4;
		private string slot5;
		private string slot6;
		private string slot7;
		private string slot8;
		private string slot9;
		private string slot10;
		private string slot11;
		private string slot12;
		private string slot13;
		private string slot14;
		private string slot15;
		private string slot16;
	
		public string Slot1
		{
			get {return this.slot1;}
			set {this.slot1=value;}
		}
	
		public string Slot2
		{
			get {return this.slot2;}
			set {this.slot2=value;}
		}
	
		public string Slot3
		{
			get {return this.slot3;}
			set {this.slot3=value;}
		}
	
		public string Slot4
		{
			get {return this.slot4;}
			set {this.slot4=value;}
		}
	
		public string Slot5
		{
			get {return this.slot5;}
			set {this.slot5=value;}
		}
	
		public string Slot6
		{
			get {return this.slot6;}
			set {this.slot6=value;}
		}
	
		public string Slot7
		{
			get {return this.slot7;}
			set {this.slot7=value;}
		}
	
		public string Slot8
		{
			get {return this.slot8;}
			set {this.slot8=value;}
		}
	
		public string Slot9
		{
			get {return this.slot9;}
			set {this.slot9=value;}
		}
	
		public string Slot10
		{
			get {return this.slot10;}
			set {this.slot10=value;}
		}
	
		public string Slot11
		{
			get {return this.slot11;}
			set {this.slot11=value;}
		}
	
		public string Slot12
		{
			get {return this.slot12;}
			set {this.slot12=value;}
		}
	
		public string Slot13
		{
			get {return this.slot13;}
			set {this.slot13=value;}
		}
	
		public string Slot14
		{
			get {return this.slot14;}
			set {this.slot14=value;}
		}
	
		public string Slot15
		{
			get {return this.slot15;}
			set {this.slot15=value;}
		}
	
		public string Slot16
		{
			get {return this.slot16;}
			set {this.slot16=value;}
		}
	
		/// <summary>
		/// Leaves every slot and named field null.
		/// </summary>
		public SixteenSlotRecord()
		{
		}
	
		/// <summary>
		/// Slot2, slot14, slot15 and slot16 get no parameter and stay null. The twelve arguments
		/// bind by position to slot1 and slot3 through slot13.
		/// </summary>
		public SixteenSlotRecord(string slot1,string slot3,string slot4,string slot5,string slot6,
			string slot7,string slot8,string slot9,string slot10,string slot11,string slot12,
			string slot13)
		{
			this.slot1=slot1;
			this.slot3=slot3;
			this.slot4=slot4;
			this.slot5=slot5;
			this.slot6=slot6;
			this.slot7=slot7;
			this.slot8=slot8;
			this.slot9=slot9;
			this.slot10=slot10;
			this.slot11=slot11;
			this.slot12=slot12;
			this.slot13=slot13;
		}

		// The values that the pages and the data access read and write by these names.
		private string _TransactionId;
		public string TransactionId
		{
			get
			{
				return this._TransactionId;
			}
			set
			{
				this._TransactionId = value;
			}
		}

		/// <summary>
		/// Kept as a string. The class neither parses it nor checks it against EndTime.
		/// </summary>
		private string _StartTime;
		public string StartTime
		{
			get
			{
				return this._StartTime;
			}
			set
			{
				this._StartTime = value;
			}
		}

		/// <summary>
		/// No ordering rule with StartTime is enforced; any string, including null, is stored as
		/// given.
		/// </summary>
		private string _EndTime;
		public string EndTime
		{
			get
			{
				return this._EndTime;
			}
			set
			{
				this._EndTime = value;
			}
		}

		private string _Code;
		public string Code
		{
			get
			{
				return this._Code;
			}
			set
			{
				this._Code = value;
			}
		}

		/// <summary>
		/// Held as text, so any numeric meaning is applied only by the code that reads it.
		/// </summary>
		private string _Limit;
		public string Limit
		{
			get
			{
				return this._Limit;
			}
			set
			{
				this._Limit = value;
			}
		}

		private string _Subject;
		public string Subject
		{
			get
			{
				return this._Subject;
			}
			set
			{
				this._Subject = value;
			}
		}
	}
}
