/*
 * Crawls one site from its start pages and saves one customer record per site. CombineSearchUrl
 * fills _allUrl with start pages, and Init stores the settings, starts PrepareTask on a thread and
 * calls StartTask. PrepareTask takes one start page every two seconds and turns its same-site
 * links into _taskLinks. Meanwhile the StartTask workers each claim the next unclaimed link by
 * index under _syncGetTask, fetch it, and merge its data through SaveCustom under _syncUpdate. A
 * one-second timer reports progress and calls Dispose once every task link is finished and no
 * start pages remain.
 */
using System;
using System.Collections.Generic;
using System.Web;
using System.Text;
using System.Threading;
using System.Net;

namespace ObvaVex.Spider.Action
{
	/// <summary>
	/// 通过全站搜索方式查找网站，并获取其特征种子文件
	/// </summary>
	public class FullSiteSearch : Interface.ISearch
	{
		List<string> _allUrl = new List<string>();
		Interface.IAnalyze _analyze = new FullSiteAnalyze();
		NormalAnalyze _analyzeNormal = new NormalAnalyze();
		Encoding _encoding = Encoding.UTF8;
		List<FilterRule> _filterRules = new List<FilterRule>();
		/// <summary>
		/// _finishLinks gets one entry per processed link, successful or not, and the timer
		/// compares it with _taskLinks to detect completion.
		/// </summary>
		List<string> _finishLinks = new List<string>();
		bool _isDispose = false;
		bool _isExceptCN = false;
        bool _isPushingQueue = false;
		bool _isRandomInterval = false;
        object _syncUpdate = new object();
        object _syncGetTask = new object();
        int _pageCount = 1;
		SearchHandler.EngineTaskDelegate _statusDelegate;
		string _status = "";
		int _ThreadCount = 0;
        /// <summary>
        /// _taskLinks only grows. _queueLinks holds the links workers have already claimed, in the
        /// same order, so its count is the index of the next link to claim.
        /// </summary>
        List<string> _queueLinks = new List<string>();
        List<string> _taskLinks = new List<string>();
        List<Thread> _threadPool = new List<Thread>();
		WebProxy _proxy;
		System.Timers.Timer _timer = null;
        /// <summary>
        /// 定时器事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
		void _timer_Elapsed(object sender, System.Timers.ElapsedEventArgs e)
		{
			if (_isDispose) return;
			//分析完毕
			if (_taskLinks.Count == _finishLinks.Count && _allUrl.Count == 0)
			{
				SearchHandler.EngineTaskDelegate delegateStatus = new SearchHandler.EngineTaskDelegate(_statusDelegate.Invoke);
				delegateStatus.Invoke("Finish");
				Dispose();
			}
			else//正在分析
			{
				SearchHandler.EngineTaskDelegate delegateStatus = new SearchHandler.EngineTaskDelegate(_statusDelegate.Invoke);
				delegateStatus.Invoke("执行采集中, 当前任务进度 " + _finishLinks.Count + "/" + _taskLinks.Count);
			}
		}
		#region ISearch 成员
		/// <summary>
		/// 实现 ISearch接口中的 CombineSearchUrl方法
		/// </summary>
		/// <param name="urlTemplate"></param>
		/// <param name="lang"></param>
		/// <param name="nation"></param>
		/// <param name="keywords"></param>
		/// <param name="full"></param>
		/// <param name="onemore"></param>
		/// <param name="except"></param>
		/// <param name="encoding"></param>
		/// <returns></returns>
		public string CombineSearchUrl(string urlTemplate, string lang, string nation, string keywords, string full, string onemore, string except, Encoding encoding)
		{
			if (!string.IsNullOrEmpty(lang))
			{
				// lang is read as a page count: with a template ending in ?p={0} and lang "3",
				// pages p=0, p=1 and p=2 are added. A non-numeric lang sets _pageCount to 0 and
				// adds nothing; an empty lang adds the template unchanged.
				int.TryParse(lang, out _pageCount);
				for (int i = 0; i < _pageCount; i++)
				{
					_allUrl.Add(string.Format(urlTemplate, i));
				}
			}
			else
			{
				_allUrl.Add(urlTemplate);
			}
			return "";
		}
		/// <summary>
		/// 释放资源
		/// </summary>
		private void Dispose()
		{
			// The flag is set first so the timer handler, PrepareTask and StartTask return early.
			// The timer callback runs on a thread-pool thread outside _threadPool, so calling
			// Dispose from it aborts only the crawl threads.
			_isDispose = true;
			if (_timer != null)
			{
				try
				{
					_timer.Close();
					_timer.Stop();
					_timer.Dispose();
				}
				catch { }
				_timer = null;
			}
			for (int j = 0; j < _threadPool.Count; j++)
			{
				try
				{
					Thread inner = _threadPool[j];
					if (inner != null && inner.ThreadState != ThreadState.Stopped) inner.Abort();
					inner = null;
				}
				catch { }
			}
			GC.Collect();
		}

