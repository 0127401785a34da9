namespace ObvaVex.Spider
{
	/// <summary>
	/// 搜索引擎类型
	/// </summary>
	public enum EngineType
	{
		/// <summary>
		/// Google搜索
		/// </summary>
		Google = 0,
		/// <summary>
		/// 全站采集
		/// </summary>
		FullSite = 1,
	}
}
