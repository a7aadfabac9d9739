namespace PrilaRo.Model
{
    /// <summary>A record of the user operation log, and the search conditions of its list.</summary>
    public class UserOperatorModel
    {
        /// <summary>The id of the record being edited; empty for a new one.</summary>
        public string UserOperatorIDHide { get; set; }

        /// <summary>The code of the user who did the operation.</summary>
        public string UserCode { get; set; }

        /// <summary>The code of the module the operation was done in.</summary>
        public string ModuleID { get; set; }
    }
}
