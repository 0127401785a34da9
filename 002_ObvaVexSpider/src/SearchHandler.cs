namespace ObvaVex.Spider
{
	/// <summary>
	/// 搜索引擎处理工具
	/// </summary>
    public class SearchHandler
	{
        /// <summary>
        /// 搜索引擎任务Delegate
        /// </summary>
        /// <param name="status"></param>
        public delegate void EngineTaskDelegate(string status);
	}
}
