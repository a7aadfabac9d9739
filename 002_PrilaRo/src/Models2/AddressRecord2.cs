using CommUI;
using System.Data.SqlClient;
namespace Models2
{
        /// <summary>
        /// Mutable holder for 10 numbered string values, stored and returned as given without
        /// checks.
        /// </summary>
        public class AddressRecord2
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
        /// <summary>
        /// Leaves all 10 values null.
        /// </summary>
        public AddressRecord2()
        {
        }

        /// <summary>
        /// Covers 8 of the 10 values. value02 and value07 stay null until set through their
        /// properties. The 2nd argument goes to value03 and the 6th to value08, so after the first
        /// argument, position and value number differ.
        /// </summary>
        public AddressRecord2(string value01,  string value03,  string value04,  string value05,  string value06,  string value08,  string value09,  string value10)
        {
            this.value01 = value01;
            this.value03 = value03;
            this.value04 = value04;
            this.value05 = value05;
            this.value06 = value06;
            this.value08 = value08;
            this.value09 = value09;
            this.value10 = value10;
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
    }

}