		/// <summary>
		/// 获取信息并保存到数据库
		/// </summary>
		/// <param name="obj"></param>
		private void GetCustomInfoAndSave(object obj)
		{
			if (_analyzeNormal == null) return;
			ThreadParam queryParam = (ThreadParam)obj;
			try
			{
				// Workers fetch with the chosen encoding and the configured proxy, whereas
				// PrepareTask uses the chosen encoding and no proxy.
				string html = HttpWebHandler.GetHtmlContent(queryParam.Url, _encoding, _proxy);
				string companyname = _analyzeNormal.GetCompanyName(html);
				// The record key is the page's scheme and host, so every page of one site merges
				// into one customer.
				string website = Router.FetchDomain(queryParam.Url);
				string email = _analyzeNormal.GetEmailAddress(html, _filterRules);
				string tel = _analyzeNormal.GetTels(html);
                string address = "xxx@kkkkk.kk";
				email = _analyzeNormal.RemoveDoubleEmail(email);
				if (!string.IsNullOrEmpty(email))
					SaveCustom(companyname, website, email, tel, address);
			}
			catch { }
			// The link counts as finished even when the fetch or parsing threw, so the progress
			// total can still be reached. Workers finish links at the same time, hence the lock.
			lock (_finishLinks) _finishLinks.Add(queryParam.Url);
		}
		/// <summary>
		/// 初始化并开启搜索任务
		/// </summary>
		/// <param name="url"></param>
		/// <param name="filterRules"></param>
		/// <param name="contactConfigs"></param>
		/// <param name="encoding"></param>
		/// <param name="isExceptCN"></param>
		/// <param name="StatusUpdate"></param>
		public void Init(string url, List<FilterRule> filterRules, List<ObvaVex.Config.User.SpideConfig> contactConfigs, Encoding encoding, bool isExceptCN, SearchHandler.EngineTaskDelegate StatusUpdate)
		{
			if (encoding != null) _encoding = encoding;
			if (filterRules != null) _filterRules = filterRules;
			_isExceptCN = isExceptCN;

			// Only the first Init that finds start pages takes effect. _status must end as Prepare
			// before StartTask, which refuses any other value.
			if (_status == "")
			{
				_statusDelegate = StatusUpdate;
				SearchHandler.EngineTaskDelegate delegateStatus = new SearchHandler.EngineTaskDelegate(StatusUpdate.Invoke);
				if (_allUrl.Count > 0)
				{
					delegateStatus.Invoke("初始化任务成功, 准备搜索...");
					_status = "Init";
					Thread queryThread = new Thread(PrepareTask);
					queryThread.Start();
					_threadPool.Add(queryThread);
					_status = "Prepare";
					StartTask();
				}
				else
				{
					delegateStatus.Invoke("没有需要搜索的内容");
				}
			}
		}
        void InnerThread()
        {
            // While every discovered link is claimed but start pages remain, the worker waits 500
            // ms and tries again. Once start pages are gone and nothing is left to claim, it
            // returns and its thread ends.
            while (true)
            {
                if (_taskLinks.Count == _queueLinks.Count && _allUrl.Count != 0)
                {
                    Thread.Sleep(500);
                }
                else
                {
                    string link = "";
                    int claimedCount;
                    int taskCount;
                    lock (_syncGetTask)
                    {
                        claimedCount = _queueLinks.Count;
                        taskCount = _taskLinks.Count;
                        if (claimedCount == taskCount)
                            return;
                        // Example: with five task links and three claimed, claimedCount is 3, so
                        // this thread takes _taskLinks[3] and records it as claimed before
                        // releasing the lock.
                        link = _taskLinks[claimedCount];
                        _queueLinks.Add(link);
                    }
                    ThreadParam threadParam = new ThreadParam(link, _statusDelegate);
                    GetCustomInfoAndSave(threadParam);
                    // After each link the worker loops to claim the next one.
                    Thread.Sleep(5);
                }
            }
        }

