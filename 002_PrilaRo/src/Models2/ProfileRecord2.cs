/*
 * Holds a record's values as strings in two independent groups: 19 numbered FieldN properties over
 * field1 to field19, and named properties over underscore-prefixed fields, four of them with names
 * beginning with x. The 16-argument constructor fills numbered fields only, so named ones such as
 * TeachName or Content start null and are filled through setters. No accessor converts or checks a
 * value, none links the two groups, and TeachTypeId with TeachTypeID is the only pair of names
 * sharing one field.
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
    /// Besides the constructors there are only accessors; equality is by reference, so two
    /// instances holding equal strings are still different objects.
    /// </summary>
    public class ProfileRecord2
    {
        /// <summary>
        /// The constructor fills field1 and field3 to field17; field2, field18 and field19 have no
        /// parameter and stay null until their setters run.
        /// </summary>
        private string field1;
        private string field2;
        private string field3;
        private string field4;
        private string field5;
        private string field6;
        private string field7;
        private string field8;
        private string field9;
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

        /// <summary>
        /// Leaves all fields null, numbered and named.
        /// </summary>
        public ProfileRecord2()
        {

        }
        /// <summary>
        /// Copies 16 arguments by number, value1 into field1 and value3 to value17 into field3 to
        /// field17, with no checks, so nulls pass straight through. Example: new
        /// ProfileRecord2("a", "c", ...) reads back Field1 "a", Field3 "c", Field2 null and
        /// TeachName null.
        /// </summary>
        public ProfileRecord2(string value1, string value3, string value4, string value5, string value6, string value7, string value8, string value9, string value10, string value11, string value12, string value13, string value14, string value15, string value16, string value17)
        {
            field1 = value1;
            this.field3 = value3;
            field4 = value4;
            field5 = value5;
            field6 = value6;
            field7 = value7;
            field8 = value8;
            field9 = value9;
            // The this. prefix is only a prefix here; no parameter shares the name, so the same
            // field is assigned as on the other lines.
            this.field10 = value10;
            field11 = value11;
            field12 = value12;
            field13 = value13;
            this.field14 = value14;
            field15 = value15;
            field16 = value16;
            field17 = value17;
        }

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
        /// <summary>
        /// Field18 and Field19 are outside the constructor's range, so these setters are the only
        /// way to fill them.
        /// </summary>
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

        // The values that the pages and the data access read and write by these names.
        private string _x76d9ab2fe869bf71;
        /// <summary>
        /// This and the three x-named properties after it store and return their strings like any
        /// other; no other member of the class refers to them.
        /// </summary>
        public string x76d9ab2fe869bf71
        {
            get
            {
                return this._x76d9ab2fe869bf71;
            }
            set
            {
                this._x76d9ab2fe869bf71 = value;
            }
        }

        private string _x5c3d4eea3455c0ad;
        public string x5c3d4eea3455c0ad
        {
            get
            {
                return this._x5c3d4eea3455c0ad;
            }
            set
            {
                this._x5c3d4eea3455c0ad = value;
            }
        }

        private string _xf37a82246aae7549;
        public string xf37a82246aae7549
        {
            get
            {
                return this._xf37a82246aae7549;
            }
            set
            {
                this._xf37a82246aae7549 = value;
            }
        }

        private string _x6b4d92744aa61b58;
        public string x6b4d92744aa61b58
        {
            get
            {
                return this._x6b4d92744aa61b58;
            }
            set
            {
                this._x6b4d92744aa61b58 = value;
            }
        }

        private string _UserId;
        /// <summary>
        /// Unlike TeachTypeId, UserId has no ID-spelled twin in this class.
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

        private string _TeachTypeId;
        public string TeachTypeId
        {
            get
            {
                return this._TeachTypeId;
            }
            set
            {
                this._TeachTypeId = value;
            }
        }

        /// <summary>
        /// The same value as TeachTypeId: callers spell the name both ways.
        /// </summary>
        public string TeachTypeID
        {
            // Delegates to TeachTypeId rather than to the field, so both spellings share
            // _TeachTypeId and any behaviour of that property: setting TeachTypeID = "5" and then
            // reading TeachTypeId gives "5".
            get
            {
                return this.TeachTypeId;
            }
            set
            {
                this.TeachTypeId = value;
            }
        }

        private string _TeachCode;
        public string TeachCode
        {
            get
            {
                return this._TeachCode;
            }
            set
            {
                this._TeachCode = value;
            }
        }

        private string _TeachName;
        public string TeachName
        {
            get
            {
                return this._TeachName;
            }
            set
            {
                this._TeachName = value;
            }
        }

        private string _PreparedUnit;
        public string PreparedUnit
        {
            get
            {
                return this._PreparedUnit;
            }
            set
            {
                this._PreparedUnit = value;
            }
        }

        private string _PreparedDate;
        /// <summary>
        /// A date kept as text: no format is enforced or parsed here, and comparing two of these
        /// strings compares characters, not points in time.
        /// </summary>
        public string PreparedDate
        {
            get
            {
                return this._PreparedDate;
            }
            set
            {
                this._PreparedDate = value;
            }
        }

        private string _Author;
        public string Author
        {
            get
            {
                return this._Author;
            }
            set
            {
                this._Author = value;
            }
        }

        private string _Officer;
        public string Officer
        {
            get
            {
                return this._Officer;
            }
            set
            {
                this._Officer = value;
            }
        }

        private string _Editor;
        public string Editor
        {
            get
            {
                return this._Editor;
            }
            set
            {
                this._Editor = value;
            }
        }

        private string _KeyWord;
        public string KeyWord
        {
            get
            {
                return this._KeyWord;
            }
            set
            {
                this._KeyWord = value;
            }
        }

        private string _PageCount;
        /// <summary>
        /// PageCount and WordCount are counts held as strings; a caller adding or comparing them
        /// must parse first, since as text "100" sorts before "20".
        /// </summary>
        public string PageCount
        {
            get
            {
                return this._PageCount;
            }
            set
            {
                this._PageCount = value;
            }
        }

        private string _WordCount;
        public string WordCount
        {
            get
            {
                return this._WordCount;
            }
            set
            {
                this._WordCount = value;
            }
        }

        private string _Content;
        /// <summary>
        /// Stored exactly as given, with no encoding or length handling, so any markup in it comes
        /// back unchanged.
        /// </summary>
        public string Content
        {
            get
            {
                return this._Content;
            }
            set
            {
                this._Content = value;
            }
        }

        private string _Memo;
        public string Memo
        {
            get
            {
                return this._Memo;
            }
            set
            {
                this._Memo = value;
            }
        }

        private string _SortNum;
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

        private string _ViewCount;
        /// <summary>
        /// Raising this takes a read, a parse, an add and a write by the caller; the property
        /// itself only replaces the string.
        /// </summary>
        public string ViewCount
        {
            get
            {
                return this._ViewCount;
            }
            set
            {
                this._ViewCount = value;
            }
        }

        private string _PageImage;
        public string PageImage
        {
            get
            {
                return this._PageImage;
            }
            set
            {
                this._PageImage = value;
            }
        }

        private string _TeachID;
        /// <summary>
        /// TeachID, OldTeachID, TeachTypeId and TeachListId each keep their own field; assigning
        /// one does not change another.
        /// </summary>
        public string TeachID
        {
            get
            {
                return this._TeachID;
            }
            set
            {
                this._TeachID = value;
            }
        }

        private string _OldTeachID;
        public string OldTeachID
        {
            get
            {
                return this._OldTeachID;
            }
            set
            {
                this._OldTeachID = value;
            }
        }

        private string _TeachListIdHide;
        /// <summary>
        /// Not derived from TeachListId below; a caller sets each of the two on its own.
        /// </summary>
        public string TeachListIdHide
        {
            get
            {
                return this._TeachListIdHide;
            }
            set
            {
                this._TeachListIdHide = value;
            }
        }

        private string _TeachListId;
        public string TeachListId
        {
            get
            {
                return this._TeachListId;
            }
            set
            {
                this._TeachListId = value;
            }
        }
    }
}
