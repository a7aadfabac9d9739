namespace Models
{
    /// <summary>
    /// The values of one KnowledgeQuery as its callers read and write them. Every property only reads or
    /// writes its field, so null and empty are stored as given.
    /// </summary>
    public class KnowledgeQuery
    {
        private string _KnowledgeId;
        public string KnowledgeId
        {
            get
            {
                return this._KnowledgeId;
            }
            set
            {
                this._KnowledgeId = value;
            }
        }

        private string _KnowledgeName;
        public string KnowledgeName
        {
            get
            {
                return this._KnowledgeName;
            }
            set
            {
                this._KnowledgeName = value;
            }
        }

        private string _SubjectId;
        public string SubjectId
        {
            get
            {
                return this._SubjectId;
            }
            set
            {
                this._SubjectId = value;
            }
        }

        private string _KeyValue;
        public string KeyValue
        {
            get
            {
                return this._KeyValue;
            }
            set
            {
                this._KeyValue = value;
            }
        }
    }
}
