/*
 * Holds one record as seven numbered string values, each read and written through a property with
 * no check or conversion, so an unset value is null.
 */
using CommUI;
using System.Data.SqlClient;
namespace Models2
{
        public class NameRecord
    {
        private string value01;
        private string value02;
        private string value03;
        private string value04;
        private string value05;
        private string value06;
        private string value07;
        public NameRecord()
        {
        }

        /// <summary>
        /// Takes six values in field order with no parameter for value02, so the second argument
        /// lands in value03 and Value02 stays null until set through its property.
        /// </summary>
        public NameRecord(string value01,  string value03,  string value04,  string value05,  string value06,  string value07)
        {
            this.value01 = value01;
            this.value03 = value03;
            this.value04 = value04;
            this.value05 = value05;
            this.value06 = value06;
            this.value07 = value07;
        }

        /// <summary>
        /// Every property here reads and writes only its own field, storing null or empty strings
        /// as given.
        /// </summary>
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
    }

}
