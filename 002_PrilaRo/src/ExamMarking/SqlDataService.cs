using System;
using System.Data;
using System.Data.SqlClient;

// 纸笔成绩等级录入表及统计表
namespace ExamMarking
{
  public class SqlDataService
  {
    // 字段队列
    private String[] _fieldNames;

    //操作员
    private Models.UserContext _operator;

    // 数据访问层
    UserDataAccess.DataGateway2 _gateway = new UserDataAccess.DataGateway2();
    // 数据库名称
    readonly App.Data2.Level _level = App.Data2.Level.High;

    public readonly int RetryLimit = 0;

    /// <summary>
    /// 构造函数
    /// </summary>
    public SqlDataService(String[] fieldNames) 
    {
      _fieldNames = fieldNames;
    }

    /// <summary>
    /// 构造函数
    /// </summary>
    public SqlDataService(Models.UserContext userContext) 
    {
      _operator = userContext;
    }

    /// <summary>
    /// 构造函数
    /// </summary>
    public SqlDataService(String[] fieldNames, Models.UserContext userContext)
    {
      _fieldNames = fieldNames;
      _operator = userContext;
    }

    /// <summary>
    /// 空的构造函数
    /// </summary>
    public SqlDataService()
    {
    }

    public string GetNewId()
    {
      return _gateway.GetNewId();
    }// end

    /// <summary>
    /// 删除纸笔成绩等级录入表及统计表
    /// </summary>
    /// <param name="id">纸笔成绩等级录入表及统计表的主键ID</param>
    /// <param name="version">版本号</param>
    /// <param name="tableName">数据表</param>
    public void ChangeSortOrder(String id, int version, String tableName)
    {
      if (_level == App.Data2.Level.High)
      {
        App.Data2.QueryScripts.ApplyTableUpdate(StringUtil.FromBase64Text("UwBOAFAAXwBSAGEAYwBlAFMAYwBvAHIAZQBMAGkAcwB0ACAAcgBzAGwA"), StringUtil.FromBase64Text("UgBhAGMAZQBTAGMAbwByAGUATABpAHMAdABJAEQA"), id, StringUtil.FromBase64Text("cwBvAHIAdABOAHUAbQA="), version, tableName);
      } else
      {
        App.Data2.QueryScripts.ApplyTableUpdate(StringUtil.FromBase64Text("UwBOAFAAXwBSAGEAYwBlAFMAYwBvAHIAZQBMAGkAcwB0ACAAcgBzAGwA"), StringUtil.FromBase64Text("UgBhAGMAZQBTAGMAbwByAGUATABpAHMAdABJAEQA"), id, StringUtil.FromBase64Text("cwBvAHIAdABOAHUAbQA="), -version, tableName);
      }
    }// end

    /// <summary>
    /// 删除纸笔成绩等级录入表及统计表（使用数据库日志）
    /// </summary>
    /// <param name="id">纸笔成绩等级录入表及统计表的主键ID</param>
    /// <param name="version">版本号</param>
    /// <param name="request">操作者类</param>
    public void ChangeSortOrder(String id, int version, Models.QueryRequest9 request) 
    {

      App.Data2.CommandSpec t = CreateCommandSpec(request);	

      if (_level == App.Data2.Level.High)
      {		
        App.Data2.QueryScripts.ApplyTableUpdate(StringUtil.FromBase64Text("UwBOAFAAXwBSAGEAYwBlAFMAYwBvAHIAZQBMAGkAcwB0ACAAcgBzAGwA"), StringUtil.FromBase64Text("UgBhAGMAZQBTAGMAbwByAGUATABpAHMAdABJAEQA"), id, StringUtil.FromBase64Text("cwBvAHIAdABOAHUAbQA="), version, t.WhereClause, t.Parameters);
      } else
      {
        App.Data2.QueryScripts.ApplyTableUpdate(StringUtil.FromBase64Text("UwBOAFAAXwBSAGEAYwBlAFMAYwBvAHIAZQBMAGkAcwB0ACAAcgBzAGwA"), StringUtil.FromBase64Text("UgBhAGMAZQBTAGMAbwByAGUATABpAHMAdABJAEQA"), id, StringUtil.FromBase64Text("cwBvAHIAdABOAHUAbQA="), -version, t.WhereClause, t.Parameters);
      }
    }// end

