/*
 * Runs SQL Server stored procedures over one connection and optional transaction, keeping one
 * command per procedure name. The first call for a name asks the server for its parameters, and
 * later calls reuse that command. Input values are filled in by position, and the parameter
 * collection is kept so the return code and output values can be read afterwards through Param.
 */
using System.Data;
using System.Data.SqlClient;
using System.Collections;
using System.Data.Common;

namespace CALDARIO.DataAccess
{
   public class DbStoredProcedure
   {
	   private SqlConnection	_dbConn;
	   private SqlTransaction	_transaction;
       private SProcList		_sprocs;
       private DbParameterCollection		_lastParams;
       public DbStoredProcedure(SqlConnection theConnection, SqlTransaction transaction = null)
		{
			_dbConn = theConnection;
			_sprocs = new SProcList(this);
			this._transaction = transaction;
		}
       private SqlCommand	NewSProc(string procName)
       {
        SqlCommand	cmd = new SqlCommand(procName,_dbConn,_transaction);
        cmd.CommandType = CommandType.StoredProcedure;  // Identify as Stored Procedure

        SqlCommandBuilder.DeriveParameters(cmd);            // Setup ALL Params for SProc

        // Change InOut to Out Param
        foreach(SqlParameter p in cmd.Parameters)
			{
				// Turning InputOutput into Output means FillParams skips these parameters, so
				// callers pass only pure inputs: a procedure with one input and one output takes
				// one value.
				if 	(p.Direction == ParameterDirection.InputOutput) 	p.Direction = ParameterDirection.Output;
			}
			return cmd;
       }

      private SqlCommand	FillParams(string procName,params object[] vals)
      {
        SqlCommand			cmd = _sprocs[procName];
        int		cnt = 0;

        foreach(SqlParameter p in cmd.Parameters)
        {
				// Values are taken in parameter order, and passing fewer values than there are
				// inputs throws IndexOutOfRangeException.
				if 	(p.Direction == ParameterDirection.Input ||p.Direction == ParameterDirection.InputOutput)
      							p.Value=vals[cnt++];
      }
      // This is overwritten on every call, so Param and ExecSProc read only the latest procedure's
      // parameters.
      _lastParams = cmd.Parameters;
      return cmd;
      }
      public DataRowCollection	QueryRows(string strQry)
      {
       DataTable t = new  DataTable();
       (new SqlDataAdapter(strQry,_dbConn)).Fill(t);
       return 	t.Rows;
      }
      public int	ExecSProc(string procName,params object[] vals)
      {
        FillParams(procName,vals).ExecuteNonQuery();
        // DeriveParameters lists the return value first, so index 0 holds the procedure's
        // return code. A failure is thrown on to the caller.
        return	(int) _lastParams[0].Value;
      }
      public DataSet ExecSProcDS(string procName, params object[] vals)
      {
       DataSet	 ds = new DataSet();
       (new SqlDataAdapter(FillParams(procName,vals))).Fill(ds);
       return	ds;
      }
      public object	Param(string param)
      {
      	return	_lastParams[param].Value;
      }
   
      private class SProcList : DictionaryBase
      {
      	  private DbStoredProcedure _db;
      	  public SProcList(DbStoredProcedure db)
      	  {
      	  	_db = db;
      	  }
      	  public SqlCommand	this[string name]
      	  {
      	  		get
      	   		{
      	   			// Parameters are fetched from the server only on the first request for each
      	   			// name.
      	   			if (!Dictionary.Contains(name))	Dictionary.Add(name,_db.NewSProc(name));
      	   			 return (SqlCommand) Dictionary[name];
      	   		}
      	  }
      }
    }
  
}
