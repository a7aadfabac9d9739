/*
 * Extends Models.EntityRecord with ten more string values, each kept in its own private field
 * behind a plain get and set. Nothing here checks or converts the values: setters accept null,
 * empty or any text, and getters return what was last stored. An instance is filled either
 * property by property after the parameterless constructor, or mostly at once through the
 * eight-argument constructor, which leaves two of the ten values unset.
 */
namespace Models2
{
    public class EntityRecord : Models.EntityRecord
    {
        /// <summary>
        /// All ten fields start null, and the constructor below assigns them directly rather than
        /// through the setters.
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

        /// <summary>
        /// Runs the base type's parameterless constructor and leaves all ten added values null.
        /// </summary>
        public EntityRecord()
        {

        }

        /// <summary>
        /// Parameters map by position with Field02 and Field07 skipped, so the sixth argument lands
        /// in Field08, not in Field07. For example, new
        /// EntityRecord("a","b","c","d","e","f","g","h") sets Field06 to "e", Field08 to "f" and
        /// Field10 to "h", and leaves Field02 and Field07 null.
        /// </summary>
        public EntityRecord(string field01, string field03, string field04,
            string field05, string field06, string field08,
            string field09, string field10)
        {
            this._Field01 = field01;
            this._Field03 = field03;
            this._Field04 = field04;
            this._Field05 = field05;

            // Field07 is not assigned here, so it stays null until its setter is called.
            this._Field06 = field06;
            this._Field08 = field08;
            this._Field09 = field09;
            this._Field10 = field10;
        }
    }
}
