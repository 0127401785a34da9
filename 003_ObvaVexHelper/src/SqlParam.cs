using System.Data;

namespace ObvaVex.Helper
{
    /// <summary>
    /// SqlParam 创建存储过程参数对象
    /// </summary>
    public class SqlParam
    {
        /// <summary>
        /// 存储过程的参数名
        /// </summary>
        public string ParamName
        {
            // Must match the parameter placeholder name used in the SQL text.
            get;
            set;
        }
        /// <summary>
        /// 枚举属性操作数据库类型
        /// </summary>
        public DbType DbType
        {
            // Passed to the SQLiteParameter constructor together with the name.
            get;
            set;
        }
        /// <summary>
        /// 参数值
        /// </summary>
        public object Value
        {
            // Copied to the parameter unchanged, including null.
            get;
            set;
        }
    }
}
