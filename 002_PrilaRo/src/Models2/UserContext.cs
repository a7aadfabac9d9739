/*
 * Extends Models.UserContext with thirty-eight numbered string values and a RandomString value,
 * each passing straight through to its own private field. No property converts, trims or
 * validates, so null, empty and arbitrary text are all stored and returned unchanged. The large
 * constructor fills most of the numbered values by position in one call, while the rest, and
 * RandomString, can only be filled through their setters. The class holds only state, so the order
 * in which properties are set does not matter, and the last write to a property wins.
 */
namespace Models2
{
    public class UserContext : Models.UserContext
    {
        /// <summary>
        /// Every field starts null, and nothing in this class gives any of them a default value.
        /// </summary>
        private string _Field01;
        public string Field01
        {
            get
            {
                return this._Field01;
            }
            set
            {
                this._Field01 = value;
            }
        }

        /// <summary>
        /// Field02 is not a constructor parameter, so only this setter fills it.
        /// </summary>
        private string _Field02;
        public string Field02
        {
            get
            {
                return this._Field02;
            }
            set
            {
                this._Field02 = value;
            }
        }

        private string _Field03;
        public string Field03
        {
            get
            {
                return this._Field03;
            }
            set
            {
                this._Field03 = value;
            }
        }

        private string _Field04;
        public string Field04
        {
            get
            {
                return this._Field04;
            }
            set
            {
                this._Field04 = value;
            }
        }

        private string _Field05;
        public string Field05
        {
            get
            {
                return this._Field05;
            }
            set
            {
                this._Field05 = value;
            }
        }

        private string _Field06;
        public string Field06
        {
            get
            {
                return this._Field06;
            }
            set
            {
                this._Field06 = value;
            }
        }

        private string _Field07;
        public string Field07
        {
            get
            {
                return this._Field07;
            }
            set
            {
                this._Field07 = value;
            }
        }

        private string _Field08;
        public string Field08
        {
            get
            {
                return this._Field08;
            }
            set
            {
                this._Field08 = value;
            }
        }

        private string _Field09;
        public string Field09
        {
            get
            {
                return this._Field09;
            }
            set
            {
                this._Field09 = value;
            }
        }

        private string _Field10;
        public string Field10
        {
            get
            {
                return this._Field10;
            }
            set
            {
                this._Field10 = value;
            }
        }

        private string _Field11;
        public string Field11
        {
            get
            {
                return this._Field11;
            }
            set
            {
                this._Field11 = value;
            }
        }

        private string _Field12;
        public string Field12
        {
            get
            {
                return this._Field12;
            }
            set
            {
                this._Field12 = value;
            }
        }

        private string _Field13;
        public string Field13
        {
            get
            {
                return this._Field13;
            }
            set
            {
                this._Field13 = value;
            }
        }

        private string _Field14;
        /// <summary>
        /// When the full constructor is used, Field14 gets the thirteenth argument, and setting the
        /// property afterward replaces that value.
        /// </summary>
        public string Field14
        {
            get
            {
                return this._Field14;
            }
            set
            {
                this._Field14 = value;
            }
        }

        private string _Field15;
        public string Field15
        {
            get
            {
                return this._Field15;
            }
            set
            {
                this._Field15 = value;
            }
        }

        private string _Field16;
        public string Field16
        {
            get
            {
                return this._Field16;
            }
            set
            {
                this._Field16 = value;
            }
        }

        private string _Field17;
        public string Field17
        {
            get
            {
                return this._Field17;
            }
            set
            {
                this._Field17 = value;
            }
        }

        private string _Field18;
        public string Field18
        {
            get
            {
                return this._Field18;
            }
            set
            {
                this._Field18 = value;
            }
        }

        private string _Field19;
        public string Field19
        {
            get
            {
                return this._Field19;
            }
            set
            {
                this._Field19 = value;
            }
        }

        /// <summary>
        /// Field20 gets the nineteenth argument and can likewise be replaced later through its
        /// setter.
        /// </summary>
        private string _Field20;
        public string Field20
        {
            get
            {
                return this._Field20;
            }
            set
            {
                this._Field20 = value;
            }
        }

        private string _Field21;
        public string Field21
        {
            get
            {
                return this._Field21;
            }
            set
            {
                this._Field21 = value;
            }
        }

        private string _Field22;
        public string Field22
        {
            get
            {
                return this._Field22;
            }
            set
            {
                this._Field22 = value;
            }
        }

        private string _Field23;
        public string Field23
        {
            get
            {
                return this._Field23;
            }
            set
            {
                this._Field23 = value;
            }
        }

        /// <summary>
        /// Field24 and every field after it, up to Field38, are not constructor parameters, so
        /// after construction they stay null until their setters run.
        /// </summary>
        private string _Field24;
        public string Field24
        {
            get
            {
                return this._Field24;
            }
            set
            {
                this._Field24 = value;
            }
        }

