/*
 * Carries a large set of named values as one serializable object with no behavior of its own:
 * every property reads or writes its backing field directly, with no validation, conversion or
 * side effects. Values arrive through the 29-argument constructor, which fills code, caption,
 * title and option04 to option29 in that order, or one at a time through setters. The extra,
 * param, server, array and underscore-prefixed fields can be filled only through setters and stay
 * null until set. Almost everything is a string, so any parsing of numbers, flags, times or
 * addresses is left to whoever reads the value.
 */
using System;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;
using System.Data.SqlClient;
using System.Web.SessionState;

namespace Models2
{
    /// <summary>
    /// With this attribute, field-based serializers write the private fields by name, so renaming
    /// or retyping a field changes the stored shape and can stop earlier stored data from reading
    /// back.
    /// </summary>
    [Serializable]
    public class ClientSettings
    {
        /// <summary>
        /// Leaves every field null, including the arrays and the matrix, so readers must check for
        /// null before indexing or parsing anything taken from a fresh instance.
        /// </summary>
        public ClientSettings() { }

        /// <summary>
        /// Arguments are purely positional and all strings, so swapping two of them still compiles
        /// and silently stores values under the wrong names. For example, passing the intended
        /// option06 value in the option05 slot ends up in Option05. The extra, param, server, array
        /// and underscore-prefixed fields are not parameters, so they remain null after this call.
        /// </summary>
        public ClientSettings(string code, string caption, string title, string option04, string option05, string option06, string option07, string option08, string option09, string option10, string option11, string option12, string option13, string option14, string option15, string option16, string option17, string option18, string option19, string option20, string option21, string option22, string option23, string option24, string option25, string option26, string option27, string option28, string option29)
        {
            this.code = code;
            this.caption = caption;
            this.title = title;
            this.option04 = option04;
            this.option05 = option05;
            this.option06 = option06;
            this.option07 = option07;
            this.option08 = option08;
            this.option09 = option09;
            this.option10 = option10;
            this.option11 = option11;
            this.option12 = option12;
            this.option13 = option13;

            this.option14 = option14;




            this.option15 = option15;
            this.option16 = option16;
            this.option17 = option17;
            this.option18 = option18;
            this.option19 = option19;
            this.option20 = option20;
            this.option21 = option21;
            this.option22 = option22;
            this.option23 = option23;
            this.option24 = option24;
            this.option25 = option25;
            this.option26 = option26;
            this.option27 = option27;
            this.option28 = option28;
            this.option29 = option29;
        }

        /// <summary>
        /// Declaration order differs from parameter order, with extra fields placed between the
        /// options. Order here has no effect on assignment, which always goes by name.
        /// </summary>
        private string code;
        /// <summary>
        /// Not a constructor parameter, so it stays null until the Extra1 setter runs.
        /// </summary>
        private string extra1;
        private string caption;
        private string title;

        private string option04;

        private string option05;
        /// <summary>
        /// Like extra3 just below, this is never touched by the constructor and can be filled only
        /// through its property.
        /// </summary>
        private string extra2;

        private string extra3;
        private string option06;

        private string option07;
        private string option08;
        private string option09;
        private string option10;
        private string option11;
        private string option12;
        private string option13;
        private string option14;
        /// <summary>
        /// Also outside the constructor; only the Extra4 setter writes it.
        /// </summary>
        private string extra4;

        private string option15;
        private string option16;
        private string option17;
        private string option18;
        private string option19;
        private string option20;
        private string option21;
        private string option22;
        private string option23;
        private string option24;
        private string option25;
        private string option26;
        private string option27;
        /// <summary>
        /// Extra5 and extra6 lie between option27 and option28 but are not part of the
        /// constructor's positional run, which goes straight from option27 to option28.
        /// </summary>
        private string extra5;
        private string extra6;
        private string option28;
        private string option29;

        /// <summary>
        /// The last of the seven extra strings, written only through Extra7.
        /// </summary>
        private string extra7;
        /// <summary>
        /// Holds an array reference that is null until assigned. The setter stores whatever array
        /// it is given, including null or an empty array.
        /// </summary>
        private ProfileRecord[] profiles;
        /// <summary>
        /// Same handling as profiles: the reference is stored and returned unchanged, with no copy
        /// in either direction.
        /// </summary>
        private EightPartRecord[] records;

