/*
 * Bundles the URL a worker processes with the status callback, as the single object a thread
 * method receives.
 */
namespace ObvaVex.Spider
{
	/// <summary>
	/// 使用线程时传递的参数
	/// </summary>
	public class ThreadParam
	{
		string _url = "";
		SearchHandler.EngineTaskDelegate _statusUpdate;
        /// <summary>
        /// 构造线程参数
        /// </summary>
        /// <param name="url"></param>
        /// <param name="statusupdate"></param>
		public ThreadParam(string url, SearchHandler.EngineTaskDelegate statusupdate)
		{
            Url = url;
            StatusUpdate = statusupdate;
		}
		/// <summary>
		/// 地址
		/// </summary>
		public string Url
		{
			get
			{
				return _url;
			}
			set
			{
				_url = value;
			}
		}
		/// <summary>
		/// 状态回调函数
		/// </summary>
		public SearchHandler.EngineTaskDelegate StatusUpdate
		{
			get
			{
				return _statusUpdate;
			}
			set
			{
				_statusUpdate = value;
			}
		}
	}
}
