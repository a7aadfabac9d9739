using System.Web.Security;
using System.Web;
using System.Data.SqlClient;
using System.Xml.XPath;

namespace Models2
{
/// <summary>
/// Mutable holder of four text fields. The parameterless constructor leaves every field null.
/// </summary>
public class FourPartRecord
{	private string key;
	private string id;
	private string name;
	private string code;

	public FourPartRecord()
	{
	}

	/// <summary>
	/// Code is the second argument and Name the third. Key stays null until assigned.
	/// </summary>
	public FourPartRecord(
		string id,
		string code,
		string name)
	{
		this.id = id;
		this.code = code;
		this.name = name;
	}


	public string Name
	{
		get
		{
			return name;
		}
		set
		{
			name = value;
		}
	}

	public string Code
	{
		get
		{
			return code;
		}
		set
		{
			code = value;
		}
	}
	public string Key
	{
		get
		{
			return key;
		}
		set
		{
			key = value;
		}
	}

	public string Id
	{
		get
		{
			return id;
		}
		set
		{
			id = value;
		}
	}
}


/// <summary>
/// Mutable holder of four text fields. The parameterless constructor leaves every field null.
/// </summary>
public class FourPartRecordAlt
{
	private string key;
	private string itemId;
	private string remark;
	private string itemName;

	public FourPartRecordAlt()
	{
	}

	/// <summary>
	/// ItemName comes before Remark here. Key stays null until assigned.
	/// </summary>
	public FourPartRecordAlt(
		string itemId,
		string itemName,
		string remark)
	{
		this.itemId = itemId;
		this.itemName = itemName;
		this.remark = remark;
	}

	public string Remark
	{
		get
		{
			return remark;
		}
		set
		{
			remark = value;
		}
	}

	public string ItemName
	{
		get
		{
			return itemName;
		}
		set
		{
			itemName = value;
		}
	}

	public string ItemId
	{
		get
		{
			return itemId;
		}
		set
		{
			itemId = value;
		}
	}

	public string Key
	{
		get
		{
			return key;
		}
		set
		{
			key = value;
		}
	}

	// The values that the pages and the data access read and write by these names.
	private string _PositionID;
	public string PositionID
	{
		get
		{
			return this._PositionID;
		}
		set
		{
			this._PositionID = value;
		}
	}

	/// <summary>
	/// The same value as PositionID: callers spell the name both ways.
	/// </summary>
	public string PositionId
	{
		get
		{
			return this.PositionID;
		}
		set
		{
			this.PositionID = value;
		}
	}