        /// <summary>
        /// None of the fourteen param fields is filled by the constructor; each is null until its
        /// own setter runs.
        /// </summary>
        private string param01;
        private string param02;
        private string param03;
        private string param04;
        private string param05;
        private string param06;
        private string param07;
        private string param08;
        private string param09;
        private string param10;
        private string param11;
        private string param12;
        private string param13;
        private string param14;
        /// <summary>
        /// Written and read only through ServerUrl. Any string, including empty, is accepted with
        /// no format check.
        /// </summary>
        private string serverUrl;
        private string serverPwd;
        /// <summary>
        /// A rectangular two-dimensional byte array whose sizes are fixed when the caller creates
        /// it. Readers get the bounds from GetLength(0) and GetLength(1), and the field is null
        /// until assigned.
        /// </summary>
        private byte[,] matrix;


        /// <summary>
        /// The param properties are declared out of numeric order, starting with Param14.
        /// Declaration order has no effect on behavior.
        /// </summary>
        public string Param14
        {
            set { this.param14 = value; }
            get { return param14; }
        }

        public string Param05
        {
            set { this.param05 = value; }
            get { return param05; }
        }

        public string Param06
        {
            set { this.param06 = value; }
            get { return param06; }
        }

        public string Param07
        {
            set { this.param07 = value; }
            get { return param07; }
        }

        public string Param08
        {
            set { this.param08 = value; }
            get { return param08; }
        }

        public string Param09
        {
            set { this.param09 = value; }
            get { return param09; }
        }

        public string Param10
        {
            set { this.param10 = value; }
            get { return param10; }
        }

        public string Param11
        {
            set { this.param11 = value; }
            get { return param11; }
        }

        public string Param12
        {
            set { this.param12 = value; }
            get { return param12; }
        }

        public string Param13
        {
            set { this.param13 = value; }
            get { return param13; }
        }

        public string Param04
        {
            set { this.param04 = value; }
            get { return param04; }
        }
        /// <summary>
        /// Returns the same array object it stores, so writing an element through one reference
        /// changes it for every holder of this instance.
        /// </summary>
        public byte[,] Matrix
        {
            set { this.matrix = value; }
            get { return matrix; }
        }
        public string Param03
        {
            set { this.param03 = value; }
            get { return param03; }
        }
        /// <summary>
        /// Here the getter is written before the setter. The order inside a property makes no
        /// difference.
        /// </summary>
        public string Param02
        {
            get { return param02; }
            set { param02 = value; }
        }
        public string Param01
        {
            get { return param01; }
            set { param01 = value; }
        }
        /// <summary>
        /// Callers receive the stored array itself. Replacing an element changes this object's
        /// contents too, while assigning a new array swaps the whole reference.
        /// </summary>
        public EightPartRecord[] Records
        {
            get { return records; }
            set { records = value; }
        }
        /// <summary>
        /// The same reference rules as Records apply. Null is returned when nothing has been
        /// assigned.
        /// </summary>
        public ProfileRecord[] Profiles
        {
            get { return profiles; }
            set { profiles = value; }
        }

        /// <summary>
        /// No check is made on the value, so null, empty or malformed text is stored exactly as
        /// given.
        /// </summary>
        public string ServerUrl
        {
            get { return serverUrl; }
            set { serverUrl = value; }
        }

        /// <summary>
        /// Stored and returned as an ordinary string with no transformation in either direction.
        /// </summary>
        public string ServerPwd
        {
            get { return serverPwd; }
            set { serverPwd = value; }
        }

        /// <summary>
        /// Filled by the first constructor argument, or later through this setter, which simply
        /// overwrites it.
        /// </summary>
        public string Code
        {
            set { this.code = value; }
            get { return code; }
        }

        /// <summary>
        /// Reached only through this property, since no constructor writes extra1.
        /// </summary>
        public string Extra1
        {
            set { this.extra1 = value; }
            get { return extra1; }
        }

        public string Extra7
        {
            set { this.extra7 = value; }
            get { return extra7; }
        }

        public string Caption
        {
            set { this.caption = value; }
            get { return caption; }
        }

