namespace Models2
{
    /// <summary>
    /// The values of one DetailRecord as its callers read and write them. Every property only reads or
    /// writes its field, so null and empty are stored as given.
    /// </summary>
    public class DetailRecord
    {
        private string _TYPEID;
        public string TYPEID
        {
            get
            {
                return this._TYPEID;
            }
            set
            {
                this._TYPEID = value;
            }
        }

        private string _OLDTYPEID;
        public string OLDTYPEID
        {
            get
            {
                return this._OLDTYPEID;
            }
            set
            {
                this._OLDTYPEID = value;
            }
        }

        private string _TYPEMEMO;
        public string TYPEMEMO
        {
            get
            {
                return this._TYPEMEMO;
            }
            set
            {
                this._TYPEMEMO = value;
            }
        }

        /// <summary>
        /// The same value as TYPEID (the question type's id): QuestionTypeService reads this name.
        /// </summary>
        public string x6150eabd6cb9af49
        {
            get
            {
                return this.TYPEID;
            }
            set
            {
                this.TYPEID = value;
            }
        }

        /// <summary>
        /// The same value as OLDTYPEID (the id the question type had): QuestionTypeService reads this name.
        /// </summary>
        public string xc1d14666580e00d1
        {
            get
            {
                return this.OLDTYPEID;
            }
            set
            {
                this.OLDTYPEID = value;
            }
        }
    }
}
