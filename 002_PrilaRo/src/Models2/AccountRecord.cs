/*
 * Holds one record's data as plain strings in two independent sets of members: 28 numbered FieldN
 * properties, each over its own private field, and named properties such as QuestionContent or
 * CorrectAnswer over underscore-prefixed fields. Data enters either through the parameterless
 * constructor followed by setters, or through the long constructor, which fills only numbered
 * fields, so named properties start null in both cases. No member reads or writes across the two
 * sets, so a value put into Field1 is not visible through UserId or any other named property.
 * Pairs of names such as QuestionBankID and QuestionBankId share one field through delegation.
 */
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;
using FredCK.FCKeditorV2;

namespace Models2
{
    /// <summary>
    /// Besides the constructors and property accessors there are no methods, and equality is the
    /// default reference equality, so two records holding the same strings are still different
    /// objects.
    /// </summary>
    public class AccountRecord
    {
        /// <summary>
        /// field1 to field28 are set by the long constructor or by their FieldN setters; any left
        /// unset stay null, as for any string field with no initialiser.
        /// </summary>
        private string field1;
        /// <summary>
        /// field2 has no constructor parameter, because the parameters jump from value1 to value3,
        /// so only the Field2 setter ever fills it.
        /// </summary>
        private string field2;
        private string field3;
        private string field4;
        private string field5;
        private string field6;
        private string field7;
        private string field8;
        private string field9;
        /// <summary>
        /// field23 to field28 lie beyond the last constructor parameter, value22, so only their own
        /// setters fill them.
        /// </summary>
        private string field10;
        private string field11;
        private string field12;
        private string field13;
        private string field14;
        private string field15;
        private string field16;
        private string field17;
        private string field18;
        private string field19;
        private string field20;
        private string field21;
        private string field22;
        private string field23;
        private string field24;
        private string field25;
        private string field26;
        private string field27;
        private string field28;

        /// <summary>
        /// Leaves every field null, numbered and named alike; the caller then fills the record
        /// through setters in any order, since no property depends on another's value.
        /// </summary>
        public AccountRecord()
        {

        }
        /// <summary>
        /// Copies each argument into the field with the same number, value1 into field1 and value3
        /// to value22 into field3 to field22, 21 arguments in all, with no check, so null or empty
        /// arguments are stored as given. Example: new AccountRecord("a", "c", ...) reads back
        /// Field1 "a", Field3 "c" and Field2 null. None of the named properties, such as
        /// QuestionBankID, are touched.
        /// </summary>
        public AccountRecord(string value1, string value3, string value4, string value5, string value6, string value7, string value8, string value9, string value10, string value11, string value12, string value13, string value14, string value15, string value16, string value17, string value18, string value19, string value20, string value21, string value22)
        {
            field1 = value1;
            // The this. prefix changes nothing here: no parameter or local shares a field's name,
            // so this assigns the same field the unprefixed lines would.
            this.field3 = value3;
            field4 = value4;
            field5 = value5;
            field6 = value6;
            field7 = value7;
            field8 = value8;
            field9 = value9;
            field10 = value10;
            field11 = value11;
            field12 = value12;
            field13 = value13;
            field14 = value14;
            field15 = value15;
            field16 = value16;
            field17 = value17;
            field18 = value18;
            field19 = value19;
            field20 = value20;
            this.field21 = value21;
            field22 = value22;
        }