        /// <summary>
        /// Third positional constructor argument, after code and caption.
        /// </summary>
        public string Title
        {
            set { this.title = value; }
            get { return title; }
        }

        public string Option04
        {
            set { this.option04 = value; }
            get { return option04; }
        }

        public string Option05
        {
            set { this.option05 = value; }
            get { return option05; }
        }

        public string Extra2
        {
            set { this.extra2 = value; }
            get { return extra2; }
        }

        public string Extra3
        {
            set { this.extra3 = value; }
            get { return extra3; }
        }

        public string Option06
        {
            set { this.option06 = value; }
            get { return option06; }
        }

        public string Option07
        {
            set { this.option07 = value; }
            get { return option07; }
        }

        public string Option08
        {
            set { this.option08 = value; }
            get { return option08; }
        }

        public string Option09
        {
            set { this.option09 = value; }
            get { return option09; }
        }

        public string Option10
        {
            set { this.option10 = value; }
            get { return option10; }
        }

        public string Option11
        {
            set { this.option11 = value; }
            get { return option11; }
        }

        public string Option12
        {
            set { this.option12 = value; }
            get { return option12; }
        }

        public string Option13
        {
            set { this.option13 = value; }
            get { return option13; }
        }

        /// <summary>
        /// The option14 assignment in the constructor sits apart from its neighbours, but it is
        /// still the twelfth argument and is stored like the rest.
        /// </summary>
        public string Option14
        {
            set { this.option14 = value; }
            get { return option14; }
        }

        /// <summary>
        /// Declared between Option14 and Option15, yet not part of the constructor's option run.
        /// </summary>
        public string Extra4
        {
            set { this.extra4 = value; }
            get { return extra4; }
        }

        public string Option15
        {
            set { this.option15 = value; }
            get { return option15; }
        }

        public string Option16
        {
            set { this.option16 = value; }
            get { return option16; }
        }

        public string Option17
        {
            set { this.option17 = value; }
            get { return option17; }
        }

        public string Option18
        {
            set { this.option18 = value; }
            get { return option18; }
        }

        public string Option19
        {
            set { this.option19 = value; }
            get { return option19; }
        }

        public string Option20
        {
            set { this.option20 = value; }
            get { return option20; }
        }

        public string Option21
        {
            set { this.option21 = value; }
            get { return option21; }
        }

        public string Option22
        {
            set { this.option22 = value; }
            get { return option22; }
        }

        public string Option23
        {
            set { this.option23 = value; }
            get { return option23; }
        }

        public string Option24
        {
            set { this.option24 = value; }
            get { return option24; }
        }

        public string Option25
        {
            set { this.option25 = value; }
            get { return option25; }
        }

        public string Option26
        {
            set { this.option26 = value; }
            get { return option26; }
        }

        public string Option27
        {
            set { this.option27 = value; }
            get { return option27; }
        }

        /// <summary>
        /// Extra5 and Extra6 are settable only here. They are not filled from the constructor's
        /// option27 and option28 arguments.
        /// </summary>
        public string Extra5
        {
            set { this.extra5 = value; }
            get { return extra5; }
        }

        public string Extra6
        {
            set { this.extra6 = value; }
            get { return extra6; }
        }

        /// <summary>
        /// Filled from the constructor argument that follows option27, because the extra fields are
        /// skipped in the parameter list.
        /// </summary>
        public string Option28
        {
            set { this.option28 = value; }
            get { return option28; }
        }

        public string Option29
        {
            // Final positional constructor argument, the twenty-ninth.
            set { this.option29 = value; }
            get { return option29; }
        }


        // The values that the pages and the data access read and write by these names.
        private string _PaperListID;
        /// <summary>
        /// The underscore-prefixed values below are never set by any constructor. Each one is null
        /// until its setter is called and is stored exactly as given.
        /// </summary>
        public string PaperListID
        {
            get
            {
                return this._PaperListID;
            }
            set
            {
                this._PaperListID = value;
            }
        }