	private string _PositionName;
	public string PositionName
	{
		get
		{
			return this._PositionName;
		}
		set
		{
			this._PositionName = value;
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

	private string _PositionIDHide;
	public string PositionIDHide
	{
		get
		{
			return this._PositionIDHide;
		}
		set
		{
			this._PositionIDHide = value;
		}
	}

	/// <summary>
	/// The same value as PositionID (the position's id): the position page writes that name, SqlDataGateway
	/// reads this one.
	/// </summary>
	public string PositionCode
	{
		get
		{
			return this.PositionID;
		}
		set
		{
			this.PositionID = value;
		}
	}

	/// <summary>
	/// The same value as PositionIDHide (the id the position had): the position page writes that name,
	/// SqlDataGateway reads this one.
	/// </summary>
	public string OriginalPositionCode
	{
		get
		{
			return this.PositionIDHide;
		}
		set
		{
			this.PositionIDHide = value;
		}
	}
}

/// <summary>
/// Mutable holder of six text fields. The parameterless constructor leaves every field null.
/// </summary>
public class SixPartRecord
{
	private string key;
	private string recordId;
	private string content;
	private string title;
	private string category;
	private string extra;

	public SixPartRecord()
	{
	}

	/// <summary>
	/// Title comes before Content here. Key and Extra stay null until assigned.
	/// </summary>
	public SixPartRecord(
		string recordId,
		string title,
		string content,
		string category)
	{
		this.recordId = recordId;
		this.title = title;
		this.content = content;
		this.category = category;
	}

	public string Content
	{
		get
		{
			return content;
		}
		set
		{
			content = value;
		}
	}

	public string Extra
	{
		get
		{
			return extra;
		}
		set
		{
			extra = value;
		}
	}

	public string Title
	{
		get
		{
			return title;
		}
		set
		{
			title = value;
		}
	}

	public string Category
	{
		get
		{
			return category;
		}
		set
		{
			category = value;
		}
	}

	public string RecordId
	{
		get
		{
			return recordId;
		}
		set
		{
			recordId = value;
		}
	}

	public string Key
	{
		get
		{
			return key;
		}
		set
		{
			key = value;
		}
	}

	// The values that the pages and the data access read and write by these names.
	private string _SourceKey;
	public string SourceKey
	{
		get
		{
			return this._SourceKey;
		}
		set
		{
			this._SourceKey = value;
		}
	}

	private string _TargetKey;
	public string TargetKey
	{
		get
		{
			return this._TargetKey;
		}
		set
		{
			this._TargetKey = value;
		}
	}
}

/// <summary>
/// Mutable holder of eight text fields. Score is kept as text, so no numeric range is enforced.
/// </summary>
public class EightPartRecord
{
	private string key, entryId,
		description, title,
		kind, status,
		score, note;

	public EightPartRecord()
	{
	}

	/// <summary>
	/// Title comes before Description here. Key and Note stay null until assigned.
	/// </summary>
	public EightPartRecord(
		string entryId,
		string title,
		string description,
		string kind,
		string status,
		string score)
	{
		this.entryId = entryId;
		this.title = title;
		this.description = description;
		this.kind = kind;
		this.status = status;
		this.score = score;
	}

	public string Description
	{
		get
		{
			return description;
		}
		set
		{
			description = value;
		}
	}

	public string Title
	{
		get
		{
			return title;
		}
		set
		{
			title = value;
		}
	}

	public string EntryId
	{
		get
		{
			return entryId;
		}
		set
		{
			entryId = value;
		}
	}

	public string Kind
	{
		get
		{
			return kind;
		}
		set
		{
			kind = value;
		}
	}

	public string Status
	{
		get
		{
			return status;
		}
		set
		{
			status = value;
		}
	}


	public string Score
	{
		get
		{
			return score;
		}
		set
		{
			score = value;
		}
	}


	public string Note
	{
		get
		{
			return note;
		}
		set
		{
			note = value;
		}
	}
	public string Key
	{
		get
		{
			return key;
		}
		set
		{
			key = value;
		}
	}

	// The values that the pages and the data access read and write by these names.
	private string _PaperListID;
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

	private string _ScoreLevelName;
	public string ScoreLevelName
	{
		get
		{
			return this._ScoreLevelName;
		}
		set
		{
			this._ScoreLevelName = value;
		}
	}

	private string _ScoreLevelStart;
	public string ScoreLevelStart
	{
		get
		{
			return this._ScoreLevelStart;
		}
		set
		{
			this._ScoreLevelStart = value;
		}
	}

	private string _ScoreLevelEnd;
	public string ScoreLevelEnd
	{
		get
		{
			return this._ScoreLevelEnd;
		}
		set
		{
			this._ScoreLevelEnd = value;
		}
	}

	private string _ScoreLevelCode;
	public string ScoreLevelCode
	{
		get
		{
			return this._ScoreLevelCode;
		}
		set
		{
			this._ScoreLevelCode = value;
		}
	}

	private string _CreditGet;
	public string CreditGet
	{
		get
		{
			return this._CreditGet;
		}
		set
		{
			this._CreditGet = value;
		}
	}

	private string _ScoreLevelIDHide;
	public string ScoreLevelIDHide
	{
		get
		{
			return this._ScoreLevelIDHide;
		}
		set
		{
			this._ScoreLevelIDHide = value;
		}
	}

	private string _ScoreLevelID;
	public string ScoreLevelID
	{
		get
		{
			return this._ScoreLevelID;
		}
		set
		{
			this._ScoreLevelID = value;
		}
	}
}

/// <summary>
/// Holds fifteen text fields. Prefix is stored separately so ShortCode can strip it from Code.
/// </summary>
public class FifteenPartRecord
{
	private string key;
	private string code;
	private string prefix;
	private string caption;
	private string level;
	private string category;
	private string score;
	private string detail;
	private string options;
	private string analysis;
	private string source;
	private string tag;
	private string memo;
	private string remark;
	private string flag;

	public FifteenPartRecord()
	{
	}

	/// <summary>
	/// Caption comes before Prefix here, unlike the field order. Key and Flag stay null until set
	/// through their properties.
	/// </summary>
	public FifteenPartRecord(
		string code,
		string caption,
		string prefix,
		string level,
		string category,
		string score,
		string detail,
		string options,
		string analysis,
		string source,
		string tag,
		string memo,
		string remark)
	{
		this.code = code;
		this.caption = caption;
		this.prefix = prefix;
		this.level = level;
		this.category = category;
		this.score = score;
		this.detail = detail;
		this.options = options;
		this.analysis = analysis;
		this.source = source;
		this.tag = tag;
		this.memo = memo;
		this.remark = remark;
	}

	/// <summary>
	/// Read-only view of Code with the first Prefix.Length characters dropped. It never checks that
	/// Code actually begins with Prefix.
	/// </summary>
	public string ShortCode
	{
		get
		{
			// Codes no longer than Prefix, or read while Prefix is unset, are returned whole.
			if (prefix != null && code.Length > prefix.Length)
			{
				// Code "AB123" with Prefix "AB" gives Substring(2, 3), which is "123".
				return code.Substring(prefix.Length, code.Length - prefix.Length);
			}
			else
			{
				return code;
			}
		}
	}

	public string Code
	{
		get
		{
			return code;
		}
		set
		{
			code = value;
		}
	}

	public string Key
	{
		get
		{
			return key;
		}
		set
		{
			key = value;
		}
	}

	public string Caption
	{
		get
		{
			return caption;
		}
		set
		{
			caption = value;
		}
	}

	public string Prefix
	{
		get
		{
			return prefix;
		}
		set
		{
			prefix = value;
		}
	}

	public string Level
	{
		get
		{
			return level;
		}
		set
		{
			level = value;
		}
	}


	public string Category
	{
		get
		{
			return category;
		}
		set
		{
			category = value;
		}
	}

	public string Score
	{
		get
		{
			return score;
		}
		set
		{
			score = value;
		}
	}

	public string Detail
	{
		get
		{
			return detail;
		}
		set
		{
			detail = value;
		}
	}

	public string Options
	{
		get
		{
			return options;
		}
		set
		{
			options = value;
		}
	}

	public string Analysis
	{
		get
		{
			return analysis;
		}
		set
		{
			analysis = value;
		}
	}

	public string Source
	{
		get
		{
			return source;
		}
		set
		{
			source = value;
		}
	}

	public string Tag
	{
		get
		{
			return tag;
		}
		set
		{
			tag = value;
		}
	}

	public string Memo
	{
		get
		{
			return memo;
		}
		set
		{
			memo = value;
		}
	}

	public string Remark
	{
		get
		{
			return remark;
		}
		set
		{
			remark = value;
		}
	}

	public string Flag
	{
		get
		{
			return flag;
		}
		set
		{
			flag = value;
		}
	}


	// The values that the pages and the data access read and write by these names.
	private string _ModuleID;
	public string ModuleID
	{
		get
		{
			return this._ModuleID;
		}
		set
		{
			this._ModuleID = value;
		}
	}

	/// <summary>
	/// The same value as ModuleID: callers spell the name both ways.
	/// </summary>
	public string ModuleId
	{
		get
		{
			return this.ModuleID;
		}
		set
		{
			this.ModuleID = value;
		}
	}

	private string _ModuleCode;
	public string ModuleCode
	{
		get
		{
			return this._ModuleCode;
		}
		set
		{
			this._ModuleCode = value;
		}
	}

	private string _ModuleName;
	public string ModuleName
	{
		get
		{
			return this._ModuleName;
		}
		set
		{
			this._ModuleName = value;
		}
	}

	private string _MenuModel;
	public string MenuModel
	{
		get
		{
			return this._MenuModel;
		}
		set
		{
			this._MenuModel = value;
		}
	}

	/// <summary>
	/// The same value as Memo (the module's description): the page writes this name, the data access reads that one.
	/// </summary>
	public string MenuModelKey
	{
		get
		{
			return this.Memo;
		}
		set
		{
			this.Memo = value;
		}
	}

	/// <summary>
	/// The same value as ModuleJS (the module's script): the page writes this name, the data access reads that one.
	/// </summary>
	public string LinkUrlModel
	{
		get
		{
			return this.ModuleJS;
		}
		set
		{
			this.ModuleJS = value;
		}
	}

	/// <summary>
	/// The same value as ModuleURL (the module's link): the page writes this name, the data access reads that one.
	/// </summary>
	public string Url
	{
		get
		{
			return this.ModuleURL;
		}
		set
		{
			this.ModuleURL = value;
		}
	}

	/// <summary>
	/// The same value as Image1 (the first image): the page writes this name, the data access reads that one.
	/// </summary>
	public string ImageUrl1
	{
		get
		{
			return this.Image1;
		}
		set
		{
			this.Image1 = value;
		}
	}

	/// <summary>
	/// The same value as Image2 (the second image): the page writes this name, the data access reads that one.
	/// </summary>
	public string ImageUrl2
	{
		get
		{
			return this.Image2;
		}
		set
		{
			this.Image2 = value;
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
	/// The same value as StateID: callers spell the name both ways.
	/// </summary>
	public string StateId
	{
		get
		{
			return this.StateID;
		}
		set
		{
			this.StateID = value;
		}
	}

	/// <summary>
	/// The same value as ParentModuleID (the upper module's id): the page writes this name, the data access reads that one.
	/// </summary>
	public string ParentId
	{
		get
		{
			return this.ParentModuleID;
		}
		set
		{
			this.ParentModuleID = value;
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

	private string _ModuleIDHide;
	public string ModuleIDHide
	{
		get
		{
			return this._ModuleIDHide;
		}
		set
		{
			this._ModuleIDHide = value;
		}
	}

	/// <summary>
	/// The same value as ModuleIDHide: callers spell the name both ways.
	/// </summary>
	public string ModuleIdHide
	{
		get
		{
			return this.ModuleIDHide;
		}
		set
		{
			this.ModuleIDHide = value;
		}
	}

	private string _ParentModuleID;
	public string ParentModuleID
	{
		get
		{
			return this._ParentModuleID;
		}
		set
		{
			this._ParentModuleID = value;
		}
	}

	/// <summary>
	/// The same value as ParentModuleID: callers spell the name both ways.
	/// </summary>
	public string ParentModuleId
	{
		get
		{
			return this.ParentModuleID;
		}
		set
		{
			this.ParentModuleID = value;
		}
	}

	/// <summary>
	/// The same value as ModuleCode, in the search the module code searched for: the module page writes that
	/// name, ModuleService reads this one.
	/// </summary>
	public string SearchCode
	{
		get
		{
			return this.ModuleCode;
		}
		set
		{
			this.ModuleCode = value;
		}
	}

	/// <summary>
	/// The same value as ModuleName, in the search the module name searched for: the module page writes that
	/// name, ModuleService reads this one.
	/// </summary>
	public string SearchName
	{
		get
		{
			return this.ModuleName;
		}
		set
		{
			this.ModuleName = value;
		}
	}

	private string _ParentModuleIdEquals;
	public string ParentModuleIdEquals
	{
		get
		{
			return this._ParentModuleIdEquals;
		}
		set
		{
			this._ParentModuleIdEquals = value;
		}
	}

	private string _ModuleJS;
	public string ModuleJS
	{
		get
		{
			return this._ModuleJS;
		}
		set
		{
			this._ModuleJS = value;
		}
	}

	private string _ModuleURL;
	public string ModuleURL
	{
		get
		{
			return this._ModuleURL;
		}
		set
		{
			this._ModuleURL = value;
		}
	}

	private string _ModuleLevel;
	public string ModuleLevel
	{
		get
		{
			return this._ModuleLevel;
		}
		set
		{
			this._ModuleLevel = value;
		}
	}

	private string _Image1;
	public string Image1
	{
		get
		{
			return this._Image1;
		}
		set
		{
			this._Image1 = value;
		}
	}

	private string _Image2;
	public string Image2
	{
		get
		{
			return this._Image2;
		}
		set
		{
			this._Image2 = value;
		}
	}
}

/// <summary>
/// Mutable holder of twelve text fields. The parameterless constructor leaves every field null.
/// </summary>
public class TwelvePartRecord
{
	private string key;
	private string name;
	private string caption;
	private string number;
	private string group;
	private string detail;
	private string points;
	private string order;
	private string state;
	private string remark;
	private string label;
	private string memo;

	public TwelvePartRecord()
	{
	}

	/// <summary>
	/// Positional order is name, number, caption, which differs from the field order. Key, Label
	/// and Memo stay null until set.
	/// </summary>
	public TwelvePartRecord(
		string name,
		string number,
		string caption,
		string group,
		string detail,
		string points,
		string order,
		string state,
		string remark)
	{
		this.name = name;
		this.number = number;
		this.caption = caption;
		this.group = group;
		this.detail = detail;
		this.points = points;
		this.order = order;
		this.state = state;
		this.remark = remark;
	}

	public string Name
	{
		get
		{
			return name;
		}
		set
		{
			name = value;
		}
	}

	public string Key
	{
		get
		{
			return key;
		}
		set
		{
			key = value;
		}
	}
	public string Number
	{
		get
		{
			return number;
		}
		set
		{
			number = value;
		}
	}
	public string Caption
	{
		get
		{
			return caption;
		}
		set
		{
			caption = value;
		}
	}

	public string Group
	{
		get
		{
			return group;
		}
		set
		{
			group = value;
		}
	}
	public string Detail
	{
		get
		{
			return detail;
		}
		set
		{
			detail = value;
		}
	}
	public string Points
	{
		get
		{
			return points;
		}
		set
		{
			points = value;
		}
	}

	public string Order
	{
		get
		{
			return order;
		}
		set
		{
			order = value;
		}
	}
	public string State
	{
		get
		{
			return state;
		}
		set
		{
			state = value;
		}
	}
	public string Remark
	{
		get
		{
			return remark;
		}
		set
		{
			remark = value;
		}
	}
	public string Label
	{
		get
		{
			return label;
		}
		set
		{
			label = value;
		}
	}
	public string Memo
	{
		get
		{
			return memo;
		}
		set
		{
			memo = value;
		}
	}

	// The values that the pages and the data access read and write by these names.
	private string _GroupID;
	public string GroupID
	{
		get
		{
			return this._GroupID;
		}
		set
		{
			this._GroupID = value;
		}
	}

	private string _GroupIDHide;
	public string GroupIDHide
	{
		get
		{
			return this._GroupIDHide;
		}
		set
		{
			this._GroupIDHide = value;
		}
	}

	private string _UnitCode;
	public string UnitCode
	{
		get
		{
			return this._UnitCode;
		}
		set
		{
			this._UnitCode = value;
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

	private string _GroupName;
	public string GroupName
	{
		get
		{
			return this._GroupName;
		}
		set
		{
			this._GroupName = value;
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

	private string _U_Id;
	public string U_Id
	{
		get
		{
			return this._U_Id;
		}
		set
		{
			this._U_Id = value;
		}
	}

	private string _S_Id;
	public string S_Id
	{
		get
		{
			return this._S_Id;
		}
		set
		{
			this._S_Id = value;
		}
	}

	private string _GroupType;
	public string GroupType
	{
		get
		{
			return this._GroupType;
		}
		set
		{
			this._GroupType = value;
		}
	}
}
}