		/// <summary>
		/// 实现ISearch接口中的 PauseTask方法
		/// </summary>
		/// <param name="StatusUpdate"></param>
		public void PauseTask(SearchHandler.EngineTaskDelegate StatusUpdate)
		{
            SearchHandler.EngineTaskDelegate delegateStatus = new SearchHandler.EngineTaskDelegate(StatusUpdate.Invoke);
            delegateStatus.Invoke("全站采集时, 不支持任务暂停");
		}

		/// <summary>
        /// 准备任务
        /// 根据首页，分析页面中的站点数
		/// </summary>
		public void PrepareTask()
		{
			if (_isDispose) return;
			if (_allUrl.Count == 0)
			{
				SearchHandler.EngineTaskDelegate delegateStatus = new SearchHandler.EngineTaskDelegate(_statusDelegate.Invoke);
				delegateStatus.Invoke("搜索准备完毕, 共有 " + _taskLinks.Count + " 项等待采集");
                Thread.Sleep(200);
                return;
			}
			string website = Router.FetchDomain(_allUrl[0].ToLower());
            string html = HttpWebHandler.GetHtmlContent(_allUrl[0], _encoding);
            List<string> urls = _analyze.GetResultUrl(html);
            string link;
            foreach (var item in urls)
            {
                link = item.ToLower();
                // Links are lowercased. A relative link such as about/us.html is joined to the
                // site as site/about/us.html; an absolute link is kept only if it contains the
                // site's scheme and host.
                if (!link.StartsWith("http://") && !link.StartsWith("https://"))
                {
                    link = website.Trim('/') + "/" + link.Trim('/');
                }
                else
                {
                    if (!link.Contains(website)) continue;
                }
                if (_isExceptCN)
                {
                    // The .cn test uses the host of the raw link as found in the page, before any
                    // joining.
                    string domain = Router.FetchDomain(item).Trim('/');
                    if (domain.ToLower().EndsWith(".cn")) continue;
                }
                // Links are not deduplicated, so a link found twice, on one page or on two start
                // pages, is queued and fetched twice. Workers read the list under the same lock.
                lock (_syncGetTask) _taskLinks.Add(link);
            }
            // The start page is removed only after its links are added, so neither the workers
            // nor the timer see an empty list while they are still to come.
            _allUrl.RemoveAt(0);
            // The pause spaces start-page fetches two seconds apart, and the method then recurses
            // to take the next start page.
            System.Threading.Thread.Sleep(2000);
            PrepareTask();
		}
		/// <summary>
		/// 保存已获取到的Customes到数据库
		/// </summary>
		/// <param name="company"></param>
		/// <param name="website"></param>
		/// <param name="emails"></param>
		/// <param name="tels"></param>
		/// <param name="address"></param>
		private void SaveCustom(string company, string website, string emails, string tels, string address)
		{
            lock (_syncUpdate)
            {
                ObvaVex.Config.User.Customes_Op customOp = new ObvaVex.Config.User.Customes_Op();

                ObvaVex.Config.User.Customes custom = new ObvaVex.Config.User.Customes();
                int recordCount = 0;
                int pageCount = 0;
                // The lookup takes the first stored record whose WebSiteUrl equals the site, with
                // single quotes doubled in the filter text. A null site is looked up as empty.
                System.Data.DataTable dt = customOp.FindByPager(1, 1, "WebSiteUrl='" + (website ?? "").Replace("'", "''") + "'", null, out recordCount, out pageCount);
                if (dt.Rows.Count > 0)
                {
                    custom = customOp.ConvertToObject(dt.Rows[0]);
                    //检测emails不存在则加入
                    string storedEmails = custom.Emails;
                    storedEmails = "," + storedEmails.ToLower() + ",";
                    string[] newEmails = emails.ToLower().Split(',');
                    foreach (var email in newEmails)
                    {
                        if (string.IsNullOrEmpty(email)) continue;
                        // Emails merge case-insensitively as a comma-separated set. Existing p,q
                        // with new Q,r becomes ,p,q, then ,p,q,r, and is stored as p,q,r.
                        if (!storedEmails.Contains("," + email + ",")) storedEmails = storedEmails + email + ",";
                    }
                    custom.Emails = storedEmails.Trim(',').Trim(',');
                }
                try
                {
                    // An Id above zero marks the record found by the lookup, and only its Emails
                    // were changed above. Otherwise the fields are filled from the arguments, with
                    // the company name cut to 100 characters, and the record is inserted. Storage
                    // errors are discarded.
                    if (custom.Id > 0)
                    {
                        customOp.UpdatePartObject(custom, false);
                    }
                    else
                    {
                        custom.AddTime = DateTime.Now;
                        custom.CompanyName = company.Length > 100 ? company.Substring(0, 100) : company;
                        custom.Emails = emails.ToLower().Trim(',');
                        custom.FromEngine = "";
                        custom.Tels = tels;
                        custom.WebSiteUrl = website;
                        custom.Address = address;
                        customOp.InsertObject(custom);
                    }
                }
                catch { }
            }
		}
		/// <summary>
		/// 实现 ISearch接口中的 SetProxy操作
		/// </summary>
		/// <param name="proxy"></param>
		public void SetProxy(WebProxy proxy)
		{
			// A null proxy leaves any earlier proxy in place.
			if (proxy != null)
				_proxy = proxy;
		}
		/// <summary>
		/// 实现 ISearch接口中的 SetRandomInterval方法
		/// </summary>
		/// <param name="israndom"></param>
		public void SetRandomInterval(bool israndom)
		{
			_isRandomInterval = israndom;
		}
		/// <summary>
		/// 启动任务
		/// </summary>
		public void StartTask()
		{
            if (_isDispose || _status != "Prepare")
                return;
            // The worker count starts at 4, or the processor count if that is larger. It drops to
            // 3 below 2000 MHz and to 2 at or below 1600 MHz, then ThreadCount is added. For
            // example, eight processors at 2400 MHz with ThreadCount 2 give 10 threads, and a
            // speed read as 0 gives 2.
            int cpuCount = PCInfor.CpuCount();
            int workerCount = 4;
            if (cpuCount > 4) workerCount = cpuCount;
            if (PCInfor.CpuSpeed() < 2000 && PCInfor.CpuSpeed() > 1600)
            {
                workerCount = 3;
            }
            if (PCInfor.CpuSpeed() <= 1600)
            {
                workerCount = 2;
            }

			SearchHandler.EngineTaskDelegate delegateStatus = new SearchHandler.EngineTaskDelegate(_statusDelegate.Invoke);
			delegateStatus.Invoke("采集执行中...");

            int totalWorkers = workerCount + _ThreadCount;

            for (int i = 0; i < totalWorkers; i++)
			{
				Thread innerThread = new Thread(InnerThread);
				innerThread.Start();
				_threadPool.Add(innerThread);
			}
			_timer = new System.Timers.Timer();
			_timer.Interval = 1000;
			_timer.AutoReset = true;
			_timer.Elapsed += new System.Timers.ElapsedEventHandler(_timer_Elapsed);
			_timer.Start();
		}
		/// <summary>
		/// 实现 ISearch接口中的 StopTask方法
		/// 停止任务
		/// </summary>
		/// <param name="StatusUpdate"></param>
		public void StopTask(SearchHandler.EngineTaskDelegate StatusUpdate)
		{
			// Only the first stop reports and disposes; later calls do nothing.
			if (!_isDispose)
			{
				SearchHandler.EngineTaskDelegate delegateStatus = new SearchHandler.EngineTaskDelegate(StatusUpdate.Invoke);
				delegateStatus.Invoke("任务已终止, 已完成 " + _finishLinks.Count + "/" + _taskLinks.Count);
				try
				{
					Dispose();
				}
				catch { }
			}
		}

		#endregion
		/// <summary>
		/// 额外的采集线程数
		/// </summary>
		public int ThreadCount
		{
			// This is added to the computed worker count, so it must be set before Init, which
			// starts the workers.
			get
			{
				return _ThreadCount;
			}
			set
			{
				_ThreadCount = value;
			}
		}
	}
}