        private string _OldPaperListID;
        /// <summary>
        /// Kept separately from PaperListID, and nothing in this class copies one into the other.
        /// Callers that need the previous value must set it themselves before overwriting
        /// PaperListID.
        /// </summary>
        public string OldPaperListID
        {
            get
            {
                return this._OldPaperListID;
            }
            set
            {
                this._OldPaperListID = value;
            }
        }

        private string _UserID;
        public string UserID
        {
            get
            {
                return this._UserID;
            }
            set
            {
                this._UserID = value;
            }
        }

        /// <summary>
        /// Shares its name with Banner.DifficultyID, but the two classes hold separate fields, so
        /// setting one never affects the other.
        /// </summary>
        private string _DifficultyID;
        public string DifficultyID
        {
            get
            {
                return this._DifficultyID;
            }
            set
            {
                this._DifficultyID = value;
            }
        }

        private string _StateID;
        public string StateID
        {
            get
            {
                return this._StateID;
            }
            set
            {
                this._StateID = value;
            }
        }

        /// <summary>
        /// One of several numbered extra values mixed in among the named ones. Like them, it is a
        /// plain stored string.
        /// </summary>
        private string _Extra22;
        public string Extra22
        {
            get
            {
                return this._Extra22;
            }
            set
            {
                this._Extra22 = value;
            }
        }

        private string _LearnTaskID;
        public string LearnTaskID
        {
            get
            {
                return this._LearnTaskID;
            }
            set
            {
                this._LearnTaskID = value;
            }
        }

        private string _SubjectNames;
        public string SubjectNames
        {
            get
            {
                return this._SubjectNames;
            }
            set
            {
                this._SubjectNames = value;
            }
        }

        private string _PaperName;
        public string PaperName
        {
            get
            {
                return this._PaperName;
            }
            set
            {
                this._PaperName = value;
            }
        }

        private string _GetBankMethod;
        public string GetBankMethod
        {
            get
            {
                return this._GetBankMethod;
            }
            set
            {
                this._GetBankMethod = value;
            }
        }

        private string _GetOrder;
        public string GetOrder
        {
            get
            {
                return this._GetOrder;
            }
            set
            {
                this._GetOrder = value;
            }
        }

        private string _Subjects;
        public string Subjects
        {
            get
            {
                return this._Subjects;
            }
            set
            {
                this._Subjects = value;
            }
        }

        private string _Knowledges;
        public string Knowledges
        {
            get
            {
                return this._Knowledges;
            }
            set
            {
                this._Knowledges = value;
            }
        }

        private string _CustomQuestions;
        public string CustomQuestions
        {
            get
            {
                return this._CustomQuestions;
            }
            set
            {
                this._CustomQuestions = value;
            }
        }

        private string _Extra20;
        public string Extra20
        {
            get
            {
                return this._Extra20;
            }
            set
            {
                this._Extra20 = value;
            }
        }

        private string _Extra21;
        public string Extra21
        {
            get
            {
                return this._Extra21;
            }
            set
            {
                this._Extra21 = value;
            }
        }

        /// <summary>
        /// Kept as text, so a value such as "100" must be parsed by the reader. Null and empty are
        /// stored as distinct values, and any number format is accepted without checking.
        /// </summary>
        private string _PaperScore;
        public string PaperScore
        {
            get
            {
                return this._PaperScore;
            }
            set
            {
                this._PaperScore = value;
            }
        }

        private string _QuestionTypes;
        public string QuestionTypes
        {
            get
            {
                return this._QuestionTypes;
            }
            set
            {
                this._QuestionTypes = value;
            }
        }

        /// <summary>
        /// Also a string. Any count held here is not range-checked, so zero, negative or
        /// non-numeric text is stored unchanged.
        /// </summary>
        private string _QuestionNum;
        public string QuestionNum
        {
            get
            {
                return this._QuestionNum;
            }
            set
            {
                this._QuestionNum = value;
            }
        }

        /// <summary>
        /// Whatever structure this string carries is neither split nor checked here. It is stored
        /// and returned as one value.
        /// </summary>
        private string _TypeScores;
        public string TypeScores
        {
            get
            {
                return this._TypeScores;
            }
            set
            {
                this._TypeScores = value;
            }
        }

        private string _TypeMemos;
        public string TypeMemos
        {
            get
            {
                return this._TypeMemos;
            }
            set
            {
                this._TypeMemos = value;
            }
        }