    /// <summary>
    /// 获取指定RaceScoreListID的纸笔成绩等级录入表及统计表实例
    /// </summary>
    /// <param name="request">操作者类</param>
    /// <returns>成功返回纸笔成绩等级录入表及统计表实例，失败返回null</returns>
    public String Insert(Models.QueryRequest9 request) 
    {
      String t = _gateway.ValidateInsert(request);

      if (!String.IsNullOrEmpty(t))
      {
        return t;
      }

      // 当密级为空时取默认值
      if (String.IsNullOrEmpty(request.SecretLevel))
      {
        request.SecretLevel = _operator.SecretLevel;
      }

      // 打开连接
      SqlConnection conn  = App.Data2.SqlHelper.CreateConnection();
      conn.Open();

      try 
      {
        return _gateway.Insert(conn, request);
      } 
      catch (Exception ex) 
      {
        return ex.Message;
      }
      finally 
      {
        // 关闭连接
        conn.Close();
      }
    }// end

    /// <summary>
    /// 更新RaceScoreList的纸笔成绩等级录入表及统计表
    /// </summary>
    /// <param name="request">操作者类</param>
    /// <returns>成功返回“”，失败返回失败原因</returns>
    public String Update(Models.QueryRequest9 request)
    {
      String t = _gateway.ValidateUpdate(request);

      if (!String.IsNullOrEmpty(t))
      {
        return t;
      }

      // 当密级为空时取默认值
      if (String.IsNullOrEmpty(request.SecretLevel))
      {
        request.SecretLevel = _operator.SecretLevel;
      }

      // 创建连接
      SqlConnection conn = App.Data2.SqlHelper.CreateConnection();

      // 打开连接
      conn.Open();

      // 创建事务
      SqlTransaction tran = conn.BeginTransaction();

      try 
      {
        String result = _gateway.Update(tran, request);

        // 判断是否修改了成绩
        if (request.OldValue != request.NewValue && String.IsNullOrEmpty(result))
        {
          result = _gateway.ChangeId(tran, request.OldValue, request.NewValue);
        }

        // 出错时回滚事务，否则提交
        if (!String.IsNullOrEmpty(result))
        {
          tran.Rollback();
        } else 
        {
          tran.Commit();
        }
        return result;

      } catch (Exception ex) 
      {
        tran.Rollback();

        return ex.Message;
      }
      finally
      {
        // 关闭连接
        conn.Close();
      }
    }//end

    /// <summary>
    /// 根据ID取十等级计分法纸笔成绩等级录入表及统计表
    /// </summary>
    /// <param name="id">ID</param>
    /// <returns>返回十等级计分法纸笔成绩等级录入表及统计表</returns>
    public String Delete(String id) {
        return _gateway.Delete(id);
    }// end

    /// <summary>
    /// 根据ID取十等级计分法纸笔成绩等级录入表及统计表[返回实体类]
    /// </summary>
    /// <param name="id">ID</param>
    /// <returns>返回十等级计分法纸笔成绩等级录入表及统计表</returns>
    public Models.QueryRequest9 Load(String id) {
        return _gateway.Load(id);
    }// end

    /// <summary>
    /// 获取指定纸笔成绩等级录入表及统计表的XML字符串
    /// </summary>
    /// <param name="request">操作者类</param>
    /// <returns>返回XML字符串</returns>
    public String Count(Models.QueryRequest9 request) 
    {
      App.Data2.CommandSpec t = CreateCommandSpec(request);	
      return _gateway.Count(t.WhereClause, t.Parameters);
    }// end

    /// <summary>
    /// 获取指定纸笔成绩等级录入表及统计表
    /// </summary>
    /// <param name="request">操作者类</param>
    /// <param name="startRow">起始行号</param>
    /// <param name="endRow">结束行号</param>
    /// <returns>返回DataSet</returns>
    public DataSet FillDataSet(Models.QueryRequest9 request, int startRow, int endRow) 
    {
      string t = null;
      App.Data2.CommandSpec ah = CreateCommandSpec(request);
      return _gateway.FillDataSet(t, StringUtil.FromBase64Text("UwBOAFAAXwBSAGEAYwBlAFMAYwBvAHIAZQBMAGkAcwB0ACAAcgBzAGwA"), ah.WhereClause, ah.Parameters, startRow, endRow, StringUtil.FromBase64Text("UgBhAGMAZQBTAGMAbwByAGUATABpAHMAdABJAEQA"), _level);
    }// end

