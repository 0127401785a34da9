/*
 * Holds one link filter rule as plain settable properties: whether matching links are kept or
 * excluded, how several values combine, and the value text.
 */
using System;
using System.Web;

namespace ObvaVex.Spider
{
	/// <summary>
	/// 链接过滤规则
	/// 结果链接如:http://www.baidu.com/index.html
	/// Include操作 如: www.baidu.com/in，可以匹配到http://www.baidu.com/index.html，但无法匹配www.baidu.com/test
	/// Except操作 如: www.baidu.com/te,正好与上面相反：可以匹配到http://www.baidu.com/test，但无法匹配http://www.baidu.com/index
	/// </summary>
	public class FilterRule
	{
		private FilterCondition _condition;
		/// <summary>
		/// A rule built with the parameterless constructor excludes by default. It combines with
		/// OR, the zero value of FilterCondition, and has an empty value.
		/// </summary>
		private FilterType _type = FilterType.Except;
		private string _filtervalue = "";

		public FilterRule()
		{
		}

		public FilterRule(FilterType filterType, FilterCondition filterCondition, string filterValue)
		{
			// Values are stored exactly as given. Nothing is checked or split here, so splitting
			// on | falls to whoever reads FilterValue.
			Type = filterType;
			Condition = filterCondition;
			FilterValue = filterValue;
		}
		/// <summary>
		/// 过滤规则类型
		/// </summary>
		public FilterType Type
		{
			get
			{
				return _type;
			}
			set
			{
				_type = value;
			}
		}
		/// <summary>
		/// 过滤规则条件
		/// </summary>
		public FilterCondition Condition
		{
			get
			{
				return _condition;
			}
			set
			{
				_condition = value;
			}
		}
		/// <summary>
		/// 过滤内容（当 Type=Include时，表示包含，=Except时，表示不包含）
		/// 多个内容请用字符 | 分隔，一行对应一条过滤规则
		/// </summary>
		public string FilterValue
		{
			get
			{
				return _filtervalue;
			}
			set
			{
				_filtervalue = value;
			}
		}

	}

	/// <summary>
	/// 过滤规则类型
	/// </summary>
	public enum FilterType
	{
		/// <summary>
		/// 包含
		/// </summary>
		Include = 0,
		/// <summary>
		/// 不包含
		/// </summary>
		Except = 1,
		/// <summary>
		/// 邮箱过滤
		/// </summary>
		EmailFilter = 2,
	}
	/// <summary>
	/// 过滤规则条件
	/// </summary>
	public enum FilterCondition
	{
		/// <summary>
		/// 或
		/// </summary>
		OR = 0,
		/// <summary>
		/// 且
		/// </summary>
		AND = 1,
		/// <summary>
		/// 包含
		/// </summary>
		Contain = 2,
	}
}