        private string _EnableCustomScores;
        public string EnableCustomScores
        {
            get
            {
                return this._EnableCustomScores;
            }
            set
            {
                this._EnableCustomScores = value;
            }
        }

        /// <summary>
        /// Text with no unit or range enforced by this class. Any conversion to a duration happens
        /// in the code that reads it.
        /// </summary>
        private string _TimeLength;
        public string TimeLength
        {
            get
            {
                return this._TimeLength;
            }
            set
            {
                this._TimeLength = value;
            }
        }

        private string _Extra23;
        public string Extra23
        {
            get
            {
                return this._Extra23;
            }
            set
            {
                this._Extra23 = value;
            }
        }

        /// <summary>
        /// No check ties this to PeriodEnd, so a start later than the end, or one set without the
        /// other, is stored as given.
        /// </summary>
        private string _PeriodStart;
        public string PeriodStart
        {
            get
            {
                return this._PeriodStart;
            }
            set
            {
                this._PeriodStart = value;
            }
        }

        private string _PeriodEnd;
        public string PeriodEnd
        {
            get
            {
                return this._PeriodEnd;
            }
            set
            {
                this._PeriodEnd = value;
            }
        }

        private string _CheckUserID;
        public string CheckUserID
        {
            get
            {
                return this._CheckUserID;
            }
            set
            {
                this._CheckUserID = value;
            }
        }

        private string _Extra19;
        public string Extra19
        {
            get
            {
                return this._Extra19;
            }
            set
            {
                this._Extra19 = value;
            }
        }

        /// <summary>
        /// A flag held as a string. This class does not interpret text such as "true" or "1", so
        /// the reader decides what counts as set.
        /// </summary>
        private string _IsChecked;
        public string IsChecked
        {
            get
            {
                return this._IsChecked;
            }
            set
            {
                this._IsChecked = value;
            }
        }

        private string _LateRegAdd;
        public string LateRegAdd
        {
            get
            {
                return this._LateRegAdd;
            }
            set
            {
                this._LateRegAdd = value;
            }
        }

        private string _DisplayMode;
        public string DisplayMode
        {
            get
            {
                return this._DisplayMode;
            }
            set
            {
                this._DisplayMode = value;
            }
        }

        private string _GenerateNow;
        public string GenerateNow
        {
            get
            {
                return this._GenerateNow;
            }
            set
            {
                this._GenerateNow = value;
            }
        }

        private string _SortRule;
        public string SortRule
        {
            get
            {
                return this._SortRule;
            }
            set
            {
                this._SortRule = value;
            }
        }

        private string _ExamUsers;
        public string ExamUsers
        {
            get
            {
                return this._ExamUsers;
            }
            set
            {
                this._ExamUsers = value;
            }
        }

        /// <summary>
        /// Stored as text, with no parsing or lower bound applied on the way in.
        /// </summary>
        private string _MaxExamCount;
        public string MaxExamCount
        {
            get
            {
                return this._MaxExamCount;
            }
            set
            {
                this._MaxExamCount = value;
            }
        }

        private string _SelectShare;
        public string SelectShare
        {
            get
            {
                return this._SelectShare;
            }
            set
            {
                this._SelectShare = value;
            }
        }

        private string _InTime;
        public string InTime
        {
            get
            {
                return this._InTime;
            }
            set
            {
                this._InTime = value;
            }
        }

        private string _ExamInform;
        public string ExamInform
        {
            get
            {
                return this._ExamInform;
            }
            set
            {
                this._ExamInform = value;
            }
        }

        private string _WrongScores;
        public string WrongScores
        {
            get
            {
                return this._WrongScores;
            }
            set
            {
                this._WrongScores = value;
            }
        }

        private string _EmptyScores;
        public string EmptyScores
        {
            get
            {
                return this._EmptyScores;
            }
            set
            {
                this._EmptyScores = value;
            }
        }

        private string _ComputerMarks;
        public string ComputerMarks
        {
            get
            {
                return this._ComputerMarks;
            }
            set
            {
                this._ComputerMarks = value;
            }
        }

        private string _ScoreRules;
        public string ScoreRules
        {
            get
            {
                return this._ScoreRules;
            }
            set
            {
                this._ScoreRules = value;
            }
        }

