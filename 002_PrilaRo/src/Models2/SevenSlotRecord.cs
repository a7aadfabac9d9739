/*
 * A plain holder of seven string slots, each read and written through a get/set property with no
 * checks.
 */
using System.Web;
using System.Web.SessionState;

namespace Models2
{
	public class SevenSlotRecord
	{
		private string slot1;
		private string slot2;
		private string slot3;
		private string slot4;
		private string slot5;
		private string slot6;
		private string slot7;
	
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
	
		/// <summary>
		/// Leaves all seven slots null.
		/// </summary>
		public SevenSlotRecord()
		{
		}
	
		/// <summary>
		/// Slot2 has no parameter and stays null. The six arguments bind by position to slot1 and
		/// slot3 through slot7.
		/// </summary>
		public SevenSlotRecord(string slot1,string slot3,string slot4,string slot5,string slot6,
			string slot7)
		{
			this.slot1=slot1;
			this.slot3=slot3;
			this.slot4=slot4;
			this.slot5=slot5;
			this.slot6=slot6;
			this.slot7=slot7;
		}
	}
}
