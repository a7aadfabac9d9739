using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;
using FredCK.FCKeditorV2;

namespace Models2
{
    /// <summary>
    /// Mutable holder of twenty-eight numbered string fields with no validation. A field that is
    /// never assigned reads back as null.
    /// </summary>
    public class AccountRecord
    {
        private string field1;
        private string field2;
        private string field3;
        private string field4;
        private string field5;
        private string field6;
        private string field7;
        private string field8;
        private string field9;
        private string field10;
        private string field11;
        private string field12;
        private string field13;
        private string field14;
        private string field15;
        private string field16;
        private string field17;
        private string field18;
        private string field19;
        private string field20;
        private string field21;
        private string field22;
        private string field23;
        private string field24;
        private string field25;
        private string field26;
        private string field27;
        private string field28;

        /// <summary>
        /// Leaves all twenty-eight fields null.
        /// </summary>
        public AccountRecord()
        {

        }
        /// <summary>
        /// Twenty-one arguments map by number: value1 to field1, then value3 through value22 to
        /// field3 through field22. There is no value2, so field2 stays null, and field23 through
        /// field28 are not covered at all; set these through their properties. Since every
        /// parameter is a string, a shifted argument still compiles and is stored in the wrong
        /// field. For example, a value meant for field4 passed in the value3 slot fills field3
        /// instead.
        /// </summary>
        public AccountRecord(string value1, string value3, string value4, string value5, string value6, string value7, string value8, string value9, string value10, string value11, string value12, string value13, string value14, string value15, string value16, string value17, string value18, string value19, string value20, string value21, string value22)
        {
            field1 = value1;
            this.field3 = value3;
            field4 = value4;
            field5 = value5;
            field6 = value6;
            field7 = value7;
            field8 = value8;
            field9 = value9;
            field10 = value10;
            field11 = value11;
            field12 = value12;
            field13 = value13;
            field14 = value14;
            field15 = value15;
            field16 = value16;
            field17 = value17;
            field18 = value18;
            field19 = value19;
            field20 = value20;
            this.field21 = value21;
            field22 = value22;
        }

        /// <summary>
        /// Properties are not declared in numeric order: Field27 and Field23 come first, and
        /// Field24 to Field26 and Field28 come last. Each one still reads and writes only the field
        /// with its own number.
        /// </summary>
        public string Field27
        {
            get { return field27; }
            set { field27 = value; }
        }
        public string Field23
        {
            get { return field23; }
            set { field23 = value; }
        }
        public string Field1
        {
            get { return field1; }
            set { field1 = value; }
        }
        public string Field2
        {
            get { return field2; }
            set { field2 = value; }
        }
        public string Field3
        {
            get { return field3; }
            set { field3 = value; }
        }
        public string Field4
        {
            get { return field4; }
            set { field4 = value; }
        }
        public string Field5
        {
            get { return field5; }
            set { field5 = value; }
        }
        public string Field6
        {
            get { return field6; }
            set { field6 = value; }
        }
        public string Field7
        {
            get { return field7; }
            set { field7 = value; }
        }
        public string Field8
        {
            get { return field8; }
            set { field8 = value; }
        }
        public string Field9
        {
            get { return field9; }
            set { field9 = value; }
        }
        public string Field10
        {
            get { return field10; }
            set { field10 = value; }
        }
        public string Field11
        {
            get { return field11; }
            set { field11 = value; }
        }
        public string Field12
        {
            get { return field12; }
            set { field12 = value; }
        }
        public string Field13
        {
            get { return field13; }
            set { field13 = value; }
        }
        public string Field14
        {
            get { return field14; }
            set { field14 = value; }
        }
        public string Field15
        {
            get { return field15; }
            set { field15 = value; }
        }
        public string Field16
        {
            get { return field16; }
            set { field16 = value; }
        }
        public string Field17
        {
            get { return field17; }
            set { field17 = value; }
        }
        public string Field18
        {
            get { return field18; }
            set { field18 = value; }
        }
        public string Field19
        {
            get { return field19; }
            set { field19 = value; }
        }
        public string Field20
        {
            get { return field20; }
            set { field20 = value; }
        }
        public string Field21
        {
            get { return field21; }
            set { field21 = value; }
        }
        public string Field22
        {
            get { return field22; }
            set { field22 = value; }
        }
        public string Field24
        {
            get { return field24; }
            set { field24 = value; }
        }
        public string Field25
        {
            get { return field25; }
            set { field25 = value; }
        }
        public string Field26
        {
            get { return field26; }
            set { field26 = value; }
        }
        public string Field28
        {
            get { return field28; }
            set { field28 = value; }
        }
    }
}
