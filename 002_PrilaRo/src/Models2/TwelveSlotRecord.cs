/*
 * Holds twelve numbered string slots and a larger set of named string fields, each behind a plain
 * get/set property with no checks. Slots and named fields are stored apart, and the eight-argument
 * constructor fills only slots. The alias UserID forwards to UserId and LearnTaskUserID forwards
 * to LearnTaskUserId, so each spelling reads and writes the same backing field.
 */
using System.Web;
using System.Web.SessionState;

namespace Models2
{
	public class TwelveSlotRecord
	{
		/// <summary>
		/// All twelve start null. Only their setters and the constructor assign them.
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
	
		/// <summary>
		/// Property order has no effect. Each property maps to the slot field with the same number.
		/// </summary>
		public string Slot6
		{
			get {return this.slot6;}
			set {this.slot6=value;}
		}
	
		public string Slot5
		{
			get {return this.slot5;}
			set {this.slot5=value;}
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
	
		/// <summary>
		/// Leaves every slot and named field null.
		/// </summary>
		public TwelveSlotRecord()
		{
		}
	
		/// <summary>
		/// Slot2, slot5, slot8 and slot12 get no parameter and stay null. The eight arguments bind
		/// by position to slot1, slot3, slot4, slot6, slot7, slot9, slot10 and slot11.
		/// </summary>
		public TwelveSlotRecord(string slot1,string slot3,string slot4,string slot6,string slot7,
			string slot9,string slot10,string slot11)
		{
			this.slot1=slot1;
			this.slot3=slot3;
			this.slot4=slot4;
			this.slot6=slot6;
			this.slot7=slot7;
			this.slot9=slot9;
			this.slot10=slot10;
			this.slot11=slot11;
		}

		// The values that the pages and the data access read and write by these names.
		private string _UserId;
		/// <summary>
		/// Separate from UserCode; the class does not derive either value from the other.
		/// </summary>
		public string UserId
		{
			get
			{
				return this._UserId;
			}
			set
			{
				this._UserId = value;
			}
		}

		/// <summary>
		/// The same value as UserId: callers spell the name both ways.
		/// </summary>
		public string UserID
		{
			get
			{
				return this.UserId;
			}
			set
			{
				this.UserId = value;
			}
		}

		private string _LearnTaskUserId;
		/// <summary>
		/// Reached also through LearnTaskUserID. Writing both names keeps only the later value.
		/// </summary>
		public string LearnTaskUserId
		{
			get
			{
				return this._LearnTaskUserId;
			}
			set
			{
				this._LearnTaskUserId = value;
			}
		}

		/// <summary>
		/// The same value as LearnTaskUserId: callers spell the name both ways.
		/// </summary>
		public string LearnTaskUserID
		{
			get
			{
				return this.LearnTaskUserId;
			}
			set
			{
				this.LearnTaskUserId = value;
			}
		}

		private string _VerifyCode;
		public string VerifyCode
		{
			get
			{
				return this._VerifyCode;
			}
			set
			{
				this._VerifyCode = value;
			}
		}

		private string _UserCode;
		public string UserCode
		{
			get
			{
				return this._UserCode;
			}
			set
			{
				this._UserCode = value;
			}
		}

		private string _LearnTaskName;
		public string LearnTaskName
		{
			get
			{
				return this._LearnTaskName;
			}
			set
			{
				this._LearnTaskName = value;
			}
		}

		/// <summary>
		/// TimeCost and TimeCostEnd are independent strings. No duration is computed or checked
		/// between them.
		/// </summary>
		private string _TimeCost;
		public string TimeCost
		{
			get
			{
				return this._TimeCost;
			}
			set
			{
				this._TimeCost = value;
			}
		}

		private string _TimeCostEnd;
		public string TimeCostEnd
		{
			get
			{
				return this._TimeCostEnd;
			}
			set
			{
				this._TimeCostEnd = value;
			}
		}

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

		private string _Note;
		public string Note
		{
			get
			{
				return this._Note;
			}
			set
			{
				this._Note = value;
			}
		}

		private string _LearnTaskID;
		public string LearnTaskID
		{
			get
			{
				return this._LearnTaskID;
			}
			set
			{
				this._LearnTaskID = value;
			}
		}

		private string _LoginIP;
		public string LoginIP
		{
			get
			{
				return this._LoginIP;
			}
			set
			{
				this._LoginIP = value;
			}
		}

		/// <summary>
		/// Stored as text with no parsing, like the other time values in this class.
		/// </summary>
		private string _LoginTime;
		public string LoginTime
		{
			get
			{
				return this._LoginTime;
			}
			set
			{
				this._LoginTime = value;
			}
		}

		private string _MinUpdateTime;
		public string MinUpdateTime
		{
			get
			{
				return this._MinUpdateTime;
			}
			set
			{
				this._MinUpdateTime = value;
			}
		}

		private string _Experience;
		public string Experience
		{
			get
			{
				return this._Experience;
			}
			set
			{
				this._Experience = value;
			}
		}

		/// <summary>
		/// Not tied to LearnTaskUserId or its alias. A write to either of those leaves this field
		/// as it was.
		/// </summary>
		private string _LearnTaskUserIDHide;
		public string LearnTaskUserIDHide
		{
			get
			{
				return this._LearnTaskUserIDHide;
			}
			set
			{
				this._LearnTaskUserIDHide = value;
			}
		}
	}
}
