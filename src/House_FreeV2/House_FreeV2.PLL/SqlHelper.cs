using System;
using System.Data;
using System.Data.SqlClient;
using System.Configuration;
namespace BELLETIA.SQLDAL
{
	/// <summary>
	/// A helper class for database operations
	/// </summary>
	public class SqlHelper
	{
		//The connection string that is used in the whole project
		private static string ConnectionString = ConfigurationManager.ConnectionStrings["connectionString"].ConnectionString;
		/// <summary>
		/// Retrieves the connection string the project used
		/// </summary>
		/// <returns>the sql connection string</returns>
		private static string GetConnectionString()
		{
			// The connection string is read once, when the class is first used. A missing
			// "connectionString" entry makes every member fail with TypeInitializationException.
			return	ConnectionString;
		}
		/// <summary>
		/// Set the value of the parameter
		/// </summary>
		/// <param name="para">array of parameter</param>
		/// <param name="values">values</param>
		public static void SetValues(SqlParameter[] para,object[] values)
		{
			// Values are matched to parameters by position, so both arrays must be the same
			// length. A mismatch throws ArgumentException, which the DataSet and non-query helpers
			// catch and turn into null or false.
			if(para.Length!=values.Length)
			{
				throw new ArgumentException("参数个数不对");
			}
			else
			{
				if(para==null||values==null)
				{				
				}
				else
				{
				    for(int i=0;i<para.Length;i++)
				    {
					            para[i].Value=values[i];
				    }
			    }
			}
		}
		/// <summary>
		/// Execute the stored producer without any parameter
		/// </summary>
		/// <param name="sql">the stored procedure</param>
		/// <returns>true/false</returns>
		public static bool ExecuteNonQuery(string sql)
		{
			SqlConnection conn=new SqlConnection(GetConnectionString());
			try
			{
			      conn.Open();
				  SqlCommand cmd=new SqlCommand(sql,conn);
				  cmd.CommandType=CommandType.StoredProcedure;
				  // CommandTimeout is in seconds. 60 replaces the default of 30.
				  cmd.CommandTimeout=60;
				  // True only when exactly one row is affected. A procedure using SET NOCOUNT ON
				  // reports -1 and so yields false, as does one touching zero or several rows.
				  return cmd.ExecuteNonQuery()==1;
			}
			catch
			{
				 // Any exception, including a failed Open or a timeout, is swallowed and reported
				 // as false, the same as "no row affected".
				 if(conn.State!=ConnectionState.Closed)
					conn.Close();
			     return false;
			}
			finally
			{
				if(conn.State!=ConnectionState.Closed)
					conn.Close();
			}
		}
		/// <summary>
		/// Execute the stored procedure that has para
		/// </summary>
		/// <param name="sql">the stored procedure</param>
		/// <param name="paras">array of parameter</param>
		/// <param name="values">values</param>
		/// <returns>true/false</returns>
		public static bool ExecuteNonQuery(string sql,SqlParameter[] paras,params object[] values)
		{
			SqlConnection conn=new SqlConnection(GetConnectionString());
			try
			{
				conn.Open();
				SqlCommand cmd=new SqlCommand(sql,conn);
				cmd.CommandType=CommandType.StoredProcedure;
				cmd.CommandTimeout=60;
				foreach(SqlParameter p in paras)
				{
					cmd.Parameters.Add(p);
				}
				// Values are set after the parameters are attached. This still works because the
				// command holds references to these same parameter objects.
				SetValues(paras,values);
				return cmd.ExecuteNonQuery()==1;
			}
			catch
			{
				if(conn.State!=ConnectionState.Closed)
					conn.Close();
			    return false;
			}
			finally
			{
				if(conn.State!=ConnectionState.Closed)
					conn.Close();
			}
		}
		/// <summary>
		/// Execute the procedure which will retrieves a DataSet
		/// </summary>
		/// <param name="sql">the stored procedure</param>
		/// <param name="tableName">the table name</param>
		/// <returns>DataSet</returns>
		public static DataTable ExecuteDataSet(string sql,string tableName)
		{
			SqlConnection conn=new SqlConnection(GetConnectionString());
			try
			{
				 // There is no Open call here. Fill opens the closed connection itself and closes
				 // it again when done.
				 SqlDataAdapter da=new SqlDataAdapter(sql,conn);
				 da.SelectCommand.CommandType=CommandType.StoredProcedure;
				 da.SelectCommand.CommandTimeout=60;

				 DataSet ds=new DataSet();
				 if(ds!=null)
				 {
					 da.Fill(ds,tableName);
					 // tableName only names the result table; the first result set is always the
					 // one returned. Zero matching rows give an empty table, and any failure gives
					 // null.
					 return ds.Tables[0];
				 }
				 else return null;
			}
			catch
			{
				if(conn.State!=ConnectionState.Closed) conn.Close();
				return null;
			}
		}
        /// <summary>
        /// Execute the procedure that has para which will retrieves a DataSet
        /// </summary>
        /// <param name="sql">the procedure</param>
        /// <param name="tableName">the table name</param>
        /// <param name="paras">array of parameter</param>
        /// <param name="values">values</param>
        /// <returns>the DataSet</returns>
		public static DataTable ExecuteDataSet(string sql,string tableName,SqlParameter[] paras,params string[] values)
		{
			SqlConnection conn=new SqlConnection(GetConnectionString());
			try
			{
				 SqlDataAdapter da=new SqlDataAdapter(sql,conn);
				 da.SelectCommand.CommandType=CommandType.StoredProcedure;
                 da.SelectCommand.CommandTimeout=60;
					foreach(SqlParameter p in paras)
					{
						da.SelectCommand.Parameters.Add(p);
					}
				 SetValues(paras,values);
				 DataSet ds=new DataSet();
				 if(ds!=null)
				 {
					 da.Fill(ds,tableName);
					 return ds.Tables[0];
				 }
				 else return null;
			}
			catch
			{
				if(conn.State!=ConnectionState.Closed) conn.Close();
				return null;
			}
		}
        /// <summary>
        /// Execute a procedure which will retrieves a sqlDataReader
        /// </summary>
        /// <param name="sql">the procedure</param>
        /// <returns>the datareader</returns>
		public static SqlDataReader ExecuteDataReader(string sql)
		{
            SqlConnection conn = new SqlConnection(GetConnectionString());
            conn.Open();
            SqlCommand cmd = new SqlCommand(sql, conn);
			  cmd.CommandType=CommandType.StoredProcedure;
              cmd.CommandTimeout=60;
			  // CloseConnection ties the connection's life to the reader. The caller must close or
			  // dispose the reader, or the connection stays open.
			  SqlDataReader reader=cmd.ExecuteReader(CommandBehavior.CloseConnection);
			  return reader;
		}
		/// <summary>
		/// Execute a procedure which will retrieves a sqldatareader
		/// </summary>
		/// <param name="sql">the procedure which should run</param>
		/// <returns>the sqldatareader</returns>
		public static SqlDataReader ExecuteDataReader(string sql,SqlParameter[] paras,params object[] values)
		{
            SqlConnection conn = new SqlConnection(GetConnectionString());
            conn.Open();
            SqlCommand cmd = new SqlCommand(sql, conn);
			  cmd.CommandType=CommandType.StoredProcedure;
              cmd.CommandTimeout=60;
				foreach(SqlParameter p in paras)
				{
					cmd.Parameters.Add(p);
				}
				SetValues(paras,values);
			  // As above, the connection is released only when the caller closes the returned
			  // reader.
			  SqlDataReader reader=cmd.ExecuteReader(CommandBehavior.CloseConnection);
			  return reader;
		}
		/// <summary>
		/// Execute a procedure which will retrieves a DataSet with a range limitation
		/// </summary>
		/// <param name="sql">the procedure which should run</param>
		/// <param name="startIndex">the start index </param>
		/// <param name="endIndex">the end index</param>
		/// <returns>Dataset</returns>
		public static DataSet ExecuteDataAdapter(string sql,int startIndex,int endIndex)
		{
			SqlConnection conn=new SqlConnection(GetConnectionString());
			try
			{
				SqlDataAdapter da=new SqlDataAdapter(sql,conn);
				da.SelectCommand.CommandType=CommandType.StoredProcedure;
				da.SelectCommand.CommandTimeout=60;
				DataSet ds=new DataSet();
				// Fill's third argument is a maximum record count, not an end position, and
				// startIndex is zero-based. For example, startIndex 20 and endIndex 10 give rows
				// 20 to 29. Skipped rows are still read from the server and discarded.
				da.Fill(ds,startIndex,endIndex,"pagedsource");
					return ds;
			}
			catch
			{
				if(conn.State!=ConnectionState.Closed) conn.Close();
				return null;
			}
		}
        /// <summary>
        /// Execute a procedure which will retrieves a DataSet with a range limitation
        /// </summary>
        /// <param name="sql">the procedure which should run</param>
        /// <param name="paras">the paramter array</param>
        /// <param name="values">the values</param>
        /// <param name="startIndex">the start index </param>
        /// <param name="endIndex">the end index</param>
        /// <returns>Dataset</returns>
		public static DataSet ExecuteDataAdapter(string sql,SqlParameter[] paras,object[] values,int startIndex,int endIndex)
		{
			SqlConnection conn=new SqlConnection(GetConnectionString());
			try
			{
				SqlDataAdapter da=new SqlDataAdapter(sql,conn);
				da.SelectCommand.CommandType=CommandType.StoredProcedure;
				da.SelectCommand.CommandText=sql;
				da.SelectCommand.CommandTimeout=60;
                foreach(SqlParameter p in paras)
                {
                    da.SelectCommand.Parameters.Add(p);
                }
                SetValues(paras,values);
				DataSet ds=new DataSet();
				// Same paging as above: endIndex is a row count. The result table is named
				// "pagesource" here and "pagedsource" above, so callers index Tables[0].
				da.Fill(ds,startIndex,endIndex,"pagesource");
				return ds;
			}
			catch
			{
				if(conn.State!=ConnectionState.Closed) conn.Close();
				return null;
			}
		}

	}
}