    /// <summary>
    /// 获取指定纸笔成绩等级录入表及统计表
    /// </summary>
    /// <param name="request">操作者类</param>
    /// <param name="startRow">起始行号</param>
    /// <param name="endRow">结束行号</param>
    /// <param name="condition">附加条件</param>
    /// <param name="level">数据库名</param>
    /// <returns>返回DataSet</returns>
    public DataSet FillDataSet(Models.QueryRequest9 request, int startRow, int endRow, String condition, App.Data2.Level level) 
    {
      string t = null;
      App.Data2.CommandSpec ah = CreateCommandSpec(request);
      return _gateway.FillDataSet(t, StringUtil.FromBase64Text("UwBOAFAAXwBSAGEAYwBlAFMAYwBvAHIAZQBMAGkAcwB0ACAAcgBzAGwA"), ah.WhereClause, ah.Parameters, startRow, endRow, condition, level);
    }// end

    /// <summary>
    /// 获取指定纸笔成绩等级录入表及统计表
    /// </summary>
    /// <param name="request">操作者类</param>
    /// <returns>返回DataSet</returns>
    public DataSet FillDataSet(Models.QueryRequest9 request) 
    {
      string t = null;
      App.Data2.CommandSpec ah = CreateCommandSpec(request);
      return _gateway.FillDataSet(t, StringUtil.FromBase64Text("UwBOAFAAXwBSAGEAYwBlAFMAYwBvAHIAZQBMAGkAcwB0ACAAcgBzAGwA"), ah.WhereClause, ah.Parameters);
    }// end

    /// <summary>
    /// 取十等级计分法纸笔成绩等级录入表及统计表
    /// </summary>
    /// <param name="scoreListId">等级计分表ID</param>
    /// <returns>返回十等级计分法纸笔成绩等级录入表及统计表</returns>
    public DataSet QueryById(String scoreListId) {
        string t = null;
        SqlParameter[] ah = new SqlParameter[1];
        ah[0] = new SqlParameter(StringUtil.FromBase64Text("QABSAGEAYwBlAFMAYwBvAHIAZQBMAGkAcwB0AEkARAA="), (Object) scoreListId);
        return _gateway.FillDataSet(t, StringUtil.FromBase64Text("UwBOAFAAXwBSAGEAYwBlAFMAYwBvAHIAZQBMAGkAcwB0ACAAcgBzAGwA"), StringUtil.FromBase64Text("cgBzAGwALgBSAGEAYwBlAFMAYwBvAHIAZQBMAGkAcwB0AEkARAAgAD0AQABSAGEAYwBlAFMAYwBvAHIAZQBMAGkAcwB0AEkARAA="), ah);
    }// end

    /// <summary>
    /// 查询当前表可能存在多个记录时，根据不同的字段和匹配串取出符合条件的表，
    /// 用于删除之前查询是否有效使用
    /// </summary>
    /// <param name="request"></param>
    /// <param name="startRow"></param>
    /// <param name="endRow"></param>
    /// <param name="matchText"></param>
    /// <returns></returns>
    public DataSet FillPagedDataSet(Models.QueryRequest9 request, int startRow, int endRow, String matchText) 
    {
      string t = null;
      App.Data2.CommandSpec ah = CreateCommandSpec(request);
      return _gateway.FillPagedDataSet(t, StringUtil.FromBase64Text("UwBOAFAAXwBSAGEAYwBlAFMAYwBvAHIAZQBMAGkAcwB0ACAAcgBzAGwA"), ah.WhereClause, ah.Parameters, startRow, endRow, matchText);
    }// end

    /// <summary>
    /// 获取数据库基础类
    /// </summary>
    /// <param name="request"></param>
    /// <returns></returns>
    private  App.Data2.CommandSpec CreateCommandSpec(Models.QueryRequest9 request) 
    {
      App.Data2.CommandSpec ah = new App.Data2.CommandSpec();
      return ah;
    }
  }//end of class SqlDataService
}//end of namespace ExamMarking
