namespace Models2
{
    /// <summary>
    /// The values of one ItemRecord as its callers read and write them. Every property only reads or
    /// writes its field, so null and empty are stored as given.
    /// </summary>
    public class ItemRecord
    {
        private string _OrganizationId;
        public string OrganizationId
        {
            get
            {
                return this._OrganizationId;
            }
            set
            {
                this._OrganizationId = value;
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
    }
}
