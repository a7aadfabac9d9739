namespace Models
{
    /// <summary>
    /// The values of one LevelRequest as its callers read and write them. Every property only reads or
    /// writes its field, so null and empty are stored as given.
    /// </summary>
    public class LevelRequest
    {
        private string _OldLevelId;
        public string OldLevelId
        {
            get
            {
                return this._OldLevelId;
            }
            set
            {
                this._OldLevelId = value;
            }
        }

        private string _NewLevelId;
        public string NewLevelId
        {
            get
            {
                return this._NewLevelId;
            }
            set
            {
                this._NewLevelId = value;
            }
        }
    }
}
