/*
 * Runs SQL against SQLite through System.Data.SQLite and hands back a scalar as a string, an
 * affected-row count, a reader, a DataSet or a DataTable, and can run a batch of commands inside
 * one transaction. The Execute methods other than the procedure ones take isNewConnection. When it
 * is true, a private connection is opened from the connection string for that single call. When it
 * is false, the shared Conn field is used, which SetConn must create first, with OpenConn before
 * the work and CloseConn after it. Commands come from the BuildSqlCommand overloads, which bind to
 * the shared connection or to a given one and attach parameters, and the BuildSqlParameter
 * overloads turn SqlParam or SqlParamNoName entries into those parameters. The command, adapter,
 * reader, DataSet, DataTable and transaction are fields that each call overwrites, and returned
 * readers keep their connection open until the caller closes them.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SQLite;



namespace ObvaVex.Helper
{
    public class SQLiteHelper
    {

        #region 操作对象
        /// <summary>
        /// These are fields rather than locals, so each call that uses one replaces it, and after a
        /// call they refer to that call's objects only.
        /// </summary>
        private SQLiteCommand Comm;
        private SQLiteDataAdapter da;
        private DataSet ds;
        private DataTable dt;
        private SQLiteDataReader dr;
        /// <summary>
        /// Holds the transaction of the ExecuteTransaction call in progress; its catch blocks test
        /// it for null to decide whether there is anything to roll back.
        /// </summary>
        private SQLiteTransaction trans;
        #endregion

        #region 公共变量
        /// <summary>
        /// The shared connection, used when isNewConnection is false and by the procedure methods;
        /// it stays null until SetConn runs.
        /// </summary>
        SQLiteConnection Conn;
        string ConnString;//连接字符串
        #endregion       
        #region 构成方法
        /// <summary>
        /// Leaves ConnString null, so SetConn and the new-connection paths receive a null
        /// connection string from an instance built this way.
        /// </summary>
        public SQLiteHelper() { }
        public SQLiteHelper(string connstr)
        {
            // A null or empty string is refused here, so an instance made with this constructor
            // has a connection string to hand to SetConn and to the new-connection paths.
            if (string.IsNullOrEmpty(connstr))
            {
                throw new Exception("SQLite Connection String : null");
            }
            ConnString = connstr;
        }
        #endregion
        #region 操作对象的连接方法和执行SQL语句方法
        /// <summary>
        /// 设置一个连接对象
        /// </summary>
        /// <returns></returns>
        public SQLiteConnection SetConn()
        {
            // Each call replaces the shared Conn with a new, closed connection; commands built
            // earlier stay bound to whichever connection they were given.
            Conn = new SQLiteConnection(ConnString);
            return Conn;
        }

        /// <summary>
        /// 打开连接对象
        /// </summary>
        public void OpenConn()
        {
            // Needs SetConn to have run, because Conn is null before that. Only a Closed
            // connection is opened, so an already open one is reused and a second call does
            // nothing.
            if (Conn.State==ConnectionState.Closed)
            {
                Conn.Open();
            }
        }
        /// <summary>
        /// 关闭连接对象
        /// </summary>
        public void CloseConn()
        {
            // Only an Open connection is closed, so calling this on a closed connection does
            // nothing.
            if (Conn.State==ConnectionState.Open)
            {
                Conn.Close();
            }
        }
        /// <summary>
        /// 根据SQL语句和连接对象创建并返回SqlCommand对象
        /// </summary>
        /// <param name="commandTextOrProcedureName">SQL语句或者存储过程名</param>
        /// <param name="commandType">创建的命令类型</param>
        /// <returns>返回一个SqlCommand对象</returns>
        public SQLiteCommand BuildSqlCommand(string commandTextOrProcedureName,CommandType commandType)
        {
            try
            {
                // Binds to the shared Conn as it is at this moment; the connection does not have
                // to be open yet, because the Execute methods open it before running the command.
                Comm = new SQLiteCommand(commandTextOrProcedureName, Conn);
                Comm.CommandType = commandType;
                return Comm;
            }
            catch (Exception err)
            {
                throw err;
            }
        }
        /// <summary>
        /// 根据SQL语句和新的连接对象创建，并返回SqlCommand对象
        /// </summary>
        /// <param name="commandTextOrProcedureName">SQL语句或者存储过程名</param>
        /// <param name="commandType">创建的命令类型</param>
        /// <param name="newConn">新的连接对象</param>
        /// <returns>返回一个SqlCommand对象</returns>
        public SQLiteCommand BuildSqlCommand(string commandTextOrProcedureName, CommandType commandType, SQLiteConnection newConn)
        {
            try
            {
                // Same as the overload above, but bound to the caller's connection; the
                // new-connection paths pass their local connection here.
                Comm = new SQLiteCommand(commandTextOrProcedureName, newConn);
                Comm.CommandType = commandType;
                return Comm;
            }
            catch (Exception err)
            {
                throw err;
            }
        }
        /// <summary>
        /// 根据存储过程名和SqlParameter参数创建SqlCommand对象
        /// </summary>
        /// <param name="commandTextOrProcedureName">SQL语句或者存储过程名</param>
        /// <param name="parameters">存储过程SqlParameter参数</param>
        /// <param name="commandType">存储过程枚举类型</param>
        /// <returns>返回SqlCommand对象</returns>
        public SQLiteCommand BuildSqlCommand(string commandTextOrProcedureName, SQLiteParameter[] parameters, CommandType commandType)
        {
            try
            {
                Comm = new SQLiteCommand(commandTextOrProcedureName, Conn);
                Comm.CommandType = commandType;
                // parameters must not be null, and an empty array adds nothing. The caller's
                // parameter objects themselves are added in array order, so ExecuteProcedure can
                // later read parameters[0] and parameters[1] from that same array.
                foreach (SQLiteParameter parameter in parameters)
                {
                    Comm.Parameters.Add(parameter);
                }
                return Comm;
            }
            catch (Exception err)
            {
                throw err;
            }
        }
        /// <summary>
        /// 根据存储过程名和SqlParameter参数及新的连接对象创建SqlCommand对象
        /// </summary>
        /// <param name="commandTextOrProcedureName">SQL语句或者存储过程名</param>
        /// <param name="parameters">存储过程SqlParameter参数</param>
        /// <param name="commandType">存储过程枚举类型</param>
        /// <param name="newConn">新的连接对象</param>
        /// <returns>返回SqlCommand</returns>
        public SQLiteCommand BuildSqlCommand(string commandTextOrProcedureName, SQLiteParameter[] parameters, CommandType commandType, SQLiteConnection newConn)
        {
            try
            {
                Comm = new SQLiteCommand(commandTextOrProcedureName, newConn);
                Comm.CommandType = commandType;
                // Same loop as the shared-connection overload; the parameters end up in this
                // command in the order of the array.
                foreach (SQLiteParameter parameter in parameters)
                {
                    Comm.Parameters.Add(parameter);
                }
                return Comm;
            }
            catch (Exception err)
            {
                throw err;
            }
        }

        /// <summary>
        /// 根据SQL语句对数据库执行操作并返回一个string对象
        /// </summary>
        /// <param name="commandTextOrProcedureName">SQL语句或者存储过程名</param>
        /// <param name="commandType">执行操作的类型</param>
        /// <param name="isNewConnection">是否启用新的连接对象</param>
        /// <returns>返回一个string对象</returns>
        public string ExecuteScalar(string commandTextOrProcedureName, CommandType commandType, bool isNewConnection)
        {
            // str starts empty, so a statement that returns no row, for which ExecuteScalar yields
            // null, gives "" rather than null.
            String str = "";
            if (isNewConnection)
            {
                // This local Conn hides the field of the same name, so the shared connection is
                // not touched on this path; the using block disposes the local one even when the
                // statement fails.
                using (SQLiteConnection Conn = new SQLiteConnection(ConnString))
                {
                    try
                    {
                        Comm = new SQLiteCommand(commandTextOrProcedureName, Conn);
                        Conn.Open();
                        // The statement runs once and its value is kept. A database NULL comes
                        // back as DBNull, whose text is "".
                        object value = Comm.ExecuteScalar();
                        if (value != null)
                        {
                            str = value.ToString();
                        }
                        return str;
                    }
                    catch (Exception err)
                    {
                        throw err;
                    }
                    finally
                    {
                        Conn.Close();
                    }
                }
            }
            else
            {
                try
                {
                    // Shared path: OpenConn opens Conn if it is closed, and the finally block
                    // closes it, so Conn ends up closed after the call even if the caller had
                    // opened it beforehand.
                    OpenConn();
                    Comm = BuildSqlCommand(commandTextOrProcedureName, commandType);
                    object value = Comm.ExecuteScalar();
                    if (value != null)
                    {
                        str = value.ToString();
                    }
                    return str;
                }
                catch (Exception err)
                {
                    throw err;
                }
                finally
                {
                    CloseConn();
                }
            }
        }
        /// <summary>
        /// 根据存储过程的SqlParameter参数名称对数据库执行操作并返回一个string对象
        /// </summary>
        /// <param name="commandTextOrProcedureName">SQL语句或者存储过程名</param>
        /// <param name="parameters">存储过程对象的参数</param>
        /// <param name="commandType">执行操作类型枚举</param>
        /// <param name="isNewConnection">是否启用新的连接对象</param>
        /// <returns>返回一个string对象</returns>
        public string ExecuteScalar(string commandTextOrProcedureName, SQLiteParameter[] parameters, CommandType commandType, bool isNewConnection)
        {
            String str = "";
            if (isNewConnection)
            {
                using (SQLiteConnection Conn = new SQLiteConnection(ConnString))
                {
                    try
                    {
                        // The parameters are attached before Open; the order does not matter,
                        // because the command only needs an open connection when it runs.
                        Comm = BuildSqlCommand(commandTextOrProcedureName, parameters, commandType, Conn);
                        Conn.Open();
                        object value = Comm.ExecuteScalar();
                        if (value != null)
                        {
                            str = value.ToString();
                        }
                        return str;
                    }
                    catch (Exception err)
                    {
                        throw err;
                    }
                    finally
                    {
                        Conn.Close();
                    }
                }
            }
            else
            {
                try
                {
                    OpenConn();
                    Comm = BuildSqlCommand(commandTextOrProcedureName, parameters, commandType);
                    object value = Comm.ExecuteScalar();
                    if (value != null)
                    {
                        str = value.ToString();
                    }
                }
                catch (Exception err)
                {
                    throw err;
                }
                finally
                {
                    CloseConn();
                }
                // The return comes after the finally block here, so CloseConn has already run when
                // str is returned; the value is the same as a return inside try.
                return str;
            }
        }
        /// <summary>
        /// 根据执行类型对数据库执行操作(不返回任何对象)
        /// </summary>
        /// <param name="commandTextOrProcedureName">SQL语句或者存储过程名</param>
        /// <param name="commandType">执行操作类型枚举</param>
        /// <param name="isNewConnection">是否启用新的连接对象</param>
        /// <returns>返回受影响的行数</returns>
        public int ExecuteNonQuery(string commandTextOrProcedureName, CommandType commandType, bool isNewConnection)
        {
            if (isNewConnection)
            {
                // Again a local connection that hides the field; the count returned is the number
                // of rows the statement changed, read before finally closes the connection.
                using (SQLiteConnection Conn = new SQLiteConnection(ConnString))
                {
                    try
                    {
                        Comm = BuildSqlCommand(commandTextOrProcedureName, commandType, Conn);
                        Conn.Open();
                        return Comm.ExecuteNonQuery();
                    }
                    catch (Exception err)
                    {
                        throw err;
                    }
                    finally
                    {
                        Conn.Close();
                    }
                }
            }
            else
            {
                try
                {
                    // Shared path: Conn is opened if needed and closed in finally once the row
                    // count has been taken.
                    OpenConn();
                    Comm = BuildSqlCommand(commandTextOrProcedureName, commandType);
                    return Comm.ExecuteNonQuery();
                }
                catch (Exception err)
                {
                    throw err;
                }
                finally
                {
                    CloseConn();
                }
            }
        }
        /// <summary>
        /// 根据存储过程名的SqlParameter对象对数据库执行操作(不返回任何对象)
        /// </summary>
        /// <param name="commandTextOrProcedureName">SQL语句或者存储过程名</param>
        /// <param name="parameters">存储过程对象的参数</param>
        /// <param name="commandType">执行操作类型枚举</param>
        /// <param name="isNewConnection">是否启用新的连接对象</param>
        /// <returns>返回一个整数值执行操作成功则返回此整数</returns>
        public int ExecuteNonQuery(string commandTextOrProcedureName, SQLiteParameter[] parameters, CommandType commandType, bool isNewConnection)
        {
            // A result of 0 can only come from a statement that ran and changed no rows, because
            // when an exception is thrown the method rethrows and returns nothing.
            int result = 0;
            if (isNewConnection)
            {
                using (SQLiteConnection Conn = new SQLiteConnection(ConnString))
                {
                    try
                    {
                        // The parameters go onto the local connection's command before it is
                        // opened, as in the scalar overload.
                        Comm = BuildSqlCommand(commandTextOrProcedureName, parameters, commandType, Conn);
                        Conn.Open();
                        result = Comm.ExecuteNonQuery();
                    }
                    catch (Exception err)
                    {
                        throw err;
                    }
                    finally
                    {
                        Conn.Close();
                    }
                }
            }
            else
            {
                try
                {
                    OpenConn();
                    Comm = BuildSqlCommand(commandTextOrProcedureName, parameters, commandType);
                    result = Comm.ExecuteNonQuery();
                }
                catch (Exception err)
                {
                    throw err;
                }
                finally
                {
                    CloseConn();
                }
            }
            return result;
        }
        /// <summary>
        /// 根据SQL语句对数据库执行查询操作
        /// </summary>
        /// <param name="commandTextOrProcedureName">SQL语句或者存储过程名</param>
        /// <param name="commandType">执行操作类型枚举</param>
        /// <param name="isNewConnection">是否启用新的连接</param>
        /// <returns>返回一个只读可向前的数据流</returns>
        public SQLiteDataReader ExecuteReader(string commandTextOrProcedureName, CommandType commandType, bool isNewConnection)
        {
            if (isNewConnection)
            {
                // This connection is not disposed here. CommandBehavior.CloseConnection closes
                // it when the caller closes the returned reader, so the caller must close or
                // dispose the reader; when no reader comes back, it is disposed at once.
                SQLiteConnection Conn = new SQLiteConnection(ConnString);
                try
                {
                    Comm = BuildSqlCommand(commandTextOrProcedureName, commandType, Conn);
                    Conn.Open();
                    // This overload stores the reader in dr on both paths; the parameter overload
                    // below does not.
                    dr = Comm.ExecuteReader(CommandBehavior.CloseConnection);
                    return dr;
                }
                catch (Exception err)
                {
                    Conn.Dispose();
                    throw err;
                }
            }
            else
            {
                try
                {
                    // Shared path: there is no CloseConn here, so Conn stays open while the caller
                    // reads, and closing the returned reader closes the shared Conn because of
                    // CommandBehavior.CloseConnection.
                    OpenConn();
                    Comm = BuildSqlCommand(commandTextOrProcedureName, commandType);
                    dr = Comm.ExecuteReader(CommandBehavior.CloseConnection);
                    return dr;
                }
                catch (Exception err)
                {
                    throw err;
                }
            }
        }
        /// <summary>
        /// 根据存储过程名的SqlParameter对象对数据库执行查询操作
        /// </summary>
        /// <param name="commandTextOrProcedureName">SQL语句或者存储过程名</param>
        /// <param name="parameters">存储过程对象的参数</param>
        /// <param name="commandType">执行操作类型枚举</param>
        /// <param name="isNewConnection">是否启用新的连接</param>
        /// <returns>返回一个只读可向前的数据流</returns>
        public SQLiteDataReader ExecuteReader(string commandTextOrProcedureName, SQLiteParameter[] parameters, CommandType commandType, bool isNewConnection)
        {
            if (isNewConnection)
            {
                // Like the overload above, with the parameters attached before the connection is
                // opened; the reader is returned directly and not stored in dr.
                SQLiteConnection Conn = new SQLiteConnection(ConnString);
                try
                {
                    Comm = BuildSqlCommand(commandTextOrProcedureName, parameters, commandType, Conn);
                    Conn.Open();
                    return Comm.ExecuteReader(CommandBehavior.CloseConnection);
                }
                catch (Exception err)
                {
                    Conn.Dispose();
                    throw err;
                }
            }
            else
            {
                try
                {
                    // As in the overload above, closing the returned reader closes the shared
                    // Conn.
                    OpenConn();
                    Comm = BuildSqlCommand(commandTextOrProcedureName, parameters, commandType);
                    return Comm.ExecuteReader(CommandBehavior.CloseConnection);
                }
                catch (Exception err)
                {
                    throw err;
                }
            }
        }
        /// <summary>
        /// 根据SQL语句查询数据库返回一个DataSet
        /// </summary>
        /// <param name="commandTextOrProcedureName">SQL语句或者存储过程名</param>
        /// <param name="commandType">执行操作类型枚举</param>
        /// <param name="isNewConnection">是否启用新的连接对象</param>
        /// <returns>返回一个DataSet</returns>
        public DataSet ExecuteDataSet(string commandTextOrProcedureName, CommandType commandType, bool isNewConnection)
        {
            if (isNewConnection)
            {
                using (SQLiteConnection Conn = new SQLiteConnection(ConnString))
                {
                    try
                    {
                        // The connection is opened before the command is built. Fill reads every
                        // row into memory while it is open, so the DataSet stays usable after
                        // finally closes the connection; each result set becomes one table, and a
                        // statement with no result set gives a DataSet with no tables.
                        Conn.Open();
                        Comm = BuildSqlCommand(commandTextOrProcedureName, commandType, Conn);
                        da = new SQLiteDataAdapter(Comm);
                        ds = new DataSet();
                        da.Fill(ds);
                        return ds;
                    }
                    catch (Exception err)
                    {
                        throw err;
                    }
                    finally
                    {
                        Conn.Close();
                    }
                }
            }
            else
            {
                try
                {
                    // The shared Conn is opened here and closed by CloseConn in finally, so it
                    // ends up closed whatever its state was when Fill ran.
                    OpenConn();
                    Comm = BuildSqlCommand(commandTextOrProcedureName, commandType);
                    da = new SQLiteDataAdapter(Comm);
                    ds = new DataSet();
                    da.Fill(ds);
                    return ds;
                }
                catch (Exception err)
                {
                    throw err;
                }
                finally
                {
                    CloseConn();
                }
            }
        }
        /// <summary>
        /// 根据SQL语句查询数据库返回一个DataTable
        /// </summary>
        /// <param name="commandTextOrProcedureName">SQL语句或者存储过程名</param>
        /// <param name="commandType">执行操作类型枚举</param>
        /// <param name="isNewConnection">是否启用新的连接对象(为true是则启用，否则不启用)</param>
        /// <returns>返回一个DataTable</returns>
        public DataTable ExecuteDataTable(string commandTextOrProcedureName, CommandType commandType, bool isNewConnection)
        {
            if (isNewConnection)
            {
                using (SQLiteConnection Conn = new SQLiteConnection(ConnString))
                {
                    try
                    {
                        // Fill into a DataTable loads only the first result set; a query that
                        // matches no rows gives a table with no rows.
                        Conn.Open();
                        Comm = BuildSqlCommand(commandTextOrProcedureName, commandType, Conn);
                        da = new SQLiteDataAdapter(Comm);
                        dt = new DataTable();
                        da.Fill(dt);
                        return dt;
                    }
                    catch (Exception err)
                    {
                        throw err;
                    }
                    finally
                    {
                        Conn.Close();
                    }
                }
            }
            else
            {
                try
                {
                    OpenConn();
                    // Shared path: same steps as the DataSet version, with the rows loaded into a
                    // new DataTable that replaces the dt field.
                    Comm = BuildSqlCommand(commandTextOrProcedureName, commandType);
                    da = new SQLiteDataAdapter(Comm);
                    dt = new DataTable();
                    da.Fill(dt);
                    return dt;
                }
                catch (Exception err)
                {
                    throw err;
                }
                finally
                {
                    CloseConn();
                }
            }
        }
        /// <summary>
        /// 根据存储过程名和存储过程的SqlParameter参数查询数据库返回一个DataSet
        /// </summary>
        /// <param name="commandTextOrProcedureName">SQL语句或者存储过程名</param>
        /// <param name="parameters">存储过程参数</param>
        /// <param name="commandType">执行操作类型枚举</param>
        /// <param name="isNewConnection">是否启用新的连接对象</param>
        /// <returns>返回一个DataSet</returns>
        public DataSet ExecuteDataSet(string commandTextOrProcedureName, SQLiteParameter[] parameters, CommandType commandType, bool isNewConnection)
        {
            if (isNewConnection)
            {
                using (SQLiteConnection Conn = new SQLiteConnection(ConnString))
                {
                    try
                    {
                        // Parameter version of the DataSet fill: the connection is open before the
                        // parameters are bound and the rows are read.
                        Conn.Open();
                        Comm = BuildSqlCommand(commandTextOrProcedureName, parameters, commandType, Conn);
                        da = new SQLiteDataAdapter(Comm);
                        ds = new DataSet();
                        da.Fill(ds);
                        return ds;
                    }
                    catch (Exception err)
                    {
                        throw err;
                    }
                    finally
                    {
                        Conn.Close();
                    }
                }
            }
            else
            {
                try
                {
                    OpenConn();
                    Comm = BuildSqlCommand(commandTextOrProcedureName, parameters, commandType);
                    da = new SQLiteDataAdapter(Comm);
                    ds = new DataSet();
                    da.Fill(ds);
                    return ds;
                }
                catch (Exception err)
                {
                    throw err;
                }
                finally
                {
                    CloseConn();
                }
            }
        }
        /// <summary>
        /// 根据存储过程名和存储过程的SqlParameter参数查询数据库返回一个DataTable
        /// </summary>
        /// <param name="commandTextOrProcedureName">SQL语句或者存储过程名</param>
        /// <param name="parameters">存储过程参数</param>
        /// <param name="commandType">执行操作类型枚举</param>
        /// <param name="isNewConnection">是否启用新的连接对象</param>
        /// <returns>返回一个DataTable</returns>
        public DataTable ExecuteDataTable(string commandTextOrProcedureName, SQLiteParameter[] parameters, CommandType commandType, bool isNewConnection)
        {
            if (isNewConnection)
            {
                using (SQLiteConnection Conn = new SQLiteConnection(ConnString))
                {
                    try
                    {
                        // Parameter version of the DataTable fill; only the first result set is
                        // loaded.
                        Conn.Open();
                        Comm = BuildSqlCommand(commandTextOrProcedureName, parameters, commandType, Conn);
                        da = new SQLiteDataAdapter(Comm);
                        dt = new DataTable();
                        da.Fill(dt);
                        return dt;
                    }
                    catch (Exception err)
                    {
                        throw err;
                    }
                    finally
                    {
                        Conn.Close();
                    }
                }
            }
            else
            {
                try
                {
                    OpenConn();
                    Comm = BuildSqlCommand(commandTextOrProcedureName, parameters, commandType);
                    da = new SQLiteDataAdapter(Comm);
                    dt = new DataTable();
                    da.Fill(dt);
                    return dt;
                }
                catch (Exception err)
                {
                    throw err;
                }
                finally
                {
                    CloseConn();
                }
            }
        }
        /// <summary>
        /// 一次对一张表执行多条SQL语句(要求针对同一表对象)
        /// </summary>
        /// <param name="cmdArray">多条SQL语句的数组</param>
        /// <param name="isNewConnection">是否启用新的连接对象（true为是，false为否）</param>
        public void ExecuteTransaction(SQLiteCommand[] cmdArray, bool isNewConnection)
        {
            if (isNewConnection)
            {
                using (SQLiteConnection Conn = new SQLiteConnection(ConnString))
                {
                    try
                    {
                        // trans is cleared first, so a failed Open or BeginTransaction leaves no
                        // earlier transaction to roll back.
                        trans = null;
                        // All commands in cmdArray run in one transaction: either every one of
                        // them is committed together, or the first failure rolls back the ones
                        // before it and the exception is rethrown.
                        Conn.Open();
                        trans = Conn.BeginTransaction();
                        foreach (SQLiteCommand cmd in cmdArray)
                        {
                            // Each command is moved onto this local connection, so commands built
                            // against another connection can be passed in; they keep this
                            // connection and transaction after the call.
                            cmd.Connection = Conn;
                            cmd.Transaction = trans;
                            cmd.ExecuteNonQuery();
                        }
                        trans.Commit();
                    }
                    catch (Exception err)
                    {
                        if (trans != null) trans.Rollback();
                        throw err;
                    }
                    finally
                    {
                        Conn.Close();
                    }
                }
            }
            else
            {
                try
                {
                    trans = null;
                    OpenConn();
                    // Commands are not rebound on this path, so each one must already use the
                    // shared Conn; only the transaction is set on them.
                    trans = Conn.BeginTransaction();
                    foreach (SQLiteCommand cmd in cmdArray)
                    {
                        cmd.Transaction = trans;
                        cmd.ExecuteNonQuery();
                    }
                    // An empty cmdArray still opens and commits a transaction that contains no
                    // work.
                    trans.Commit();
                }
                catch (Exception err)
                {
                    if (trans != null) trans.Rollback();
                    throw err;
                }
                finally
                {
                    CloseConn();
                }
            }
        }
        /// <summary>
        /// 根据SqlParameter参数执行存储过程
        /// </summary>
        /// <param name="procedureName">存储过程名</param>
        /// <param name="parameters">存储过程参数</param>
        /// <returns>返回一个int类型的影响数据</returns>
        public int ExecuteProcedure(string procedureName, SQLiteParameter[] parameters)
        {
            try
            {
                OpenConn();
                // SQLite has no stored procedures and its commands take only CommandType.Text, so
                // the name is run as SQL text with the parameters.
                Comm = BuildSqlCommand(procedureName, parameters, CommandType.Text);
                // Returns the changed-row count; finally then closes the shared Conn, which
                // SetConn must have created.
                return Comm.ExecuteNonQuery();
            }
            catch (Exception err)
            {
                throw err;
            }
            finally
            {
                CloseConn();
            }
        }
        /// <summary>
        /// 根据SqlParameter参数执行存储过程
        /// </summary>
        /// <param name="rowsTotal">影响行数</param>
        /// <param name="pageTotal">影响页数</param>
        /// <param name="procedureName">存储过程名</param>
        /// <param name="parameters">存储过程参数</param>
        /// <returns>返回DataSet</returns>
        public DataSet ExecuteProcedure(out int rowsTotal, out int pageTotal, string procedureName, SQLiteParameter[] parameters)
        {
            try
            {
                OpenConn();
                Comm = BuildSqlCommand(procedureName, parameters, CommandType.StoredProcedure);
                ds = new DataSet();
                SQLiteDataAdapter sda = new SQLiteDataAdapter(Comm);
                sda.Fill(ds);
                // The totals are read from the first two entries of the caller's array after Fill,
                // so parameters needs at least two entries. A null Value, or text that is not an
                // integer, makes the parse throw, and finally still closes Conn.
                rowsTotal = int.Parse(parameters[0].Value.ToString());
                pageTotal = int.Parse(parameters[1].Value.ToString());
                return ds;
            }
            catch (Exception err)
            {
                throw err;
            }
            finally
            {
                CloseConn();
            }
        }
        /// <summary>
        /// 根据SqlParameter参数执行存储过程
        /// </summary>
        /// <param name="rowsTotal">影响行数</param>
        /// <param name="pageTotal">影响页数</param>
        /// <param name="procedureName">存储过程名</param>
        /// <param name="parameters">存储过程参数</param>
        /// <returns>返回存储过程DataTable</returns>
        public DataTable ExecuteProcedureReTable(out int rowsTotal, out int pageTotal, string procedureName, SQLiteParameter[] parameters)
        {
            try
            {
                OpenConn();
                Comm = BuildSqlCommand(procedureName, parameters, CommandType.StoredProcedure);
                dt = new DataTable();
                SQLiteDataAdapter sda = new SQLiteDataAdapter(Comm);
                sda.Fill(dt);
                // rowsTotal comes from parameters[0] and pageTotal from parameters[1], by position
                // and whatever their names are.
                rowsTotal = int.Parse(parameters[0].Value.ToString());
                pageTotal = int.Parse(parameters[1].Value.ToString());
                return dt;
            }
            catch (Exception err)
            {
                throw err;
            }
            finally
            {
                CloseConn();
            }
        }

        #endregion
        #region 获取SqlParameter[]数组
        /// <summary>
        /// 构建SqlParameter数组
        /// </summary>
        /// <param name="sqlParam">SqlParam泛型对象</param>
        /// <returns>返回一个SqlParameter数组</returns>
        public SQLiteParameter[] BuildSqlParameter(List<SqlParam> sqlParam)
        {
            // Builds one named SQLiteParameter per entry and keeps the order, so result[i] comes
            // from sqlParam[i]. An empty list gives an empty array, and a null list or a null
            // entry throws.
            int length = sqlParam.Count;

            SQLiteParameter[] result = new SQLiteParameter[length];
            for (int i = 0; i < length; i++)
            {
                // The name and DbType come from the entry, and the Value is then assigned
                // unchanged, including null.
                SQLiteParameter para = new SQLiteParameter(sqlParam[i].ParamName, sqlParam[i].DbType);
                para.Value = sqlParam[i].Value;
                result[i] = para;
            }
            return result;
        }

        /// <summary>
        /// 构建SqlParameter数组
        /// </summary>
        /// <param name="sqlParam">SqlParam[]对象</param>
        /// <returns>返回一个SqlParameter数组</returns>
        public SQLiteParameter[] BuildSqlParameter(SqlParam[] sqlParam)
        {
            // Array version of the builder above, with the same ordering and the same handling of
            // empty input and null entries.
            int length = sqlParam.Length;

            SQLiteParameter[] result = new SQLiteParameter[length];
            for (int i = 0; i < length; i++)
            {
                SQLiteParameter para = new SQLiteParameter(sqlParam[i].ParamName, sqlParam[i].DbType);
                para.Value = sqlParam[i].Value;
                result[i] = para;
            }
            return result;
        }
        /// <summary>
        /// 构建SqlParameter数组
        /// </summary>
        /// <param name="sqlParam">SqlParamNoName泛型对象</param>
        /// <returns>返回一个SqlParameter数组</returns>
        public  SQLiteParameter[] BuildSqlParameter(List<SqlParamNoName> sqlParam)
        {
            // These parameters carry no name, so their position in the array is the only thing
            // that ties each one to the statement.
            int length = sqlParam.Count;

            SQLiteParameter[] result = new SQLiteParameter[length];
            for (int i = 0; i < length; i++)
            {
                SQLiteParameter para = new SQLiteParameter (sqlParam[i].DbType);
                para.Value = sqlParam[i].Value;
                result[i] = para;
            }
            return result;
        }
        /// <summary>
        /// 构建SqlParameter数组
        /// </summary>
        /// <param name="sqlParam">SqlParamNoName[]对象</param>
        /// <returns>返回一个SqlParameter数组</returns>
        public  SQLiteParameter[] BuildSqlParameter(SqlParamNoName[] sqlParam)
        {
            // Array version of the unnamed builder; result[i] comes from sqlParam[i].
            int length = sqlParam.Length;

            SQLiteParameter[] result = new SQLiteParameter[length];
            for (int i = 0; i < length; i++)
            {
                SQLiteParameter para = new SQLiteParameter(sqlParam[i].DbType);
                para.Value = sqlParam[i].Value;
                result[i] = para;
            }
            return result;
        }
        #endregion
    }
}
