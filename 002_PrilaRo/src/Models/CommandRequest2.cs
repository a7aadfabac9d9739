namespace Models
{
    /// <summary>
    /// The values of one CommandRequest2 as its callers read and write them. Every property only reads or
    /// writes its field, so null and empty are stored as given.
    /// </summary>
    public class CommandRequest2
    {
        private string _ExamStateID;
        public string ExamStateID
        {
            get
            {
                return this._ExamStateID;
            }
            set
            {
                this._ExamStateID = value;
            }
        }
    }
}
