using CommUI;
using System.Data.SqlClient;
namespace Models2
{
        /// <summary>
        /// Mutable holder for 14 numbered string values. Every value is stored and returned as
        /// given, with no checks for null or empty input.
        /// </summary>
        public class ContactRecord2
    {
        private string value01;
        private string value02;
        private string value03;
        private string value04;
        private string value05;
        private string value06;
        private string value07;
        private string value08;
        private string value09;
        private string value10;
        private string value11;
        private string value12;
        private string value13;
        private string value14;
        /// <summary>
        /// Leaves all 14 values null.
        /// </summary>
        public ContactRecord2()
        {
        }

        /// <summary>
        /// Covers 9 of the 14 values. value02, value07, value09, value11 and value14 stay null
        /// until set through their properties. Arguments map by position with gaps: the 2nd goes to
        /// value03, the 6th to value08 and the 9th to value13. Since all are strings, a swapped
        /// pair still compiles.
        /// </summary>
        public ContactRecord2(string value01,  string value03,  string value04,  string value05,  string value06,  string value08,  string value10,  string value12,  string value13)
        {
            this.value01 = value01;
            this.value03 = value03;
            this.value04 = value04;
            this.value05 = value05;
            this.value06 = value06;
            this.value08 = value08;
            this.value10 = value10;
            this.value12 = value12;
            this.value13 = value13;
        }

        public string Value01
        {
            get { return this.value01; }
            set { this.value01 = value; }
        }

        public string Value02
        {
            get { return this.value02; }
            set { this.value02 = value; }
        }

        public string Value03
        {
            get { return this.value03; }
            set { this.value03 = value; }
        }

        public string Value04
        {
            get { return this.value04; }
            set { this.value04 = value; }
        }

        public string Value05
        {
            get { return this.value05; }
            set { this.value05 = value; }
        }

        public string Value06
        {
            get { return this.value06; }
            set { this.value06 = value; }
        }

        public string Value07
        {
            get { return this.value07; }
            set { this.value07 = value; }
        }

        public string Value08
        {
            get { return this.value08; }
            set { this.value08 = value; }
        }

        public string Value09
        {
            get { return this.value09; }
            set { this.value09 = value; }
        }

        public string Value10
        {
            get { return this.value10; }
            set { this.value10 = value; }
        }

        public string Value11
        {
            get { return this.value11; }
            set { this.value11 = value; }
        }

        public string Value12
        {
            get { return this.value12; }
            set { this.value12 = value; }
        }

        public string Value13
        {
            get { return this.value13; }
            set { this.value13 = value; }
        }

        public string Value14
        {
            get { return this.value14; }
            set { this.value14 = value; }
        }
    }

}