        private string _Field25;
        public string Field25
        {
            get
            {
                return this._Field25;
            }
            set
            {
                this._Field25 = value;
            }
        }

        private string _Field26;
        public string Field26
        {
            get
            {
                return this._Field26;
            }
            set
            {
                this._Field26 = value;
            }
        }

        private string _Field27;
        public string Field27
        {
            get
            {
                return this._Field27;
            }
            set
            {
                this._Field27 = value;
            }
        }

        private string _Field28;
        public string Field28
        {
            get
            {
                return this._Field28;
            }
            set
            {
                this._Field28 = value;
            }
        }

        private string _Field29;
        public string Field29
        {
            get
            {
                return this._Field29;
            }
            set
            {
                this._Field29 = value;
            }
        }

        private string _Field30;
        /// <summary>
        /// Field30 has no constructor parameter, so code that only uses the full constructor leaves
        /// it null.
        /// </summary>
        public string Field30
        {
            get
            {
                return this._Field30;
            }
            set
            {
                this._Field30 = value;
            }
        }

        private string _Field31;
        public string Field31
        {
            get
            {
                return this._Field31;
            }
            set
            {
                this._Field31 = value;
            }
        }

        private string _Field32;
        public string Field32
        {
            get
            {
                return this._Field32;
            }
            set
            {
                this._Field32 = value;
            }
        }

        private string _Field33;
        public string Field33
        {
            get
            {
                return this._Field33;
            }
            set
            {
                this._Field33 = value;
            }
        }

        private string _Field34;
        public string Field34
        {
            get
            {
                return this._Field34;
            }
            set
            {
                this._Field34 = value;
            }
        }

        private string _Field35;
        public string Field35
        {
            get
            {
                return this._Field35;
            }
            set
            {
                this._Field35 = value;
            }
        }

        private string _Field36;
        public string Field36
        {
            get
            {
                return this._Field36;
            }
            set
            {
                this._Field36 = value;
            }
        }

        private string _Field37;
        public string Field37
        {
            get
            {
                return this._Field37;
            }
            set
            {
                this._Field37 = value;
            }
        }

        private string _Field38;
        /// <summary>
        /// Field38 is the last numbered value, and like Field24 onward it is set only through its
        /// property.
        /// </summary>
        public string Field38
        {
            get
            {
                return this._Field38;
            }
            set
            {
                this._Field38 = value;
            }
        }

        /// <summary>
        /// RandomString is held exactly as given. This class does not generate or check its text,
        /// and neither constructor assigns it.
        /// </summary>
        private string _RandomString;
        public string RandomString
        {
            get
            {
                return this._RandomString;
            }
            set
            {
                this._RandomString = value;
            }
        }

        /// <summary>
        /// Runs the base type's parameterless constructor and leaves every added value null,
        /// including RandomString.
        /// </summary>
        public UserContext()
        {
        }

        /// <summary>
        /// Takes twenty-two values and maps them by position onto Field01 and then Field03 through
        /// Field23, skipping Field02. The second argument goes to Field03, the tenth to Field11 and
        /// the last to Field23, while Field02, Field24 to Field38 and RandomString stay null. Every
        /// parameter is a string, so arguments passed in the wrong order are stored in the wrong
        /// fields without any error.
        /// </summary>
        public UserContext(string field01, string field03,
            string field04, string field05, string field06,
            string field07, string field08, string field09,
            string field10, string field11, string field12,
            string field13, string field14, string field15,
            string field16, string field17, string field18,
            string field19, string field20, string field21,
            string field22, string field23)
        {
            // Assignments go straight to the backing fields, which has the same result as setting
            // the properties because the setters only store the value.
            this._Field01 = field01;
            this._Field03 = field03;
            this._Field04 = field04;
            this._Field05 = field05;
            this._Field06 = field06;

            // The positional mapping continues here, with no further gaps until Field23: parameter
            // field07 lands in Field07, and so on.
            this._Field07 = field07;
            this._Field08 = field08;
            this._Field09 = field09;
            this._Field10 = field10;
            this._Field11 = field11;

            // Field12 through Field16 take the eleventh through fifteenth arguments.
            this._Field12 = field12;
            this._Field13 = field13;
            this._Field14 = field14;
            this._Field15 = field15;
            this._Field16 = field16;

            // Field17 through Field21 take the sixteenth through twentieth arguments.
            this._Field17 = field17;
            this._Field18 = field18;
            this._Field19 = field19;
            this._Field20 = field20;
            this._Field21 = field21;

            // Field22 gets the twenty-first argument and Field23 the final one, and no field
            // beyond Field23 is assigned here.
            this._Field22 = field22;
            this._Field23 = field23;
        }
    }
}