        /// <summary>
        /// Field27 and Field23 are declared ahead of Field1, which has no effect on behaviour; both
        /// are filled only through these setters.
        /// </summary>
        public string Field27
        {
            get { return field27; }
            set { field27 = value; }
        }
        public string Field23
        {
            get { return field23; }
            set { field23 = value; }
        }
        /// <summary>
        /// The numbered accessors return the stored reference unchanged and store whatever they are
        /// given, null included, without reading or writing any named property.
        /// </summary>
        public string Field1
        {
            get { return field1; }
            set { field1 = value; }
        }
        public string Field2
        {
            get { return field2; }
            set { field2 = value; }
        }
        public string Field3
        {
            get { return field3; }
            set { field3 = value; }
        }
        public string Field4
        {
            get { return field4; }
            set { field4 = value; }
        }
        public string Field5
        {
            get { return field5; }
            set { field5 = value; }
        }
        public string Field6
        {
            get { return field6; }
            set { field6 = value; }
        }
        public string Field7
        {
            get { return field7; }
            set { field7 = value; }
        }
        public string Field8
        {
            get { return field8; }
            set { field8 = value; }
        }
        public string Field9
        {
            get { return field9; }
            set { field9 = value; }
        }
        public string Field10
        {
            get { return field10; }
            set { field10 = value; }
        }
        public string Field11
        {
            get { return field11; }
            set { field11 = value; }
        }
        public string Field12
        {
            get { return field12; }
            set { field12 = value; }
        }
        public string Field13
        {
            get { return field13; }
            set { field13 = value; }
        }
        public string Field14
        {
            get { return field14; }
            set { field14 = value; }
        }
        public string Field15
        {
            get { return field15; }
            set { field15 = value; }
        }
        public string Field16
        {
            get { return field16; }
            set { field16 = value; }
        }
        public string Field17
        {
            get { return field17; }
            set { field17 = value; }
        }
        public string Field18
        {
            get { return field18; }
            set { field18 = value; }
        }
        public string Field19
        {
            get { return field19; }
            set { field19 = value; }
        }
        public string Field20
        {
            get { return field20; }
            set { field20 = value; }
        }
        public string Field21
        {
            get { return field21; }
            set { field21 = value; }
        }
        public string Field22
        {
            get { return field22; }
            set { field22 = value; }
        }
        public string Field24
        {
            get { return field24; }
            set { field24 = value; }
        }
        public string Field25
        {
            get { return field25; }
            set { field25 = value; }
        }
        public string Field26
        {
            get { return field26; }
            set { field26 = value; }
        }
        public string Field28
        {
            get { return field28; }
            set { field28 = value; }
        }

        // The values that the pages and the data access read and write by these names.
        private string _QuestionBankID;
        /// <summary>
        /// QuestionBankID and QuestionBankId are one value, but OldQuestionBankID,
        /// BelongQuestionBankId and QuestionBankIdHide each have their own field, and nothing in
        /// the class keeps them in step with this one.
        /// </summary>
        public string QuestionBankID
        {
            get
            {
                return this._QuestionBankID;
            }
            set
            {
                this._QuestionBankID = value;
            }
        }

        /// <summary>
        /// The same value as QuestionBankID: callers spell the name both ways.
        /// </summary>
        public string QuestionBankId
        {
            // The getter goes through the QuestionBankID property rather than its field, so
            // whatever that property's accessors do also happens under this spelling.
            get
            {
                return this.QuestionBankID;
            }
            // Setting either spelling overwrites the single field _QuestionBankID, so the last
            // write wins for both: after QuestionBankID = "7" and then QuestionBankId = "9", both
            // names read "9".
            set
            {
                this.QuestionBankID = value;
            }
        }

        private string _OldQuestionBankID;
        /// <summary>
        /// Separate from QuestionBankID: assigning one leaves the other as it was.
        /// </summary>
        public string OldQuestionBankID
        {
            get
            {
                return this._OldQuestionBankID;
            }
            set
            {
                this._OldQuestionBankID = value;
            }
        }

        private string _QuestionTypeId;
        /// <summary>
        /// Here the Id spelling owns the field and QuestionTypeID delegates to it, the reverse of
        /// the QuestionBankID pair; either spelling still reads and writes _QuestionTypeId.
        /// </summary>
        public string QuestionTypeId
        {
            get
            {
                return this._QuestionTypeId;
            }
            set
            {
                this._QuestionTypeId = value;
            }
        }

        /// <summary>
        /// The same value as QuestionTypeId: callers spell the name both ways.
        /// </summary>
        public string QuestionTypeID
        {
            get
            {
                return this.QuestionTypeId;
            }
            set
            {
                this.QuestionTypeId = value;
            }
        }

        private string _UserId;
        /// <summary>
        /// Neither constructor fills UserId; it stays null until one of its two spellings is set.
        /// </summary>
        public string UserId
        {
            get
            {
                return this._UserId;
            }
            set
            {
                this._UserId = value;
            }
        }

        /// <summary>
        /// The same value as UserId: callers spell the name both ways.
        /// </summary>
        public string UserID
        {
            // The two names differ only in letter case, which C# treats as two separate members;
            // both compile and both resolve to _UserId.
            get
            {
                return this.UserId;
            }
            set
            {
                this.UserId = value;
            }
        }

