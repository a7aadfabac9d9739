namespace DBUtility
{
    /// <summary>The prompts the help page shows, reached through the one instance.</summary>
    public class MessageHelper
    {
        public static readonly MessageHelper Instance = new MessageHelper();

        private MessageHelper()
        {
        }

        /// <summary>For an operation the user has no right to.</summary>
        public string PromptNoAuthorityOpe { get { return "没有操作权限！"; } }

        /// <summary>For editing a record without the right to edit.</summary>
        public string PromptNoAuth { get { return "没有修改权限！"; } }

        /// <summary>For moving a record up without the right to.</summary>
        public string PromptNoUpAuth { get { return "没有上移权限！"; } }

        /// <summary>For moving a record down without the right to.</summary>
        public string PromptNoTopAuth { get { return "没有下移权限！"; } }

        /// <summary>For a request that names no record.</summary>
        public string PromptNoDataSelected { get { return "请选择记录"; } }

        /// <summary>The start of the prompt for a field left empty; the field's name follows.</summary>
        public string PromptPleaseInput { get { return "请输入"; } }

        /// <summary>The name of the help title field.</summary>
        public string PromptHelpTitle { get { return "帮助标题"; } }
    }
}