        /// <summary>
        /// Another string flag. Its value is not linked to IsLimitIP or the IP fields by anything
        /// in this class.
        /// </summary>
        private string _EnableIPRules;
        public string EnableIPRules
        {
            get
            {
                return this._EnableIPRules;
            }
            set
            {
                this._EnableIPRules = value;
            }
        }

        /// <summary>
        /// Stored verbatim. Any list or pattern format inside it is not checked here.
        /// </summary>
        private string _ForbidIP;
        public string ForbidIP
        {
            get
            {
                return this._ForbidIP;
            }
            set
            {
                this._ForbidIP = value;
            }
        }

        private string _PaperMemoPre;
        public string PaperMemoPre
        {
            get
            {
                return this._PaperMemoPre;
            }
            set
            {
                this._PaperMemoPre = value;
            }
        }

        private string _Extra24;
        public string Extra24
        {
            get
            {
                return this._Extra24;
            }
            set
            {
                this._Extra24 = value;
            }
        }

        private string _IsOpen;
        public string IsOpen
        {
            get
            {
                return this._IsOpen;
            }
            set
            {
                this._IsOpen = value;
            }
        }

        private string _IsLocked;
        public string IsLocked
        {
            get
            {
                return this._IsLocked;
            }
            set
            {
                this._IsLocked = value;
            }
        }

        /// <summary>
        /// Like EndTime below, kept as free text with no date parsing and no check that the start
        /// comes before the end.
        /// </summary>
        private string _StartTime;
        public string StartTime
        {
            get
            {
                return this._StartTime;
            }
            set
            {
                this._StartTime = value;
            }
        }

        private string _EndTime;
        public string EndTime
        {
            get
            {
                return this._EndTime;
            }
            set
            {
                this._EndTime = value;
            }
        }

        private string _IsLimitIP;
        public string IsLimitIP
        {
            get
            {
                return this._IsLimitIP;
            }
            set
            {
                this._IsLimitIP = value;
            }
        }

        /// <summary>
        /// Not parsed as an address, so malformed text is accepted, and StartIP and EndIP can be
        /// set independently in any order.
        /// </summary>
        private string _StartIP;
        public string StartIP
        {
            get
            {
                return this._StartIP;
            }
            set
            {
                this._StartIP = value;
            }
        }

        private string _EndIP;
        public string EndIP
        {
            get
            {
                return this._EndIP;
            }
            set
            {
                this._EndIP = value;
            }
        }

        private string _ExamTypeID;
        public string ExamTypeID
        {
            get
            {
                return this._ExamTypeID;
            }
            set
            {
                this._ExamTypeID = value;
            }
        }

        /// <summary>
        /// A count held as text. Zero, empty and null are all stored distinctly, and the reader
        /// chooses how to treat each.
        /// </summary>
        private string _AllowReStartCount;
        public string AllowReStartCount
        {
            get
            {
                return this._AllowReStartCount;
            }
            set
            {
                this._AllowReStartCount = value;
            }
        }

        /// <summary>
        /// Stored as a string rather than a number, so any decimal separator or currency text is
        /// kept as given, and conversion depends on the reader's own parsing.
        /// </summary>
        private string _Price;
        public string Price
        {
            get
            {
                return this._Price;
            }
            set
            {
                this._Price = value;
            }
        }

        private string _ExamID;
        public string ExamID
        {
            get
            {
                return this._ExamID;
            }
            set
            {
                this._ExamID = value;
            }
        }

        private string _ExamName;
        public string ExamName
        {
            get
            {
                return this._ExamName;
            }
            set
            {
                this._ExamName = value;
            }
        }

        private string _ExamNote;
        public string ExamNote
        {
            get
            {
                return this._ExamNote;
            }
            set
            {
                this._ExamNote = value;
            }
        }

        /// <summary>
        /// Held separately from QuestionTypes. Setting one leaves the other unchanged.
        /// </summary>
        private string _QuestionTypeIds;
        public string QuestionTypeIds
        {
            get
            {
                return this._QuestionTypeIds;
            }
            set
            {
                this._QuestionTypeIds = value;
            }
        }
    }

}
