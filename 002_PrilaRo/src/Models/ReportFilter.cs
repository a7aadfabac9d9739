namespace Models
{
    /// <summary>
    /// The Models name of the ReportFilter record: its values are in Models2.ReportFilterValues, and
    /// Models2.ReportFilter converts either way by copying them. Task is this name's own.
    /// </summary>
    public class ReportFilter : Models2.ReportFilterValues
    {
        private TaskRecord _Task;
        public TaskRecord Task
        {
            get
            {
                return this._Task;
            }
            set
            {
                this._Task = value;
            }
        }
    }
}
