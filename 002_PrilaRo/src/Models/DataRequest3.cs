namespace Models
{
    /// <summary>
    /// The values of one DataRequest3 as its callers read and write them. Every property only reads or
    /// writes its field, so null and empty are stored as given.
    /// </summary>
    public class DataRequest3
    {
        private string _Period;
        public string Period
        {
            get
            {
                return this._Period;
            }
            set
            {
                this._Period = value;
            }
        }

        private string _ApproveLevel;
        public string ApproveLevel
        {
            get
            {
                return this._ApproveLevel;
            }
            set
            {
                this._ApproveLevel = value;
            }
        }

        private string _CurrentLevel;
        public string CurrentLevel
        {
            get
            {
                return this._CurrentLevel;
            }
            set
            {
                this._CurrentLevel = value;
            }
        }
    }
}
