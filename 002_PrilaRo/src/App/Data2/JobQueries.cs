namespace App.Data2
{
    /// <summary>
    /// The program's fixed SQL texts. The lists of the CommUI selection controls read the display
    /// text from the first column and the value from the second (a TreeView reads the parent value
    /// from a third).
    /// </summary>
    public static class JobQueries
    {
        /// <summary>Run by every session-checked page: fails when the database cannot be reached.</summary>
        public static string CheckCommand = "if 1 = 0 select 0";

        public const string UserSql = "select UserName, UserID from SNS_User order by UserID";
        public const string ADD_USER_SQL = UserSql;
        public const string CheckUserSql = UserSql;
        public const string ExamUserSql = UserSql;
        public const string GetSqlForCourseClassViewUserLoadData = UserSql;
        public const string SqlUserUnionSelect = UserSql;
        public const string TypedPaperUserSql = UserSql;
        public const string UnionStudent = UserSql;

        public const string UnitSql = "select UnitName, UnitCode from SNS_Unit order by UnitCode";
        public const string UnitCodeSql = UnitSql;

        public const string ModuleGroupSql = "select ModuleName, ModuleID from SNS_Module order by SortNum";
        public const string ModuleListSql = ModuleGroupSql;

        public const string StateSql = "select StateName, StateID from SND_State order by SortNum";
        public const string StateListSql = StateSql;

        public const string SqlForData = "select CourseClassName, CourseClassID from SND_CourseClass order by SortNum";
        public const string GetSqlForSearchEdit = SqlForData;

        public const string TeachTypeSql = "select TeachTypeName, TeachTypeID from SND_TeachType order by SortNum";

        public const string DifficultySql = "select DifficultyName, DifficultyID from SND_Difficulty order by SortNum";
        public const string SqlDifficulLevel = DifficultySql;

        public const string QuestionTypeSql = "select QuestionTypeName, QuestionTypeID from SND_QuestionType order by SortNum";
        public const string SqlRulesQuestionTypeAddRelationData = QuestionTypeSql;

        public const string RulesKnowledgeSql = "select KnowledgeName, KnowledgeID from SND_Knowledge order by SortNum";

        /// <summary>The knowledge points as a tree: name, id, parent id.</summary>
        public const string KnowledgeSql = "select KnowledgeName, KnowledgeID, ParentID from SND_Knowledge order by SortNum";

        public const string SubjectSql = "select SubjectName, SubjectID from SND_Subject order by SortNum";

        public const string PaperTemplateSql = "select PaperTemplateName, PaperTemplateID from SND_PaperTemplate order by SortNum";

        public const string LearnTaskSql = "select LearnTaskName, LearnTaskID from SNP_LearnTask order by LearnTaskID";

        public const string SELECT_FILEBOXPARENTLIST_SQL = "select FileBoxName, FileBoxID from SNE_FileBox order by SortNum";

        /// <summary>The typed banks by the start of their text; callers append their own clause.</summary>
        public const string TypedBankSql = "select substring(Content, 1, 20), TypedBankID from SNP_TypedBank";
    }
}
