/*
 * Holds one record as plain strings: thirty-eight numbered values and a RandomString, on top of
 * whatever it inherits from Models3.UserInfo. Every property declared here reads and writes its
 * own field with no check or conversion, so an unset value is null. Objects are built empty and
 * filled by setters, or through a constructor that fills only part of the numbered values; the
 * rest must be set afterwards through their properties.
 */
using CommUI;
using System.Data.SqlClient;
namespace Models2
{
        /// <summary>
        /// Deriving from Models3.UserInfo lets an instance be passed wherever that type is
        /// expected, carrying these values along with the inherited members.
        /// </summary>
        public class ConfigurationRecord : Models3.UserInfo
    {
        /// <summary>
        /// Backing fields for Value01 to Value38; none has an initializer, so each is null until
        /// assigned.
        /// </summary>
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
        private string value15;
        private string value16;
        private string value17;
        private string value18;
        private string value19;
        private string value20;
        private string value21;
        private string value22;
        private string value23;
        private string value24;
        private string value25;
        private string value26;
        private string value27;
        private string value28;
        private string value29;
        private string value30;
        private string value31;
        private string value32;
        private string value33;
        private string value34;
        private string value35;
        private string value36;
        private string value37;
        private string value38;
        /// <summary>
        /// Nothing in this class generates or derives this value; it holds only what a caller sets
        /// through RandomString.
        /// </summary>
        private string randomString;
        /// <summary>
        /// Leaves every field declared here null; the base class's parameterless constructor, which
        /// C# calls implicitly, initializes the inherited part.
        /// </summary>
        public ConfigurationRecord()
        {
        }

        /// <summary>
        /// Takes twenty-two values in field order, with no parameter for value02, value13 or
        /// value25 to value38. Arguments are positional, so the second argument lands in value03,
        /// the eleventh in value12 and the twelfth in value14. Callers that need the skipped values
        /// must set them through their properties after construction.
        /// </summary>
        public ConfigurationRecord(string value01,  string value03,  string value04,  string value05,  string value06,  string value07,  string value08,  string value09,  string value10,  string value11,  string value12,  string value14,  string value15,  string value16,  string value17,  string value18,  string value19,  string value20,  string value21,  string value22,  string value23,  string value24)
        {
            this.value01 = value01;
            this.value03 = value03;
            this.value04 = value04;
            this.value05 = value05;
            this.value06 = value06;
            this.value07 = value07;
            this.value08 = value08;
            this.value09 = value09;
            this.value10 = value10;
            this.value11 = value11;
            this.value12 = value12;
            this.value14 = value14;
            this.value15 = value15;
            this.value16 = value16;
            this.value17 = value17;
            this.value18 = value18;
            this.value19 = value19;
            this.value20 = value20;
            this.value21 = value21;
            this.value22 = value22;
            this.value23 = value23;
            this.value24 = value24;
        }

        /// <summary>
        /// A plain read-write property; an assigned null or empty string is kept as given.
        /// </summary>
        public string RandomString
        {
            get { return this.randomString; }
            set { this.randomString = value; }
        }

        /// <summary>
        /// These properties are declared out of numeric order, which has no effect on behavior;
        /// each still maps to the field with the same number.
        /// </summary>
        public string Value38
        {
            get { return this.value38; }
            set { this.value38 = value; }
        }

        public string Value33
        {
            get { return this.value33; }
            set { this.value33 = value; }
        }

        /// <summary>
        /// Value13 has no constructor parameter, so within this class this setter is the only way
        /// to give it a value.
        /// </summary>
        public string Value13
        {
            get { return this.value13; }
            set { this.value13 = value; }
        }

        public string Value32
        {
            get { return this.value32; }
            set { this.value32 = value; }
        }

        public string Value31
        {
            get { return this.value31; }
            set { this.value31 = value; }
        }

        public string Value01
        {
            get { return this.value01; }
            set { this.value01 = value; }
        }

        /// <summary>
        /// Value02 likewise has no constructor parameter and stays null until set here.
        /// </summary>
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

        /// <summary>
        /// Value14 is the twelfth constructor argument, directly after value12.
        /// </summary>
        public string Value14
        {
            get { return this.value14; }
            set { this.value14 = value; }
        }

        public string Value15
        {
            get { return this.value15; }
            set { this.value15 = value; }
        }

        public string Value16
        {
            get { return this.value16; }
            set { this.value16 = value; }
        }

        public string Value17
        {
            get { return this.value17; }
            set { this.value17 = value; }
        }

        public string Value18
        {
            get { return this.value18; }
            set { this.value18 = value; }
        }

        public string Value19
        {
            get { return this.value19; }
            set { this.value19 = value; }
        }

        public string Value20
        {
            get { return this.value20; }
            set { this.value20 = value; }
        }

        public string Value21
        {
            get { return this.value21; }
            set { this.value21 = value; }
        }

        public string Value22
        {
            get { return this.value22; }
            set { this.value22 = value; }
        }

        public string Value23
        {
            get { return this.value23; }
            set { this.value23 = value; }
        }

        public string Value24
        {
            get { return this.value24; }
            set { this.value24 = value; }
        }

        /// <summary>
        /// Value25 through Value30 are left null by both constructors and are filled only through
        /// these setters.
        /// </summary>
        public string Value25
        {
            get { return this.value25; }
            set { this.value25 = value; }
        }

        public string Value26
        {
            get { return this.value26; }
            set { this.value26 = value; }
        }

        public string Value27
        {
            get { return this.value27; }
            set { this.value27 = value; }
        }

        public string Value28
        {
            get { return this.value28; }
            set { this.value28 = value; }
        }

        public string Value29
        {
            get { return this.value29; }
            set { this.value29 = value; }
        }

        public string Value30
        {
            get { return this.value30; }
            set { this.value30 = value; }
        }

        /// <summary>
        /// Value34 to Value37 complete the set; like Value31 to Value33 and Value38 above, none of
        /// them is filled by a constructor.
        /// </summary>
        public string Value34
        {
            get { return this.value34; }
            set { this.value34 = value; }
        }

        public string Value35
        {
            get { return this.value35; }
            set { this.value35 = value; }
        }

        public string Value36
        {
            get { return this.value36; }
            set { this.value36 = value; }
        }

        public string Value37
        {
            get { return this.value37; }
            set { this.value37 = value; }
        }
    }

}
