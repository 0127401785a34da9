/*
 * Reads and writes one table of the program's database for the entity class T: the table has T's
 * name and its columns are T's public properties, with Id as the key. Where- and order-strings are
 * SQL that the callers wrote and are used as given; every value goes in as a parameter. Dates are
 * stored as text in the form yyyy-MM-dd HH:mm:ss.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SQLite;
using System.Globalization;
using System.Reflection;
using ObvaVex.Helper;

namespace ObvaVex.Config
{
    public class DbOp<T> where T : new()
    {
        private string _table = typeof(T).Name;

        private SQLiteHelper Helper()
        {
            return new SQLiteHelper(DbConn.QCUserDbConnection);
        }

        private string Select(string where, string orderBy)
        {
            // A null where selects every row, and a null order keeps the table's own order.
            string sql = "select * from " + _table + " where " + (where ?? "1=1");
            if (!string.IsNullOrEmpty(orderBy))
            {
                sql += " order by " + orderBy;
            }
            return sql;
        }

        private SQLiteParameter Param(PropertyInfo p, T obj)
        {
            object value = p.GetValue(obj, null);
            if (value is DateTime)
            {
                value = ((DateTime)value).ToString("yyyy-MM-dd HH:mm:ss");
            }
            return new SQLiteParameter("@" + p.Name, value ?? DBNull.Value);
        }

        public DataTable Find(string where, string orderBy)
        {
            return Helper().ExecuteDataTable(Select(where, orderBy), CommandType.Text, true);
        }

        /// <summary>
        /// Returns page `page` (from 1) of `pageSize` rows, the number of matching rows and the
        /// number of pages, which is 0 when nothing matches.
        /// </summary>
        public DataTable FindByPager(int page, int pageSize, string where, string orderBy, out int recordCount, out int pageCount)
        {
            SQLiteHelper helper = Helper();
            recordCount = Convert.ToInt32(helper.ExecuteScalar("select count(*) from " + _table + " where " + (where ?? "1=1"), CommandType.Text, true));
            pageCount = (recordCount + pageSize - 1) / pageSize;
            SQLiteParameter[] parameters = { new SQLiteParameter("@PageSize", pageSize), new SQLiteParameter("@Skip", (page - 1) * pageSize) };
            return helper.ExecuteDataTable(Select(where, orderBy) + " limit @PageSize offset @Skip", parameters, CommandType.Text, true);
        }

        public T ConvertToObject(DataRow row)
        {
            T obj = new T();
            foreach (PropertyInfo p in typeof(T).GetProperties())
            {
                if (!row.Table.Columns.Contains(p.Name))
                {
                    continue;
                }
                object value = row[p.Name];
                if (value == DBNull.Value)
                {
                    // A missing text becomes ""; other types keep their default.
                    value = p.PropertyType == typeof(string) ? "" : null;
                }
                if (value != null)
                {
                    p.SetValue(obj, Convert.ChangeType(value, p.PropertyType, CultureInfo.InvariantCulture), null);
                }
            }
            return obj;
        }

        /// <summary>
        /// Inserts every property but Id and returns the number of rows inserted.
        /// </summary>
        public int InsertObject(T obj)
        {
            List<string> names = new List<string>();
            List<SQLiteParameter> parameters = new List<SQLiteParameter>();
            foreach (PropertyInfo p in typeof(T).GetProperties())
            {
                if (p.Name != "Id")
                {
                    names.Add(p.Name);
                    parameters.Add(Param(p, obj));
                }
            }
            string sql = "insert into " + _table + "(" + string.Join(",", names.ToArray()) + ") values(@" + string.Join(",@", names.ToArray()) + ")";
            return Helper().ExecuteNonQuery(sql, parameters.ToArray(), CommandType.Text, true);
        }

        /// <summary>
        /// Updates the stored row with obj's Id. Properties that are null are left as stored unless
        /// updateNull is true.
        /// </summary>
        public int UpdatePartObject(T obj, bool updateNull)
        {
            List<string> sets = new List<string>();
            List<SQLiteParameter> parameters = new List<SQLiteParameter>();
            foreach (PropertyInfo p in typeof(T).GetProperties())
            {
                if (p.Name == "Id" || updateNull || p.GetValue(obj, null) != null)
                {
                    if (p.Name != "Id")
                    {
                        sets.Add(p.Name + "=@" + p.Name);
                    }
                    parameters.Add(Param(p, obj));
                }
            }
            string sql = "update " + _table + " set " + string.Join(",", sets.ToArray()) + " where Id=@Id";
            return Helper().ExecuteNonQuery(sql, parameters.ToArray(), CommandType.Text, true);
        }

        public int DeleteLines(string where)
        {
            return Helper().ExecuteNonQuery("delete from " + _table + " where " + where, CommandType.Text, true);
        }

        /// <summary>
        /// Returns the row with that Id, or null when there is none.
        /// </summary>
        public T GetObjectById(decimal id)
        {
            SQLiteParameter[] parameters = { new SQLiteParameter("@Id", id) };
            DataTable dt = Helper().ExecuteDataTable("select * from " + _table + " where Id=@Id", parameters, CommandType.Text, true);
            return dt.Rows.Count > 0 ? ConvertToObject(dt.Rows[0]) : default(T);
        }
    }
}