        private string _StateId;
        public string StateId
        {
            get
            {
                return this._StateId;
            }
            set
            {
                this._StateId = value;
            }
        }

        /// <summary>
        /// The same value as StateId: callers spell the name both ways.
        /// </summary>
        public string StateID
        {
            get
            {
                return this.StateId;
            }
            set
            {
                this.StateId = value;
            }
        }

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

        /// <summary>
        /// The same value as KnowledgeId: callers spell the name both ways.
        /// </summary>
        public string KnowledgeID
        {
            get
            {
                return this.KnowledgeId;
            }
            set
            {
                this.KnowledgeId = value;
            }
        }

        private string _DifficultyId;
        public string DifficultyId
        {
            get
            {
                return this._DifficultyId;
            }
            set
            {
                this._DifficultyId = value;
            }
        }

        /// <summary>
        /// The same value as DifficultyId: callers spell the name both ways.
        /// </summary>
        public string DifficultyID
        {
            get
            {
                return this.DifficultyId;
            }
            set
            {
                this.DifficultyId = value;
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

        /// <summary>
        /// The same value as SubjectId: callers spell the name both ways.
        /// </summary>
        public string SubjectID
        {
            get
            {
                return this.SubjectId;
            }
            set
            {
                this.SubjectId = value;
            }
        }

        private string _QuestionPre;
        /// <summary>
        /// QuestionPre, QuestionContent and the text properties after them are opaque to this
        /// class: no length limit, encoding or markup handling is applied on get or set.
        /// </summary>
        public string QuestionPre
        {
            get
            {
                return this._QuestionPre;
            }
            set
            {
                this._QuestionPre = value;
            }
        }

        private string _QuestionContent;
        public string QuestionContent
        {
            get
            {
                return this._QuestionContent;
            }
            set
            {
                this._QuestionContent = value;
            }
        }

        private string _AnswerOptions;
        /// <summary>
        /// AnswerOptions, CorrectAnswer and AnswerScores are three independent strings; nothing
        /// here checks that they agree with one another.
        /// </summary>
        public string AnswerOptions
        {
            get
            {
                return this._AnswerOptions;
            }
            set
            {
                this._AnswerOptions = value;
            }
        }

        private string _CorrectAnswer;
        public string CorrectAnswer
        {
            get
            {
                return this._CorrectAnswer;
            }
            set
            {
                this._CorrectAnswer = value;
            }
        }

        private string _AnswerScores;
        public string AnswerScores
        {
            get
            {
                return this._AnswerScores;
            }
            set
            {
                this._AnswerScores = value;
            }
        }

        private string _OptionOrdered;
        public string OptionOrdered
        {
            get
            {
                return this._OptionOrdered;
            }
            set
            {
                this._OptionOrdered = value;
            }
        }

        private string _AnswerMemo;
        public string AnswerMemo
        {
            get
            {
                return this._AnswerMemo;
            }
            set
            {
                this._AnswerMemo = value;
            }
        }

        private string _IsShare;
        /// <summary>
        /// IsShare is text, not a bool, so any string, null included, is accepted; turning it into
        /// a flag is left to whoever reads it.
        /// </summary>
        public string IsShare
        {
            get
            {
                return this._IsShare;
            }
            set
            {
                this._IsShare = value;
            }
        }

        private string _AttendFile;
        public string AttendFile
        {
            get
            {
                return this._AttendFile;
            }
            set
            {
                this._AttendFile = value;
            }
        }

        private string _Extra18;
        /// <summary>
        /// The ExtraN properties are plain string slots like the rest, with no tie to one another
        /// or to the numbered FieldN properties.
        /// </summary>
        public string Extra18
        {
            get
            {
                return this._Extra18;
            }
            set
            {
                this._Extra18 = value;
            }
        }

        private string _Extra13;
        public string Extra13
        {
            get
            {
                return this._Extra13;
            }
            set
            {
                this._Extra13 = value;
            }
        }

        private string _Extra14;
        public string Extra14
        {
            get
            {
                return this._Extra14;
            }
            set
            {
                this._Extra14 = value;
            }
        }

        private string _CorrectCount;
        /// <summary>
        /// A count kept as a string: "3" is stored as the text "3", and an empty or non-numeric
        /// value is stored just as readily, so callers that do arithmetic must parse it and handle
        /// a failed parse.
        /// </summary>
        public string CorrectCount
        {
            get
            {
                return this._CorrectCount;
            }
            set
            {
                this._CorrectCount = value;
            }
        }

        private string _Extra15;
        public string Extra15
        {
            get
            {
                return this._Extra15;
            }
            set
            {
                this._Extra15 = value;
            }
        }

        private string _Extra16;
        public string Extra16
        {
            get
            {
                return this._Extra16;
            }
            set
            {
                this._Extra16 = value;
            }
        }

        private string _QuestionScore;
        /// <summary>
        /// Like CorrectCount, a number in text form; parsing it, including how a decimal separator
        /// is read, is up to the caller.
        /// </summary>
        public string QuestionScore
        {
            get
            {
                return this._QuestionScore;
            }
            set
            {
                this._QuestionScore = value;
            }
        }

        private string _Extra3;
        public string Extra3
        {
            get
            {
                return this._Extra3;
            }
            set
            {
                this._Extra3 = value;
            }
        }

        private string _Extra17;
        public string Extra17
        {
            get
            {
                return this._Extra17;
            }
            set
            {
                this._Extra17 = value;
            }
        }

        private string _BelongQuestionBankId;
        /// <summary>
        /// Has its own field and does not follow QuestionBankID or QuestionBankIdHide.
        /// </summary>
        public string BelongQuestionBankId
        {
            get
            {
                return this._BelongQuestionBankId;
            }
            set
            {
                this._BelongQuestionBankId = value;
            }
        }

        private string _ReferenceId;
        /// <summary>
        /// ReferenceId and OriginalReferenceId are two fields; setting one leaves the other
        /// unchanged.
        /// </summary>
        public string ReferenceId
        {
            get
            {
                return this._ReferenceId;
            }
            set
            {
                this._ReferenceId = value;
            }
        }

        private string _OriginalReferenceId;
        public string OriginalReferenceId
        {
            get
            {
                return this._OriginalReferenceId;
            }
            set
            {
                this._OriginalReferenceId = value;
            }
        }

        private string _Condition;
        public string Condition
        {
            get
            {
                return this._Condition;
            }
            set
            {
                this._Condition = value;
            }
        }

        private string _BankTypes;
        /// <summary>
        /// BankTypes and BankType, further down, differ by one letter but are two fields; writing
        /// one does not change the other.
        /// </summary>
        public string BankTypes
        {
            get
            {
                return this._BankTypes;
            }
            set
            {
                this._BankTypes = value;
            }
        }

        private string _SortNum;
        /// <summary>
        /// Held as text, so ordering records by SortNum as strings puts "10" before "9"; numeric
        /// order needs the values parsed first.
        /// </summary>
        public string SortNum
        {
            get
            {
                return this._SortNum;
            }
            set
            {
                this._SortNum = value;
            }
        }

        private string _VideoFile;
        public string VideoFile
        {
            get
            {
                return this._VideoFile;
            }
            set
            {
                this._VideoFile = value;
            }
        }

        private string _VideoReadNum;
        public string VideoReadNum
        {
            get
            {
                return this._VideoReadNum;
            }
            set
            {
                this._VideoReadNum = value;
            }
        }

        private string _SelectCount;
        public string SelectCount
        {
            get
            {
                return this._SelectCount;
            }
            set
            {
                this._SelectCount = value;
            }
        }

        private string _NeedCheck;
        /// <summary>
        /// Like IsShare, a string rather than a bool, accepted as given.
        /// </summary>
        public string NeedCheck
        {
            get
            {
                return this._NeedCheck;
            }
            set
            {
                this._NeedCheck = value;
            }
        }

        private string _BankType;
        public string BankType
        {
            get
            {
                return this._BankType;
            }
            set
            {
                this._BankType = value;
            }
        }

        private string _CustomProperties;
        /// <summary>
        /// One string for the whole value; the class keeps no structure inside it.
        /// </summary>
        public string CustomProperties
        {
            get
            {
                return this._CustomProperties;
            }
            set
            {
                this._CustomProperties = value;
            }
        }

        private string _QuestionBankIdHide;
        /// <summary>
        /// Last of the named properties; no constructor sets any of them, so each starts null.
        /// </summary>
        public string QuestionBankIdHide
        {
            get
            {
                return this._QuestionBankIdHide;
            }
            set
            {
                this._QuestionBankIdHide = value;
            }
        }
    }
}
