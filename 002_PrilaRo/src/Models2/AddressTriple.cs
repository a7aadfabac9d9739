namespace Models2
{
    /// <summary>
    /// The values of one AddressTriple as its callers read and write them. Every property only reads or
    /// writes its field, so null and empty are stored as given.
    /// </summary>
    public class AddressTriple
    {
        private string _CompanyId;
        public string CompanyId
        {
            get
            {
                return this._CompanyId;
            }
            set
            {
                this._CompanyId = value;
            }
        }

        private string _Name;
        public string Name
        {
            get
            {
                return this._Name;
            }
            set
            {
                this._Name = value;
            }
        }

        private string _OriginalName;
        public string OriginalName
        {
            get
            {
                return this._OriginalName;
            }
            set
            {
                this._OriginalName = value;
            }
        }
    }
}
