/*
 * Gives the connection string of the program's SQLite database, the file QCUser.db next to the
 * program. When that file is missing it is created from the schema and seed script that this
 * assembly embeds (ObvaVex.sql).
 */
using System;
using System.Data;
using System.IO;
using ObvaVex.Helper;

namespace ObvaVex.Config
{
    public class DbConn
    {
        private static object _sync = new object();

        /// <summary>
        /// 用户数据库连接字符串
        /// </summary>
        public static string QCUserDbConnection
        {
            get
            {
                string file = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "QCUser.db");
                string conn = "Data Source=" + file;
                lock (_sync)
                {
                    if (!File.Exists(file))
                    {
                        using (StreamReader reader = new StreamReader(typeof(DbConn).Assembly.GetManifestResourceStream("ObvaVex.sql")))
                        {
                            new SQLiteHelper(conn).ExecuteNonQuery(reader.ReadToEnd(), CommandType.Text, true);
                        }
                    }
                }
                return conn;
            }
        }
    }
}
