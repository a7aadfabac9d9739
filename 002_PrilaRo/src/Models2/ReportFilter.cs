namespace Models2
{
    /// <summary>
    /// The Models2 name of the ReportFilter record (its values are in ReportFilterValues); it converts to and
    /// from Models.ReportFilter by copying them.
    /// </summary>
    public class ReportFilter : ReportFilterValues
    {
        /// <summary>
        /// Copies the values into a new Models2.ReportFilter: the Models business classes
        /// and the Models2 data access hand this record to each other under both names.
        /// </summary>
        public static implicit operator ReportFilter(Models.ReportFilter model)
        {
            if (model == null)
            {
                return null;
            }
            ReportFilter result = new ReportFilter();
            result.CopyFrom(model);
            return result;
        }

        /// <summary>
        /// Copies the values into a new Models.ReportFilter: the Models business classes
        /// and the Models2 data access hand this record to each other under both names.
        /// </summary>
        public static implicit operator Models.ReportFilter(ReportFilter model)
        {
            if (model == null)
            {
                return null;
            }
            Models.ReportFilter result = new Models.ReportFilter();
            result.CopyFrom(model);
            return result;
        }
    }
}
