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

        private string _x6150eabd6cb9af49;
        public string x6150eabd6cb9af49
        {
            get
            {
                return this._x6150eabd6cb9af49;
            }
            set
            {
                this._x6150eabd6cb9af49 = value;
            }
        }

        private string _xc1d14666580e00d1;
        public string xc1d14666580e00d1
        {
            get
            {
                return this._xc1d14666580e00d1;
            }
            set
            {
                this._xc1d14666580e00d1 = value;
            }
        }
    }
}
