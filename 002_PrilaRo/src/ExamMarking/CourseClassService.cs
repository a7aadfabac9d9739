using System;
using System.Collections;
using System.Data;
using System.Data.SqlClient;
using System.Collections.Generic;
using System.Text;

namespace ExamMarking
{
 public class CourseClassService
 {  /// <summary>
  /// 题型数组
  /// </summary>
  private string[] questionTypes;  /// <summary>
  /// 抽题模块的条件;
  /// </summary>
  private Models.UserContext condition;  readonly UserDataAccess.CourseClassRepository repository = new UserDataAccess.CourseClassRepository();  /// <summary>
  /// 数据库枚举
  /// </summary>
  readonly App.Data2.Level databaseLevel = App.Data2.Level.Low;  public readonly int Version = 0;  public CourseClassService(string[] types)
  {   questionTypes = types;  }  public CourseClassService(Models.UserContext userContext)
  {   this.condition = userContext;  }  public CourseClassService(string[] types, Models.UserContext userContext)
  {   questionTypes = types;   this.condition = userContext;  }  public CourseClassService()
  {  }
  public string GetNewId()
  {
    return repository.GetConnectionString();
  }
  /// <summary>
  /// 添加试卷级联信息
  /// </summary>
  /// <param name="parentId">父类</param>
  /// <param name="sortStep">子类</param>
  public void ChangeSortOrder(string parentId, int sortStep, string whereClause)
  {
    switch (databaseLevel)
    {
      case App.Data2.Level.High:
        App.Data2.QueryScripts.ApplyTableUpdate(StringUtil.FromBase64Text("UwBOAEQAXwBDAG8AdQByAHMAZQBDAGwAYQBzAHMAIABjAGMA"), StringUtil.FromBase64Text(""), parentId, StringUtil.FromBase64Text("cwBvAHIAdABOAHUAbQA="), sortStep, whereClause);
        break;
      default:
        App.Data2.QueryScripts.ApplyTableUpdate(StringUtil.FromBase64Text("UwBOAEQAXwBDAG8AdQByAHMAZQBDAGwAYQBzAHMAIABjAGMA"), StringUtil.FromBase64Text(""), parentId, StringUtil.FromBase64Text("cwBvAHIAdABOAHUAbQA="), -(sortStep), whereClause);
        break;
    }
  }
  /// <summary>
  /// 添加试卷分类
  /// </summary>
  /// <param name="parentId">父类</param>
  /// <param name="sortStep">子类</param>
  /// <param name="dto"></param>
  public void ChangeSortOrder(string parentId, int sortStep, Models.CourseClassDto dto)
  {
    App.Data2.CommandSpec t = BuildCommandSpec(dto);
    switch (databaseLevel)
    {
      case App.Data2.Level.High:
        App.Data2.QueryScripts.ApplyTableUpdate(StringUtil.FromBase64Text("UwBOAEQAXwBDAG8AdQByAHMAZQBDAGwAYQBzAHMAIABjAGMA"), StringUtil.FromBase64Text(""), parentId, StringUtil.FromBase64Text("cwBvAHIAdABOAHUAbQA="), sortStep, t.WhereClause, t.Parameters);
        break;
      default:
        App.Data2.QueryScripts.ApplyTableUpdate(StringUtil.FromBase64Text("UwBOAEQAXwBDAG8AdQByAHMAZQBDAGwAYQBzAHMAIABjAGMA"), StringUtil.FromBase64Text(""), parentId, StringUtil.FromBase64Text("cwBvAHIAdABOAHUAbQA="), -(sortStep), t.WhereClause, t.Parameters);
        break;
    }
  }  /// <param name="dto">试卷分类实体</param>
  public string Insert(Models.CourseClassDto dto)
  {
    if (dto.ParentId.IndexOf(dto.ClassId) == 0)
      return StringUtil.FromBase64Text("");
    string temp = repository.ValidateInsert(dto);
    if (!string.IsNullOrEmpty(temp))
      return temp;
    if (string.IsNullOrEmpty(dto.RegCode))
     dto.RegCode = repository.GetNextClassSortNumber();
    SqlConnection conn = App.Data2.SqlHelper.CreateConnection();
    conn.Open();
    SqlTransaction sqlTransaction = conn.BeginTransaction();
    try
    {      string result = repository.Insert(sqlTransaction, dto);
      if (string.IsNullOrEmpty(result) || App.Data2.PasswordHasher.IsNumeric(result))
        result = repository.ReplaceEditors(sqlTransaction, dto.ClassId, dto.IdOrder, StringUtil.FromBase64Text("LQAxAA=="));
      if (string.IsNullOrEmpty(result) || App.Data2.PasswordHasher.IsNumeric(result))
        result = repository.ReplaceViewers(sqlTransaction, dto.ClassId, dto.ClassName, StringUtil.FromBase64Text("LQAxAA=="));
      if (string.IsNullOrEmpty(result) || App.Data2.PasswordHasher.IsNumeric(result))
      { sqlTransaction.Commit(); return ""; }
      sqlTransaction.Rollback();

      return result;
    } catch (Exception ex)
    {
      sqlTransaction.Rollback();
      return ex.Message;
    } finally
    { conn.Close(); }
  }
  /// <summary>
  /// 更新试卷分类
  /// </summary>
  /// <param name="dto">试卷分类实体</param>
  /// <returns>Exception/Success</returns>
  public string Update(Models.CourseClassDto dto)
  {
    if (dto.ParentId.IndexOf(dto.ClassId) == 0)
      return StringUtil.FromBase64Text("");
    string t = repository.ValidateUpdate(dto);
    if (!string.IsNullOrEmpty(t))
      return t;
    if (string.IsNullOrEmpty(dto.EditTime))
    {
      dto.EditTime = DateTime.Now.ToString(StringUtil.FromBase64Text("eQB5AHkAeQAtAE0ATQAtAGQAZAAgAEgASAA6AG0AbQA6AHMAcwA="));
    }
    SqlConnection conn = App.Data2.SqlHelper.CreateConnection();
    conn.Open();
    SqlTransaction transaction = conn.BeginTransaction();
    try
    {      string returnValue = repository.Update(transaction, dto);
      if (string.IsNullOrEmpty(returnValue))
        returnValue = repository.ReplaceEditors(transaction, dto.ClassId, dto.IdOrder, dto.OldParentId);
      if (string.IsNullOrEmpty(returnValue))
        returnValue = repository.ReplaceViewers(transaction, dto.ClassId, dto.ClassName, dto.OldParentId);
      if (dto.ClassId != dto.OldParentId && string.IsNullOrEmpty(returnValue))
        returnValue = repository.ChangeId(transaction, dto.ClassId, dto.OldParentId);
      if (string.IsNullOrEmpty(returnValue))
      {
        transaction.Commit(); return returnValue;
      }
      transaction.Rollback(); return returnValue;
    } catch (Exception ex)
    {
      transaction.Rollback();
      return ex.Message;
    } finally
    { conn.Close(); }

  }
  /// <summary>
  /// 得到最新的试卷分类ID
  /// </summary>
  /// <returns>最新ID</returns>
  public string Delete(string classId)
  {
    return repository.Delete(classId);
  }
  /// <summary>
  /// 添加试卷分类
  /// </summary>
  /// <param name="classId">参数名称</param>
  /// <param name="paramId">参数ID</param>
  /// <returns></returns>
  public string SaveEditUsers(string classId, string paramId)
  {
    Models.CourseClassDto t = repository.Load(classId);
    return repository.ReplaceEditors(classId, paramId);
  }
  /// <summary>
  /// 添加试卷分类，如果有注册码则注册码不变
  /// </summary>
  /// <param name="classId">参数名称</param>
  /// <param name="paramId">参数ID</param>
  /// <returns></returns>
  public string SaveViewUsers(string classId, string paramId)
  {
    Models.CourseClassDto t = repository.Load(classId);
    return repository.ReplaceViewers(classId, paramId);
  }
  /// <summary>
  /// 添加试卷中的单选题信息
  /// </summary>
  /// <param name="paperItems">组成试卷</param>
  /// <param name="regCode">试卷注册符</param>
  public string DeleteOrSetState(string paperItems, string regCode)
  {
    if (!string.IsNullOrEmpty(regCode))
    {
      string[] TestPaper = paperItems.Split(new char[1] {
        ','
      });
      int len = TestPaper.Length;      using (SqlConnection conn = App.Data2.SqlHelper.CreateConnection())
      {
        StringBuilder builder = new StringBuilder();
        conn.Open();
        SqlTransaction ts = conn.BeginTransaction();
        try
        {
          for (int i = 0; i < len; i++)
          {
            string temp;
            if (regCode == StringUtil.FromBase64Text("OQA5AA=="))
            {
              temp = repository.DeleteCourseClass(ts, TestPaper[i]);
              if (!string.IsNullOrEmpty(temp))
              {
                ts.Rollback();
                return temp;
              }
            }
            else
            {
              temp = repository.UpdateState(ts, TestPaper[i], regCode);
            }
            if (!string.IsNullOrEmpty(temp))
             builder.AppendLine(StringUtil.FromBase64Text("cGVuYw==") + TestPaper[i] + StringUtil.FromBase64Text("") + temp);
          }
          ts.Commit();
        } catch (Exception ex)
        {
          ts.Rollback();
          return ex.Message;
        }
        if (builder.Length != 0)
         builder.Insert(0, StringUtil.FromBase64Text(""));
        return builder.ToString();
      }
    } else
    {
      return StringUtil.FromBase64Text("");
    }
  }  /// <summary>
  /// 得到试卷基本信息1、ID 2、ClassName 3、IDOrder 4、ParentId 5、DataTempId 6、RegCode ，包含的视图，如果你需要更多的，请自行修改或者联系我
  /// </summary>
  /// <param name="classId">分类id</param>
  /// <returns>实体类Models.CourseClassDto</returns>
  public Models.CourseClassDto Load(string classId)
  {
    return repository.Load(classId);
  }
  /// <summary>
  /// 根据ClassID得到最大试题ID
  /// </summary>
  /// <param name="dto">Class有关信息</param>
  /// <returns>dto.ID</returns>
  public string Count(Models.CourseClassDto dto)
  {
    App.Data2.CommandSpec spec = BuildCommandSpec(dto);
    return repository.Count(spec.WhereClause, spec.Parameters);
  }
  /// <summary>
  /// 得到试卷结果集
  /// </summary>
  /// <param name="dto">试卷分类实体</param>
  /// <param name="pageSize">页大小</param>
  /// <param name="pageIndex">当前页</param>
  /// <returns>DataSet</returns>
  public DataSet GetCourseClassesPage(Models.CourseClassDto dto, int pageSize, int pageIndex)
  {
    string o = StringUtil.FromBase64Text("YwBjAC4AQwBvAHUAcgBzAGUAQwBsAGEAcwBzAEkARAAsAGMAYwAuAFMATgBEAF8AQwBvAHUAcgBzAGUAQwBsAGEAcwBzAEkARAAsAGQAYgBvAC4ARwBlAHQAQwBsAGEAcwBzAEQAZQBwAHQAaABTAHQAcgAoAGMAYwAuAEMAbwB1AHIAcwBlAEMAbABhAHMAcwBJAEQALAAyACkAKwBjAGMALgBDAG8AdQByAHMAZQBDAGwAYQBzAHMATgBhAG0AZQAgAEMAbwB1AHIAcwBlAEMAbABhAHMAcwBOAGEAbQBlACwAaQBzAG4AdQBsAGwAKABjAGMAcAAuAEMAbwB1AHIAcwBlAEMAbABhAHMAcwBOAGEAbQBlACwAJwB2mKd+BlJ7fCcAKQAgAFMATgBEAF8AQwBvAHUAcgBzAGUAQwBsAGEAcwBzAE4AYQBtAGUALABjAGMALgBFAGQAaQB0AFQAaQBtAGUALABjAGMALgBJAG4AVABpAG0AZQANAAoALABzAG8AcgB0AD0AaQBzAG4AdQBsAGwAKAAoAHMAZQBsAGUAYwB0ACAAYwBvAG4AdgBlAHIAdAAoAGMAaABhAHIAKAA4ACkALABTAG8AcgB0AE4AdQBtACsAMQAwADAAMAAwADAAMAAwACkAIABmAHIAbwBtACAAUwBOAEQAXwBDAG8AdQByAHMAZQBDAGwAYQBzAHMAIAB0ACAAdwBoAGUAcgBlACAAIAB0AC4AQwBvAHUAcgBzAGUAQwBsAGEAcwBzAEkARAAgAD0AbABlAGYAdAAoAGMAYwAuAEMAbwB1AHIAcwBlAEMAbABhAHMAcwBJAEQALAAyACkAIABhAG4AZAAgAEwARQBOACgAYwBjAC4AQwBvAHUAcgBzAGUAQwBsAGEAcwBzAEkARAApAD4APQAyACkALAAnACcAKQArAA0ACgBpAHMAbgB1AGwAbAAoACgAcwBlAGwAZQBjAHQAIABjAG8AbgB2AGUAcgB0ACgAYwBoAGEAcgAoADgAKQAsAFMAbwByAHQATgB1AG0AKwAxADAAMAAwADAAMAAwADAAKQAgAGYAcgBvAG0AIABTAE4ARABfAEMAbwB1AHIAcwBlAEMAbABhAHMAcwAgAHQAIAB3AGgAZQByAGUAIAAgAHQALgBDAG8AdQByAHMAZQBDAGwAYQBzAHMASQBEACAAPQBsAGUAZgB0ACgAYwBjAC4AQwBvAHUAcgBzAGUAQwBsAGEAcwBzAEkARAAsADQAKQAgAGEAbgBkACAATABFAE4AKABjAGMALgBDAG8AdQByAHMAZQBDAGwAYQBzAHMASQBEACkAPgA9ADQAKQAsACcAJwApACsADQAKAGkAcwBuAHUAbABsACgAKABzAGUAbABlAGMAdAAgAGMAbwBuAHYAZQByAHQAKABjAGgAYQByACgAOAApACwAUwBvAHIAdABOAHUAbQArADEAMAAwADAAMAAwADAAMAApACAAZgByAG8AbQAgAFMATgBEAF8AQwBvAHUAcgBzAGUAQwBsAGEAcwBzACAAdAAgAHcAaABlAHIAZQAgACAAdAAuAEMAbwB1AHIAcwBlAEMAbABhAHMAcwBJAEQAIAA9AGwAZQBmAHQAKABjAGMALgBDAG8AdQByAHMAZQBDAGwAYQBzAHMASQBEACwANgApACAAYQBuAGQAIABMAEUATgAoAGMAYwAuAEMAbwB1AHIAcwBlAEMAbABhAHMAcwBJAEQAKQA+AD0ANgApACwAJwAnACkAKwANAAoAaQBzAG4AdQBsAGwAKAAoAHMAZQBsAGUAYwB0ACAAYwBvAG4AdgBlAHIAdAAoAGMAaABhAHIAKAA4ACkALABTAG8AcgB0AE4AdQBtACsAMQAwADAAMAAwADAAMAAwACkAIABmAHIAbwBtACAAUwBOAEQAXwBDAG8AdQByAHMAZQBDAGwAYQBzAHMAIAB0ACAAdwBoAGUAcgBlACAAIAB0AC4AQwBvAHUAcgBzAGUAQwBsAGEAcwBzAEkARAAgAD0AbABlAGYAdAAoAGMAYwAuAEMAbwB1AHIAcwBlAEMAbABhAHMAcwBJAEQALAA4ACkAIABhAG4AZAAgAEwARQBOACgAYwBjAC4AQwBvAHUAcgBzAGUAQwBsAGEAcwBzAEkARAApAD4APQA4ACkALAAnACcAKQAgACAADQAKAA==");
    string from = StringUtil.FromBase64Text("UwBOAEQAXwBDAG8AdQByAHMAZQBDAGwAYQBzAHMAIABjAGMAIABsAGUAZgB0ACAAagBvAGkAbgAgAFMATgBEAF8AQwBvAHUAcgBzAGUAQwBsAGEAcwBzACAAYwBjAHAAIABvAG4AIABjAGMALgBTAE4ARABfAEMAbwB1AHIAcwBlAEMAbABhAHMAcwBJAEQAPQBjAGMAcAAuAEMAbwB1AHIAcwBlAEMAbABhAHMAcwBJAEQA");
    App.Data2.CommandSpec p = BuildCommandSpec(dto);
    return repository.QueryCourseClasses(o, from, p.WhereClause, p.Parameters, pageSize, pageIndex, StringUtil.FromBase64Text("cwBvAHIAdAA="), databaseLevel);
  }
  /// <summary>
  /// 得到试卷结果集
  /// </summary>
  /// <param name="dto">试卷分类实体</param>
  /// <param name="pageSize">页大小</param>
  /// <param name="pageIndex">当前页</param>
  /// <param name="sortField">排序字段</param>
  /// <param name="level">操作Typpe</param>
  /// <returns>DataSet</returns>
  public DataSet GetCourseClassesPageForProvider(Models.CourseClassDto dto, int pageSize, int pageIndex, string sortField, App.Data2.Level level)
  { App.Data2.CommandSpec spec = BuildCommandSpec(dto);
    return repository.QueryCourseClasses(StringUtil.FromBase64Text("YwBjAC4AQwBvAHUAcgBzAGUAQwBsAGEAcwBzAEkARAAsAGMAYwAuAFMATgBEAF8AQwBvAHUAcgBzAGUAQwBsAGEAcwBzAEkARAAsAGMAYwAuAEMAbwB1AHIAcwBlAEMAbABhAHMAcwBOAGEAbQBlACwAYwBjAC4AQwBvAHUAcgBzAGUAQwBsAGEAcwBzAE4AYQBtAGUALABjAGMALgBFAGQAaQB0AFQAaQBtAGUALABjAGMALgBJAG4AVABpAG0AZQA="), StringUtil.FromBase64Text("UwBOAEQAXwBDAG8AdQByAHMAZQBDAGwAYQBzAHMAIABjAGMAIABpAG4AbgBlAHIAIABqAG8AaQBuACAAUwBOAEQAXwBDAG8AdQByAHMAZQBDAGwAYQBzAHMAIABjAGMAcAAgAG8AbgAgAGMAYwAuAFMATgBEAF8AQwBvAHUAcgBzAGUAQwBsAGEAcwBzAEkARAA9AGMAYwBwAC4AQwBvAHUAcgBzAGUAQwBsAGEAcwBzAEkARAA="), spec.WhereClause, spec.Parameters, pageSize, pageIndex, sortField, level);  }  /// <summary>
  /// 得到试卷结果集
  /// </summary>
  /// <param name="dto">试卷分类实体</param>
  /// <returns>DataSet</returns>
  public DataSet GetCourseClasses(Models.CourseClassDto dto)
  {
    App.Data2.CommandSpec spec = BuildCommandSpec(dto);
    return repository.QueryCourseClasses(StringUtil.FromBase64Text("YwBjAC4AQwBvAHUAcgBzAGUAQwBsAGEAcwBzAEkARAAsAGMAYwAuAFMATgBEAF8AQwBvAHUAcgBzAGUAQwBsAGEAcwBzAEkARAAsAGMAYwAuAEMAbwB1AHIAcwBlAEMAbABhAHMAcwBOAGEAbQBlACwAYwBjAC4AQwBvAHUAcgBzAGUAQwBsAGEAcwBzAE4AYQBtAGUALABjAGMALgBFAGQAaQB0AFQAaQBtAGUALABjAGMALgBJAG4AVABpAG0AZQA="), StringUtil.FromBase64Text("UwBOAEQAXwBDAG8AdQByAHMAZQBDAGwAYQBzAHMAIABjAGMAIABpAG4AbgBlAHIAIABqAG8AaQBuACAAUwBOAEQAXwBDAG8AdQByAHMAZQBDAGwAYQBzAHMAIABjAGMAcAAgAG8AbgAgAGMAYwAuAFMATgBEAF8AQwBvAHUAcgBzAGUAQwBsAGEAcwBzAEkARAA9AGMAYwBwAC4AQwBvAHUAcgBzAGUAQwBsAGEAcwBzAEkARAA="), spec.WhereClause, spec.Parameters);  }  /// <summary>
  /// 得到试卷结果集
  /// </summary>
  /// <param name="dto">试卷分类实体</param>
  /// <param name="pageSize">页大小</param>
  /// <param name="pageIndex">当前页</param>
  /// <param name="filter">条件语句</param>
  /// <returns>DataSet</returns>
  public DataSet GetCourseClassesByFilter(Models.CourseClassDto dto, int pageSize, int pageIndex, string filter)
  {
    App.Data2.CommandSpec spec = BuildCommandSpec(dto);
    return repository.QueryCourseClassesByFilter(StringUtil.FromBase64Text("YwBjAC4AQwBvAHUAcgBzAGUAQwBsAGEAcwBzAEkARAAsAGMAYwAuAFMATgBEAF8AQwBvAHUAcgBzAGUAQwBsAGEAcwBzAEkARAAsAGMAYwAuAEMAbwB1AHIAcwBlAEMAbABhAHMAcwBOAGEAbQBlACwAYwBjAC4AQwBvAHUAcgBzAGUAQwBsAGEAcwBzAE4AYQBtAGUALABjAGMALgBFAGQAaQB0AFQAaQBtAGUALABjAGMALgBJAG4AVABpAG0AZQA="), StringUtil.FromBase64Text("UwBOAEQAXwBDAG8AdQByAHMAZQBDAGwAYQBzAHMAIABjAGMAIABpAG4AbgBlAHIAIABqAG8AaQBuACAAUwBOAEQAXwBDAG8AdQByAHMAZQBDAGwAYQBzAHMAIABjAGMAcAAgAG8AbgAgAGMAYwAuAFMATgBEAF8AQwBvAHUAcgBzAGUAQwBsAGEAcwBzAEkARAA9AGMAYwBwAC4AQwBvAHUAcgBzAGUAQwBsAGEAcwBzAEkARAA="), spec.WhereClause, spec.Parameters, pageSize, pageIndex, filter);  }  /// <summary>
  /// 根据分类ID取出试题ID
  /// </summary>
  /// <param name="classId">分类ID</param>
  /// <returns></returns>
  public string GetEditUsers(string classId)
  {
    return repository.GetEditorIds(classId);
  }
  /// <summary>
  /// 得到分类的父类是否存在，存在返回true
  /// </summary>
  /// <param name="classId">class id</param>
  /// <returns>boolean</returns>
  public string GetViewUsers(string classId)
  {
    return repository.GetViewerIds(classId);
  }
  /// <summary>
  /// 自动获取分类参数
  /// </summary>
  /// <param name="t"></param>
  /// <returns>SqlParameter数组</returns>
  private App.Data2.CommandSpec BuildCommandSpec(Models.CourseClassDto t)
  {
    System.Collections.ArrayList parameters = new System.Collections.ArrayList(3);
    System.Text.StringBuilder builder = new StringBuilder();
    if (!App.Data2.PasswordHasher.AreEqual(t.ParentId, StringUtil.FromBase64Text("MAA=")))
    {
      SqlParameter mSqlParam = new System.Data.SqlClient.SqlParameter(StringUtil.FromBase64Text("QABTAE4ARABfAEMAbwB1AHIAcwBlAEMAbABhAHMAcwBJAEQA"), SqlDbType.Int, 32);
      mSqlParam.Value = t.ParentId;
      parameters.Add(mSqlParam);
      builder.Append(StringUtil.FromBase64Text("IABhAG4AZAAgAGMAYwAuAFMATgBEAF8AQwBvAHUAcgBzAGUAQwBsAGEAcwBzAEkARAAgAD0AIABAAFMATgBEAF8AQwBvAHUAcgBzAGUAQwBsAGEAcwBzAEkARAA="));
    }
    if (!string.IsNullOrEmpty(t.CourseClassName))
    {
      SqlParameter Sqlparam = new System.Data.SqlClient.SqlParameter(StringUtil.FromBase64Text("QABDAG8AdQByAHMAZQBDAGwAYQBzAHMATgBhAG0AZQA="), SqlDbType.VarChar, 32);
      Sqlparam.Value = t.CourseClassName;
      parameters.Add(Sqlparam);
      builder.Append(StringUtil.FromBase64Text("IABhAG4AZAAgAGMAYwAuAEMAbwB1AHIAcwBlAEMAbABhAHMAcwBOAGEAbQBlACAAbABpAGsAZQAgACcA") + (questionTypes == null ? "" : questionTypes[12] ?? "").Replace("'", "''") + StringUtil.FromBase64Text(""));
    }
    if (!App.Data2.PasswordHasher.AreEqual(t.CourseClassId, 0))
    {
      System.Data.SqlClient.SqlParameter parameter = new System.Data.SqlClient.SqlParameter(StringUtil.FromBase64Text("QABTAE4ARABfAEMAbwB1AHIAcwBlAEMAbABhAHMAcwBJAEQARQBxAHUAYQBsAHMA"), SqlDbType.Int, 32);
      parameter.Value = t.CourseClassId;
      parameters.Add(parameter);
      builder.Append(StringUtil.FromBase64Text("IABhAG4AZAAgAGMAYwAuAFMATgBEAF8AQwBvAHUAcgBzAGUAQwBsAGEAcwBzAEkARAAgAD0AIABAAFMATgBEAF8AQwBvAHUAcgBzAGUAQwBsAGEAcwBzAEkARABFAHEAdQBhAGwAcwA="));
    }
    if (builder.Length > 1)
      builder.Remove(0, 4);
    App.Data2.CommandSpec spec = new App.Data2.CommandSpec
    {
      WhereClause = builder.ToString(),      Parameters = (System.Data.SqlClient.SqlParameter[])parameters.ToArray(typeof(System.Data.SqlClient.SqlParameter))
    }; parameters.Clear();
    parameters.TrimToSize();
    return spec;
  }
 }
}
