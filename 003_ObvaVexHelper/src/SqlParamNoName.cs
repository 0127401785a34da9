using System.Data;

namespace ObvaVex.Helper
{
    /// <summary>
    /// SqlParam 创建存储过程参数对象,无参数名
    /// </summary>
    public class SqlParamNoName
    {
        /// <summary>
        /// 枚举属性操作数据库类型
        /// </summary>
        public DbType DbType
        {
            // Without a name, these parameters bind by position, so the order of the list matters.
            get;
            set;
        }
        /// <summary>
        /// 参数值
        /// </summary>
        public object Value
        {
            // Copied to the parameter unchanged.
            get;
            set;
        }
    }
}
