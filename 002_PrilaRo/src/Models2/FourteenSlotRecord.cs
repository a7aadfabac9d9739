/*
 * A plain holder of string values: fourteen numbered slots and a separate set of named fields,
 * each read and written through a get/set property with no checks. The slots and the named fields
 * use separate storage. Filling one group, by the constructor or by setters, leaves the other
 * group untouched. Slot2WithoutPrefix is the only computed member; it trims slot2 by the length of
 * slot5. Three alias properties forward to other named properties, so each pair of names shares
 * one backing field.
 */
using System.Web;
using System.Web.SessionState;

namespace Models2
{
	public class FourteenSlotRecord
	{
		/// <summary>
		/// Every slot starts null. Only the slot setters and the twelve-argument constructor assign
		/// these fields.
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
	
		/// <summary>
		/// Removes a leading part of slot2 whose length is the length of slot5. This is used only
		/// when slot2 is longer than two characters and slot5 is set and no longer than slot2.
		/// </summary>
		public string Slot2WithoutPrefix
		{
			get
			{
				// Two characters or fewer, or a slot5 unset or longer than slot2, return slot2
				// unchanged. A null slot2 throws here.
				if(this.slot2.Length > 2 && this.slot5 != null && this.slot5.Length <= this.slot2.Length)
				{
					// Drops the first slot5.Length characters without comparing them with slot5.
					// With slot2 "AB1234", slot5 "AB" gives "1234", and slot5 "XY" also gives
					// "1234". A slot5 as long as slot2 gives an empty string.
					return this.slot2.Substring(this.slot5.Length,(this.slot2.Length - this.slot5.Length));
				}
				else
				{
					return this.slot2;
				}
			}
		}
	
		/// <summary>
		/// Leaves every slot and named field null, so each value has to be set through its
		/// property.
		/// </summary>
		public FourteenSlotRecord()
		{
		}
	
		/// <summary>
		/// Slot3 and slot6 have no parameter and stay null. The twelve arguments bind by position
		/// to slot1, slot2, slot4, slot5 and slot7 through slot14, so callers must pass them in
		/// that order.
		/// </summary>
		public FourteenSlotRecord(string slot1,string slot2,string slot4,string slot5,string slot7,
			string slot8,string slot9,string slot10,string slot11,string slot12,string slot13,
			string slot14)
		{
			this.slot1=slot1;
			this.slot2=slot2;
			this.slot4=slot4;
			this.slot5=slot5;
			this.slot7=slot7;
			this.slot8=slot8;
			this.slot9=slot9;
			this.slot10=slot10;
			this.slot11=slot11;
			this.slot12=slot12;
			this.slot13=slot13;
			this.slot14=slot14;
		}

		// The values that the pages and the data access read and write by these names.
		private string _OriginalUnitCode;
		/// <summary>
		/// Shares its backing field with OriginalCode, so a write through either name is read back
		/// through both.
		/// </summary>
		public string OriginalUnitCode
		{
			get
			{
				return this._OriginalUnitCode;
			}
			set
			{
				this._OriginalUnitCode = value;
			}
		}

		/// <summary>
		/// Also reached through ParentCode, so the last write through either name wins.
		/// </summary>
		private string _UpUnitCode;
		public string UpUnitCode
		{
			get
			{
				return this._UpUnitCode;
			}
			set
			{
				this._UpUnitCode = value;
			}
		}

		private string _UnitCode;
		public string UnitCode
		{
			get
			{
				return this._UnitCode;
			}
			set
			{
				this._UnitCode = value;
			}
		}

		private string _SortParentCode;
		public string SortParentCode
		{
			get
			{
				return this._SortParentCode;
			}
			set
			{
				this._SortParentCode = value;
			}
		}

		private string _LocalUnitCode;
		public string LocalUnitCode
		{
			get
			{
				return this._LocalUnitCode;
			}
			set
			{
				this._LocalUnitCode = value;
			}
		}

		private string _UnitName;
		public string UnitName
		{
			get
			{
				return this._UnitName;
			}
			set
			{
				this._UnitName = value;
			}
		}

		private string _LinkMan;
		public string LinkMan
		{
			get
			{
				return this._LinkMan;
			}
			set
			{
				this._LinkMan = value;
			}
		}

		private string _Addr;
		public string Addr
		{
			get
			{
				return this._Addr;
			}
			set
			{
				this._Addr = value;
			}
		}

		private string _Tel;
		public string Tel
		{
			get
			{
				return this._Tel;
			}
			set
			{
				this._Tel = value;
			}
		}

		private string _SortNum;
		public string SortNum
		{
			get
			{
				return this._SortNum;
			}
			set
			{
				this._SortNum = value;
			}
		}

		private string _UnitID;
		public string UnitID
		{
			get
			{
				return this._UnitID;
			}
			set
			{
				this._UnitID = value;
			}
		}

		/// <summary>
		/// Shares its backing field with StateId. Assigning both names keeps only the later value.
		/// </summary>
		private string _StateID;
		public string StateID
		{
			get
			{
				return this._StateID;
			}
			set
			{
				this._StateID = value;
			}
		}

		/// <summary>
		/// The same value as StateID: callers spell the name both ways.
		/// </summary>
		public string StateId
		{
			get
			{
				return this.StateID;
			}
			set
			{
				this.StateID = value;
			}
		}

		/// <summary>
		/// The same value as UpUnitCode (the upper unit's code): the page writes that name, the data access reads this one.
		/// </summary>
		public string ParentCode
		{
			get
			{
				return this.UpUnitCode;
			}
			set
			{
				this.UpUnitCode = value;
			}
		}

		/// <summary>
		/// The same value as OriginalUnitCode (the code the unit had): the page writes that name, the data access reads this one.
		/// </summary>
		public string OriginalCode
		{
			get
			{
				return this.OriginalUnitCode;
			}
			set
			{
				this.OriginalUnitCode = value;
			}
		}

		/// <summary>
		/// Stored apart from StateID and StateId; setting State changes neither of them.
		/// </summary>
		private string _State;
		public string State
		{
			get
			{
				return this._State;
			}
			set
			{
				this._State = value;
			}
		}
	}
}
