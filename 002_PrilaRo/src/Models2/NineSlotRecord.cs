/*
 * A plain holder of string values: nine numbered slots and a separate group of named fields, each
 * behind a get/set property with no checks or conversion. The two groups share no storage, so a
 * value put into a slot never appears in a named property, and a named value never appears in a
 * slot. Times, states and ids are all kept as strings, so any parsing or formatting is left to the
 * code that reads them.
 */
using System.Web;
using System.Web.SessionState;

namespace Models2
{
	public class NineSlotRecord
	{
		/// <summary>
		/// All nine start null. They change only through their setters or the seven-argument
		/// constructor.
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
	
		/// <summary>
		/// Property order has no effect. Each property maps to the slot field with the same number.
		/// </summary>
		public string Slot7
		{
			get {return this.slot7;}
			set {this.slot7=value;}
		}
	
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
	
		/// <summary>
		/// Leaves every slot and named field null.
		/// </summary>
		public NineSlotRecord()
		{
		}
	
		/// <summary>
		/// Slot2 and slot7 have no parameter and stay null until their setters run. The arguments
		/// bind by position to slot1, slot3 through slot6, slot8 and slot9.
		/// </summary>
		public NineSlotRecord(string slot1,string slot3,string slot4,string slot5,string slot6,
			string slot8,string slot9)
		{
			this.slot1=slot1;
			this.slot3=slot3;
			this.slot4=slot4;
			this.slot5=slot5;
			this.slot6=slot6;
			this.slot8=slot8;
			this.slot9=slot9;
		}

		// The values that the pages and the data access read and write by these names.
		private string _ListId;
		public string ListId
		{
			get
			{
				return this._ListId;
			}
			set
			{
				this._ListId = value;
			}
		}

		/// <summary>
		/// Kept apart from ListId. Nothing here copies one into the other, so a caller that needs
		/// the earlier id must set it separately.
		/// </summary>
		private string _OriginalListId;
		public string OriginalListId
		{
			get
			{
				return this._OriginalListId;
			}
			set
			{
				this._OriginalListId = value;
			}
		}

		private string _Title;
		public string Title
		{
			get
			{
				return this._Title;
			}
			set
			{
				this._Title = value;
			}
		}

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

		private string _Content;
		public string Content
		{
			get
			{
				return this._Content;
			}
			set
			{
				this._Content = value;
			}
		}

		private string _Type;
		public string Type
		{
			get
			{
				return this._Type;
			}
			set
			{
				this._Type = value;
			}
		}

		private string _HelpListID;
		public string HelpListID
		{
			get
			{
				return this._HelpListID;
			}
			set
			{
				this._HelpListID = value;
			}
		}

		/// <summary>
		/// A separate field from HelpListID; the class does not keep the two in step.
		/// </summary>
		private string _HelpListIDHide;
		public string HelpListIDHide
		{
			get
			{
				return this._HelpListIDHide;
			}
			set
			{
				this._HelpListIDHide = value;
			}
		}

		private string _HelpTitle;
		public string HelpTitle
		{
			get
			{
				return this._HelpTitle;
			}
			set
			{
				this._HelpTitle = value;
			}
		}

		private string _HelpContent;
		public string HelpContent
		{
			get
			{
				return this._HelpContent;
			}
			set
			{
				this._HelpContent = value;
			}
		}

		private string _HelpToUser;
		public string HelpToUser
		{
			get
			{
				return this._HelpToUser;
			}
			set
			{
				this._HelpToUser = value;
			}
		}

		private string _HelpUserType;
		public string HelpUserType
		{
			get
			{
				return this._HelpUserType;
			}
			set
			{
				this._HelpUserType = value;
			}
		}

		/// <summary>
		/// Stored as free text; the class places no limit on which values it accepts.
		/// </summary>
		private string _ReadState;
		public string ReadState
		{
			get
			{
				return this._ReadState;
			}
			set
			{
				this._ReadState = value;
			}
		}

		private string _HelpUserCode;
		public string HelpUserCode
		{
			get
			{
				return this._HelpUserCode;
			}
			set
			{
				this._HelpUserCode = value;
			}
		}

		/// <summary>
		/// Kept as a string, so the class does no date parsing or format check.
		/// </summary>
		private string _HelpTime;
		public string HelpTime
		{
			get
			{
				return this._HelpTime;
			}
			set
			{
				this._HelpTime = value;
			}
		}
	}
}
