using System.Web;
using System.Web.SessionState;

namespace Models2
{
	/// <summary>
	/// Twelve text values with plain get/set access; declaring Slot6 before Slot5 changes nothing
	/// for callers.
	/// </summary>
	public class TwelveSlotRecord
	{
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
	
		public TwelveSlotRecord()
		{
		}
	
		/// <summary>
		/// Eight arguments fill slots 1, 3, 4, 6, 7, 9, 10 and 11 in that order; slot2, slot5,
		/// slot8 and slot12 stay null until set through their properties.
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
	}
}
