/*
 * Runs a multi-threaded collection job. Init builds a URL template and starts GetEnginePage on its
 * own thread. GetEnginePage queues 24 engine result-page links in _engineLinks, starts PrepareTask
 * and then StartTask. PrepareTask fetches those pages one at a time and appends new result entries
 * to _taskLinks. Worker threads running InnerThread each claim the next unclaimed entry, pull
 * e-mails out of it through GetCustomInfoAndSave and merge them into the database in SaveCustom. A
 * 5-second timer reports progress, replaces stalled workers, tops up the pool and disposes
 * everything once all work is counted as finished. The link lists are shared across threads:
 * adding and claiming a task, counting one finished, the worker activity list and saving a record
 * are locked.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Text;
using System.Timers;
using System.Windows.Forms;
using System.Net;
using System.Threading;
using ObvaVex.Spider.Interface;
using ObvaVex.Config.User;
using System.Data;
namespace ObvaVex.Spider.Action
{
    /// <summary>
    /// 搜索引擎处理核心逻辑类
    /// </summary>
    public class GoogleSearch : ISearch
    {
      #region "私有字段"

        /// <summary>
        /// Turns an engine result page into a list of result entries; PrepareTask calls its Bing or
        /// general variant. Dispose sets it to null.
        /// </summary>
        private IAnalyze _analyze = new GoogleAnalyze();

        /// <summary>
        /// Extracts e-mail addresses and company names. GetCustomInfoAndSave tests it for null
        /// because Dispose clears it while workers may still be running.
        /// </summary>
        private NormalAnalyze _analyzeNormal = new NormalAnalyze();

        private List<SpideConfig> _contactConfigs = new List<SpideConfig>();

        private string _country = "";

        private Encoding _encoding = Encoding.UTF8;

        /// <summary>
        /// Engine result-page URLs still to be fetched. PrepareTask always takes index 0 and
        /// removes it afterwards, and the timer's completion test needs this list to be empty.
        /// </summary>
        private List<string> _engineLinks = new List<string>();

        private string _engineUrlEn = "";

        /// <summary>
        /// Format template whose placeholders are {0} query, {1} lr, {2} num, {3} start and {4} cr,
        /// built once in Init.
        /// </summary>
        private string _engineUrlTemplate = "";

        private List<FilterRule> _filterRules = new List<FilterRule>();

        /// <summary>
        /// Entries processed by workers or abandoned by stalled workers. Only its Count is compared
        /// with _taskLinks for progress and completion, which is why the timer tests with &lt;=.
        /// </summary>
        private List<string> _finishLinks = new List<string>();

        /// <summary>
        /// Set once by Dispose; the timer, StartTask, StopTask, PrepareTask and the save path all
        /// check it so no new work begins afterwards.
        /// </summary>
        private bool _isDispose = false;

        /// <summary>
        /// When true, PrepareTask skips result entries whose domain ends in ".cn".
        /// </summary>
        private bool _isExceptCN = false;
        /// <summary>
        /// Chooses between a random multiplier from 4 to 8 and a fixed 5 for the sleeps in
        /// PrepareTask.
        /// </summary>
        private bool _isRandomInterval = false;

        private string _keywords = "";

        /// <summary>
        /// Entries already claimed by a worker. Both lists only grow by appending, so this Count is
        /// always the index of the next unclaimed entry in _taskLinks.
        /// </summary>
        private List<string> _queueLinks = new List<string>();

        private WebProxy _proxy;

        /// <summary>
        /// "" before Init, then "Init" and "Prepare" set by GetEnginePage. Init acts only on "",
        /// and StartTask acts only on "Prepare".
        /// </summary>
        private string _status = "";

        /// <summary>
        /// Receives every progress message, including the final "Finish" sent by the timer.
        /// </summary>
        private SearchHandler.EngineTaskDelegate _statusDelegate;

        /// <summary>
        /// Serialises task claiming in InnerThread so two workers never take the same index, and
        /// PrepareTask's adds with it.
        /// </summary>
        private object _syncGetTask = new object();

        /// <summary>
        /// Serialises SaveCustom so lookup-then-insert for one website never interleaves between
        /// workers.
        /// </summary>
        private object _syncUpdate = new object();

        /// <summary>
        /// Result entries from all engine pages, kept free of duplicates by a Contains check before
        /// each add.
        /// </summary>
        private List<string> _taskLinks = new List<string>();

        /// <summary>
        /// One entry per worker holding ThreadId, LastActive and CurrentUrl; the timer reads it to
        /// find stalled workers.
        /// </summary>
        private List<ThreadActiveTime> _threadActive = new List<ThreadActiveTime>();

        /// <summary>
        /// Every thread started, including the PrepareTask thread; threads that have exited stay
        /// listed until the timer replaces them, and Dispose aborts them all.
        /// </summary>
        private List<Thread> _threadPool = new List<Thread>();

        /// <summary>
        /// Extra workers added on top of the count derived from the CPU.
        /// </summary>
        private int _ThreadCount;

        private System.Timers.Timer _timer;

        /// <summary>
        /// Two-state toggle for PrepareTask: while it equals 3816 the longer sleep is used and it
        /// becomes 2, otherwise the shorter sleep is used and it returns to 3816.
        /// </summary>
        private int _sleepToggle = 3816;

        #endregion

        #region "构造器"

        public GoogleSearch()
        {
        }

        #endregion

        #region "事件定义"

        /// <summary>
        /// Raised every 5000 ms by a System.Timers.Timer on a thread-pool thread, so it runs
        /// alongside the workers and PrepareTask.
        /// </summary>
        private void _timer_Elapsed(object sender, ElapsedEventArgs e)
        {
            #region "定时器"

            if (!_isDispose)
            {
                // Completion needs every task counted as finished and no engine pages left. While
                // pages are still being prepared, _engineLinks is non-empty, so 0/0 does not
                // finish early. Example: 250 of 250 finished with no engine links sends "Finish".
                if (_taskLinks.Count <= _finishLinks.Count && _engineLinks.Count ==0)
                {
                    SearchHandler.EngineTaskDelegate theDelegate = new SearchHandler.EngineTaskDelegate(this._statusDelegate.Invoke);
                    theDelegate("Finish");

                    // After this, later ticks do nothing because _isDispose is set and the timer
                    // has been closed.
                    Dispose();
                }
                else
                {
                    SearchHandler.EngineTaskDelegate theDelegate = new SearchHandler.EngineTaskDelegate(this._statusDelegate.Invoke);
                    theDelegate("采集中,当前任务进度" + _finishLinks.Count + "/" + _taskLinks.Count);

                    // Count is taken once; the loop below breaks after changing the lists, so the
                    // stale count is never used past a change.
                    int activeCount = _threadActive.Count;

                    System.Console.WriteLine("当前活动线程:" + activeCount + "/" + _threadPool.Count);

                    //遍历线程池，找出60秒内都没有响应的线程，将其删除并重建
                    // Workers refresh their entries under the same lock.
                    lock (_threadActive)
                    for (int i = 0; i < activeCount; i++)
                    {
                        TimeSpan span = DateTime.Now - _threadActive[i].LastActive;
                        // Workers that returned because no entry was free also stop refreshing
                        // LastActive. After 60 seconds they are replaced exactly like hung ones,
                        // which is how workers come back once PrepareTask adds more entries.
                        if (span.TotalSeconds > 60)
                        {
                            //删除线程池中的线程,重建线程 
                            bool replaced = false;
                            for (int j = 0; j < _threadPool.Count; j++)
                            {
                                Thread nowThread = _threadPool[j];
                                if (nowThread.ManagedThreadId == _threadActive[i].ThreadId)
                                {
                                    // The stalled worker's entry is counted as finished so
                                    // completion can still be reached. An entry that never claimed
                                    // anything has CurrentUrl "", which is no task and is not
                                    // counted.
                                    lock (_finishLinks)
                                    if (_threadActive[i].CurrentUrl != "" && !_finishLinks.Contains(_threadActive[i].CurrentUrl))
                                    {
                                        _finishLinks.Add(_threadActive[i].CurrentUrl);
                                    }

                                    try
                                    {
                                        // The thread is taken out of the pool before Interrupt and
                                        // Abort; any exception only drops the local reference.
                                        _threadPool.Remove(nowThread);
                                        if (nowThread.ThreadState != ThreadState.Stopped)
                                        {
                                            nowThread.Interrupt();
                                            nowThread.Abort();
                                        }
                                        nowThread = null;
                                    }
                                    catch 
                                    {
                                        nowThread = null;
                                    }

                                    //重新建立新的线程 
                                    Thread theSearchThread = new Thread(new ThreadStart(InnerThread));
                                    theSearchThread.Start();
                                    this._threadPool.Add(theSearchThread);
                                    try
                                    {
                                        // The old activity entry is replaced by one for the new
                                        // thread, with LastActive set to now so it is not flagged
                                        // on the next tick.
                                        this._threadActive.RemoveAt(i);
                                        i--;
                                        //为线程池添加线程活动时间项
                                        ThreadActiveTime tat = new ThreadActiveTime();
                                        tat.ThreadId = theSearchThread.ManagedThreadId;
                                        tat.LastActive = DateTime.Now;
                                        tat.CurrentUrl = "";
                                        this._threadActive.Add(tat);
                                    }
                                    catch { }
                                    replaced = true;
                                    break;
                                }
                            }

                            // Only one stalled worker is replaced per tick, because both lists
                            // have just changed under the loop.
                            if (replaced) break; //因为线程池内的数已经改变了，所以跳出，避免异常
                        }

                    }

                    //补充线程池
                    int cpus=PCInfor.CpuCount();
                    // Target pool size is 6 by default and 4 per CPU above 4 CPUs. It is forced to
                    // 8 when CpuSpeed is between 1600 and 1910 (exclusive), and to 6 at or below
                    // 1600. Example: 8 CPUs at 2400 gives 32; 8 CPUs at 1800 gives 8.
                    int threadCount = 6;
                    if (cpus > 4)
                    {
                        threadCount = cpus * 4;
                    }

                    if (PCInfor.CpuSpeed() < 1910 && PCInfor.CpuSpeed() > 1600 )
                    {
                        threadCount = 8;
                    }

                    if (PCInfor.CpuSpeed() <= 1600)
                    {
                        threadCount = 6;
                    }

                    // Adds at most one worker per tick. The pool count includes the PrepareTask
                    // thread and workers that have already exited.
                    if (_threadPool.Count < threadCount + _ThreadCount)
                    {
                        Thread theSearchThread = new Thread(new ThreadStart(InnerThread));
                        theSearchThread.Start();
                        this._threadPool.Add(theSearchThread);
                        //为线程池添加线程活动时间项
                        ThreadActiveTime tat = new ThreadActiveTime();
                        tat.ThreadId = theSearchThread.ManagedThreadId;
                        tat.LastActive = DateTime.Now;
                        tat.CurrentUrl = "";
                        lock (_threadActive) this._threadActive.Add(tat);
                    }
                }
            }
            #endregion
        }

        #endregion

        #region "公用方法"

        /// <summary>
        /// 根据用户输入的语言，国家，关键字，组合google搜索引擎的不同语言的搜索文本框语言
        /// </summary>
        /// <param name="urlTemplate">引擎网址模板</param>
        /// <param name="lang">语言项</param>
        /// <param name="nation">国家项</param>
        /// <param name="keywords">关键字</param>
        /// <returns>返回搜索网址</returns>
        public string CombineSearchUrl(string urlTemplate, string lang, string nation, string keywords,
                                       string full, string onemore,
                                       string except, Encoding encoding)
        {
            // Builds the query text. full is added as a quoted phrase, onemore words are joined
            // with OR, and except words each get a leading '-'. Example: keywords "pump", full
            // "steel valve", onemore "a b", except "x y" gives pump "steel valve" a OR b -x+-y.
            string strSearch = keywords;
            if (!string.IsNullOrEmpty(full))
            {
                strSearch = strSearch + " \"" + full.Trim() + "\"";
            }

            if (!string.IsNullOrEmpty(onemore))
            {
                strSearch = strSearch + " " + onemore.Trim().Replace(" ", " OR ");
            }
            if (!string.IsNullOrEmpty(except))
            {
                strSearch = strSearch + " -" + except.Trim().Trim(new char[] {'-'}).Replace(" ", "+-");
            }
            string strLanguage = "";
            if (!string.IsNullOrEmpty(lang))
            {
                strLanguage = "lang_" + lang;
            }
            string strCountry = "";
            if (!string.IsNullOrEmpty(nation))
            {
                // Produces the cr form of the country, e.g. "DE" becomes "countryDE".
                strCountry = "country" + nation;
            }

            //对查询字符串进行编码
            strSearch = System.Web.HttpUtility.UrlEncode(strSearch, encoding);

            // Fills {0} with the encoded query, {1} with the language, {2} and {3} both with
            // "100", and {4} with the country.
            return string.Format(urlTemplate, strSearch, strLanguage, "100", "100", strCountry);
        }

        public void PauseTask(SearchHandler.EngineTaskDelegate StatusUpdate)
        {
            SearchHandler.EngineTaskDelegate theDelegate = new SearchHandler.EngineTaskDelegate(StatusUpdate.Invoke);
            // Pausing is not supported; the only effect is this status message.
            theDelegate("Google采集时,不支持任务暂停");
        }

        public void SetProxy(WebProxy proxy)
        {
            // A null proxy leaves any earlier proxy in place.
            if (proxy != null)
            {
                _proxy = proxy;
            }
        }
        public void SetRandomInterval(bool israndom)
        {
            _isRandomInterval=israndom;
        }

        public void StartTask()
        {
            if (!_isDispose)
            {
                // Runs only once GetEnginePage has set "Prepare", and that method calls this on
                // its own thread right after starting PrepareTask.
                if (_status == "Prepare")
                {
                    int cpus = PCInfor.CpuCount();
                    int threadCount = 6;
                    if (cpus > 4)
                    {
                        threadCount = cpus * 4;
                    }
                    if (PCInfor.CpuSpeed() < 1910 && PCInfor.CpuSpeed() > 1600)
                    {
                        threadCount = 8;
                    }

                    if (PCInfor.CpuSpeed() <= 1600)
                    {
                        threadCount = 6;
                    }
                    //开启搜索
                    SearchHandler.EngineTaskDelegate theDelegate = new SearchHandler.EngineTaskDelegate(_statusDelegate.Invoke);
                    theDelegate("采集执行中...");

                    // Workers start 1550 ms apart, so the calling thread blocks for about 1.55 s
                    // per worker. For example, 32 workers take roughly 50 s before the timer is
                    // created.
                    for (int i = 0; i < threadCount + _ThreadCount ; i++)
                    {
                        Thread theSearchThread = new Thread(new ThreadStart(InnerThread));
                        Thread.Sleep(1550);
                        theSearchThread.Start();
                        this._threadPool.Add(theSearchThread);
                        //为线程池添加线程活动时间项
                        ThreadActiveTime tat = new ThreadActiveTime();
                        tat.ThreadId = theSearchThread.ManagedThreadId;
                        tat.LastActive = DateTime.Now;
                        tat.CurrentUrl = "";
                        lock (_threadActive) this._threadActive.Add(tat);
                    }
                    // The timer starts only after all initial workers are running, so stall checks
                    // never see a half-built pool.
                    _timer = new System.Timers.Timer();
                    _timer.Interval = 5000;
                    _timer.AutoReset = true;
                    _timer.Elapsed += _timer_Elapsed;
                    _timer.Start();
                }
            }
        }

        public void StopTask(SearchHandler.EngineTaskDelegate StatusUpdate)
        {
            if (!_isDispose)
            {
                SearchHandler.EngineTaskDelegate theDelegate = new SearchHandler.EngineTaskDelegate(StatusUpdate.Invoke);
                // Reports progress at the moment of stopping, before the blocking message box.
                theDelegate("任务已终止,完成" + _finishLinks.Count + "/" + _taskLinks.Count);

                try
                {
                    // MessageBox.Show blocks until the user closes it, so Dispose runs only
                    // afterwards.
                    MessageBox.Show("搜索结束");
                    Dispose();
                }
                catch { }
            }
        }

        #endregion

        #region "私有方法"
        public int ThreadCount
        {
            get { return _ThreadCount; }
            set { _ThreadCount = value; }
        }
        private void Dispose()
        {
            #region "定时器"
            // The flag is set first so the timer, PrepareTask and the save path stop taking on
            // work before threads are aborted.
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

            // Aborts every listed thread that has not stopped, including the PrepareTask thread;
            // failures on individual threads are ignored.
            for (int i = 0; i < _threadPool.Count; i++)
            {
                try
                {
                    Thread theThread = _threadPool[i];
                    if (theThread != null)
                    {
                        if (theThread.ThreadState != ThreadState.Stopped)
                        {
                            theThread.Abort();
                        }
                    }
                    theThread = null;
                }
                catch { }
            }

            // Clearing the analyzers makes any worker that survives the abort skip processing,
            // since GetCustomInfoAndSave checks _analyzeNormal for null.
            _analyze = null;
            _analyzeNormal = null;

            GC.Collect();
            #endregion
        }

        /// <summary>
        /// 词库：Contact us 
        /// </summary>
        /// <param name="lr"></param>
        /// <returns></returns>
        private string GetLanguageContact(string lr)
        {
            // lang and contact are parallel arrays: contact[i] is the word for lang[i].
            string[] lang = new string[] { "lang_ar", "lang_et", "lang_be", "lang_bg", 
              "lang_is", "lang_pl", "lang_fa", "lang_da", "lang_de", "lang_ru", "lang_fr", "lang_zh-TW", "lang_tl", 
              "lang_fi", "lang_ko", "lang_nl", "lang_ca", "lang_zh-CN", "lang_cs", "lang_hr", "lang_lv", "lang_lt", 
              "lang_ro", "lang_af", "lang_no", "lang_pt", "lang_ja", "lang_sv", "lang_sr", "lang_eo", "lang_sk", 
              "lang_sl", "lang_sw", "lang_th", "lang_tr", "lang_uk", "lang_iw", "lang_el", "lang_es", "lang_hu",
              "lang_hy", "lang_it", "lang_hi", "lang_id", "lang_en", "lang_vi" };

            int i = 0;


            string[] contact = new string[] { "contact", "kontakt", "kahtakt", "kontakt", 
              "samband", "kontakt", "kontakt", "kontakt", "kontakt", "kontakt", "contact", "contact", "pag", 
              "Yhteystiedot", "contact", "contact", "contacte", "lianxi", "kontakt", "kontakt", "kontakts", "susisiekti", 
              "contact", "contact", "kontakt", "contato", "contact", "kontakt", "kontakt", "contact", "kontakt", 
              "kontakt", "kuwasiliana", "contact", "temas", "kontakt", "contact", "contact", "contacto", "erintkezes",
              "contact", "contatto", "contact", "kontak", "contact", "lien" };
            for (i = 0; i < lang.Length; i++)
            {
                // Matches on equality or on either string containing the other, and the first
                // match in array order wins; with no match the result is "".
                if (lang[i] == lr || lr.IndexOf(lang[i]) != -1 || lang[i].IndexOf(lr) != -1)
                {
                    return contact[i];
                }
            }
            return "";
        }

        private void GetEnginePage(object urlObj)
        {
            string keywords = ""; //关键字 
            string language = "";//语言
            string num = "";//显示个数
            string nation = "";//国家
            string url = Convert.ToString(urlObj);

            string query = ""; //查询关键字
            string engineLink = ""; //引擎搜索网址
            string arabNations = "阿尔及利亚、阿拉伯联合酋长国、阿曼、埃及、巴勒斯坦、巴林、吉布提、卡塔尔、科威特、黎巴嫩、利比亚、毛里塔尼亚、摩洛哥、沙特、苏丹、索马里、突尼斯、叙利亚、也门、伊拉克、约旦科摩罗";
            string nationCodes = "zh-HKzh-TWda-DKpt-BRja-JPfr-BEnl-BEfr-CAen-CAen-INes-ESen-wwes-xlfr-FRfi-FIar-xaes-ARru-RUen-USen-GBnb-NOnl-NLde-ATes-CLen-PHit-ITen-SGen-NZfr-CHde-CHsv-SEpt-PTes-MXde-DEen-AUen-IEko-KR";
            //截取传入的网站地址中的7个特殊字符
            int index = 0;
            // The incoming string is an engine URL followed by "tttttt:", a segment, "xx:" and a
            // nation code. If either marker is missing, the method returns silently and the task
            // never starts.
            index = url.IndexOf("tttttt:");
            if (index < 5)
                return;
            string nationName = url.Substring(index + 7);
            url = url.Substring(0, index);
            index = nationName.IndexOf("xx:");
            if (index < 1)
                return;
            string nationLocale = nationName.Substring(index + 3);
            nationName = nationName.Substring(0, index);
            // The segment before "xx:" is looked up in the Arab-nation list. Otherwise the nation
            // code is found in nationCodes and the 5 characters starting 3 before it are taken.
            // Example: "TW" sits at index 8, giving Substring(5, 5) = "zh-TW"; a code not found
            // gives "en-ww".
            if (arabNations.IndexOf(nationName) >= 0)
            {
                nationLocale = "ar-xa";
            }
            else
            {
                index = nationCodes.IndexOf(nationLocale);
                nationLocale = ((index > 2) ? nationCodes.Substring((index - 3), 5) : "en-ww");
            }
            int indexQ = 0;
            int indexNum = 0;
            indexQ = url.IndexOf("q=");
            indexNum = url.IndexOf("+mail");
            // The URL must contain both "q=" and "+mail", otherwise nothing is queued.
            if (indexQ < 0 || indexNum < 0)
                return;

            keywords = url.Substring(indexQ + 2, indexNum - indexQ - 2) + "+-86+-0086";
            // Reads the q, lr, num and cr parameters from the engine URL through HttpWebHandler.
            query = HttpWebHandler.GetUrlQueryString(url, "q");
            language = HttpWebHandler.GetUrlQueryString(url, "lr");
            num = HttpWebHandler.GetUrlQueryString(url, "num");
            nation = HttpWebHandler.GetUrlQueryString(url, "cr");
            _keywords = query;
            _country = nation;

            string strContact = GetLanguageContact(language);

            int iGetNum = 100;
            if (!string.IsNullOrEmpty(num))
            {
                int.TryParse(num, out iGetNum);
            }
            SearchHandler.EngineTaskDelegate theDelegate = new SearchHandler.EngineTaskDelegate(_statusDelegate.Invoke);
            int i = 0;
            int mailNum_FINtel = 6;
            int mailNum_contact = 6;
            int mailNum_SalesInfo = 6;
            if (mailNum_FINtel > 0 || mailNum_contact > 0 || mailNum_SalesInfo > 0)
            {
                iGetNum = 100;
                for (i = 0; i < 8; i++)
                {
                    engineLink = string.Format(_engineUrlTemplate, query.Replace("mail", "mail+fax+tel"), language, iGetNum, i * iGetNum, nation);
                    engineLink = engineLink.Replace("%2b", "+");

                    _engineLinks.Add(engineLink);

                    engineLink = string.Format(_engineUrlTemplate, query.Replace("mail", "mail+contact"), language, iGetNum, i * iGetNum, nation);
                    engineLink = engineLink.Replace("%2b", "+");

                    _engineLinks.Add(engineLink);

                    engineLink = string.Format(_engineUrlTemplate, query.Replace("mail", "fax+tel+sales+info+copyright"), language, iGetNum, i * iGetNum, nation);

                    _engineLinks.Add(engineLink.Replace("%2b", "+"));
                }

                theDelegate("初始化任务成功,准备搜索...");
                // PrepareTask gets its own thread before _status becomes "Prepare", so it is
                // already fetching engine pages while StartTask brings workers up on this thread.
                _status = "Init";
                Thread thePrepareTask = new Thread(new ThreadStart(PrepareTask));
                thePrepareTask.Start();
                _threadPool.Add(thePrepareTask);
                _status = "Prepare";
                StartTask();
            }
            else
            {
                theDelegate("初始化任务失败,没有搜索到任何结果");
            }
        }

        private string HtmlText(string HtmlStr)
        {
            #region "HTML 转 TEXT"

            // Loads the HTML into a blank WebBrowser document and returns the body's plain text;
            // WebBrowser needs an STA thread.
            WebBrowser MyWB = new WebBrowser();
            MyWB.Navigate("about:blank");
            MyWB.Document.Write(HtmlStr);
            return MyWB.Document.Body.InnerText;
            #endregion
        }


#region "私有方法"
        private void OutPut(string str)
        {
            #region "输出文本"

            System.IO.FileStream fileStream = null;
            try
            {
                // Appends one line to gbs.txt in the working directory. An I/O error is dropped,
                // and the file is closed either way.
                fileStream = new System.IO.FileStream("gbs.txt", System.IO.FileMode.Append);
                StreamWriter writer = new StreamWriter(fileStream);
                writer.WriteLine(str);
                writer.Flush();
                fileStream.Close();
            }
            catch (System.FieldAccessException)
            {
            }
            catch (System.IO.IOException)
            {
            }
            finally
            {
                if (fileStream != null) fileStream.Close();
            }
            #endregion
        }
#endregion
        private void GetCustomInfoAndSave(object obj)
        {
            #region "获取网站信息，然后保存到数据库"
            if (!_isDispose)
            {
                if (_analyzeNormal != null)
                {
                    // The entry is a result item produced by the analyzer, which may hold an HTML
                    // snippet as well as the link, so it is searched for e-mails before any page
                    // is fetched.
                    ThreadParam threadParam = (ThreadParam)obj;
                    try
                    {

                            string webSite = Router.FetchDomain(threadParam.Url);

                               string entry = threadParam.Url;//内容
                            string snippetEmails = "";
                      

                                // Bold and line-break tags are removed and ". " becomes a space so
                                // addresses split across markup become contiguous text for
                                // GetEmailAddress.
                                string snippet = entry;
                                snippet = snippet.Replace("<b>", "");
                                snippet = snippet.Replace("<br>  ","");
                                snippet = snippet.Replace("<br>", "");
                                snippet = snippet.Replace("</br>  ", "");
                                
                                snippet = snippet.Replace(".</br>", " ");
                                snippet = snippet.Replace("</br>", "");
                                snippet = snippet.Replace("</b>", "");
                                snippet = snippet.Replace(". ", " ");
                                snippetEmails =snippetEmails+ _analyzeNormal.GetEmailAddress(snippet, _filterRules);
                   

                        string pageUrl = entry;

                        int httpIndex = pageUrl.IndexOf("http");
                        if (httpIndex < 0)
                        {
                            return;
                        }
                        if (pageUrl.IndexOf("onmousedown=") > 0)
                        {
                            pageUrl = pageUrl.Substring(httpIndex);
                            int quoteIndex = pageUrl.IndexOf("\"");
                            if (quoteIndex < 2)
                            {
                                return;
                            }
                            pageUrl = pageUrl.Substring(0, quoteIndex);
                        }
                        else
                        {
                            int stopIndex = pageUrl.IndexOf("&amp;sa=U");
                            if (stopIndex < 0)
                            {
                                stopIndex = pageUrl.IndexOf("&amp;sa=u");
                            }
                            if (stopIndex < 0)
                            {
                                return;
                            }
                            pageUrl = pageUrl.Substring(httpIndex, stopIndex - httpIndex);
                            pageUrl = pageUrl.Replace("%3A", ":");
                            pageUrl = pageUrl.Replace("%2F", "/");
                            pageUrl = pageUrl.Replace("%3F", "?");
                            pageUrl = pageUrl.Replace("%3D", "=");
                            pageUrl = pageUrl.Replace("&amp;", "&");
                            pageUrl = pageUrl.Replace("%26", "&");
                            pageUrl = pageUrl.Replace("%25", "%");
                        }
                        // If the snippet already yielded more than 4 characters of addresses, it
                        // saves them without fetching the page. The fixed strings are stored as
                        // telephone and address.
                        if (snippetEmails.Length > 4)
                        {
                            SaveCustom("", webSite, snippetEmails.Replace(",,", ","), "123", "companyAddress");
                        }
                        else
                        {
#region "链接里直接获得网站的信息"
                            // Otherwise it downloads the target page through the proxy and takes
                            // the company name from the full HTML.
                            string htmlCode = HttpWebHandler.GetHtmlContent(pageUrl, Encoding.Default, _proxy);
                            string company = _analyzeNormal.GetCompanyName(htmlCode);

                            string pageText = htmlCode;
                            pageText = pageText.ToLower();
                            // Searching starts at <body when present, so addresses in the head are
                            // skipped; the text was lowercased first.
                            if (pageText.IndexOf("<body") > 0)
                            {
                                pageText = pageText.Substring(pageText.IndexOf("<body"));
                            }
                            int atIndex = pageText.IndexOf("@");

                            string strEmail = "";
                            string restText = "";
                            string restText2 = "";
                            if (atIndex > 0)
                            {
                                // Looks at up to four '@' signs, taking a 40-character window from
                                // 20 before to 20 after each one. Example: '@' at 100 gives
                                // characters 80 to 119; '@' at 6 gives characters 0 to 25. If '@'
                                // is within 20 characters of the end, Substring throws and the
                                // outer catch drops this page's addresses.
                                restText = pageText.Substring(atIndex + 20);
                                pageText = pageText.Substring(Math.Max(atIndex - 20, 0), Math.Min(atIndex + 20, 40));

                                strEmail = _analyzeNormal.GetEmailAddress(pageText, _filterRules);
                                atIndex = restText.IndexOf("@");
                                if (atIndex > 0)
                                {
                                    restText2 = restText.Substring(atIndex + 20);
                                    pageText = restText.Substring(Math.Max(atIndex - 20, 0), Math.Min(atIndex + 20, 40));

                                    // Empty extraction results leave ",," behind, which the
                                    // Replace in the SaveCustom call collapses.
                                    strEmail += ",";
                                    strEmail += _analyzeNormal.GetEmailAddress(pageText, _filterRules);
                                    atIndex = restText2.IndexOf("@");
                                    if (atIndex > 0)
                                    {
                                        pageText = restText2.Substring(Math.Max(atIndex - 20, 0), Math.Min(atIndex + 20, 40));
                                        restText2 = restText2.Substring(atIndex + 10);
                                        strEmail += ",";
                                        strEmail += _analyzeNormal.GetEmailAddress(pageText, _filterRules);
                                        atIndex = restText2.IndexOf("@");
                                        if (atIndex > 0)
                                        {
                                            pageText = restText2.Substring(Math.Max(atIndex - 20, 0), Math.Min(atIndex + 20, 40));
                                            strEmail += ",";
                                            strEmail += _analyzeNormal.GetEmailAddress(pageText, _filterRules);
                                        }
                                    }
                                }
                                //处理抓到的邮箱
                                SaveCustom(company, webSite, strEmail.Replace(",,", ","), "123", "companyAddress");
                            }
#endregion
                        }
                    }
                    catch
                    {
                    }
                    finally
                    {
                        // Runs even when extraction failed or returned early, so such an entry is
                        // still counted as finished, once, as the timer may already have counted
                        // it for a stalled worker. Workers and the timer add under one lock.
                        GC.Collect();
                        //完成一执行添加到执行列表中
                        lock (_finishLinks)
                        if (!_finishLinks.Contains(threadParam.Url)) _finishLinks.Add(threadParam.Url);
                    }
                }
            }
            #endregion
        }

        private void SaveCustom(string company, string website, string emails, string tels, string address)
        {
#region "存储数据库"

            if (!_isDispose)
            {
                // Lookup, merge and insert all happen inside one lock, so two workers finding the
                // same website cannot both insert it.
                lock (_syncUpdate)
                {
                    // The site is matched both as given and in its www form; single quotes are
                    // doubled because the values are placed inside an SQL string literal.
                    string website_hasWWW = Router.FetchDomainWww(website);
                    int TotalCount = 0;
                    int PageCount = 0;
                    Customes_Op customOp = new Customes_Op();
                    Customes customObj = new Customes();
                    string websiteSql = (website ?? "").Replace("'", "''");
                    string websiteWwwSql = (website_hasWWW ?? "").Replace("'", "''");
                    DataTable resultDT = customOp.FindByPager(1, 1, "WebSiteUrl='" + websiteSql + "' or WebSiteUrl='" + websiteWwwSql + "'", null, out TotalCount, out PageCount);
                    if (resultDT.Rows.Count > 0)
                    {
                        customObj = customOp.ConvertToObject(resultDT.Rows[0]);
                        string emailsAll = customObj.Emails;
                        emailsAll = "," + emailsAll.ToLower() + ",";
                        string[] emailArray = emails.ToLower().Split(',');
                        foreach (string oneEmail in emailArray)
                        {
                            if (!string.IsNullOrEmpty(oneEmail))
                            {
                                if (!emailsAll.Contains("," + oneEmail + ","))
                                {
                                    //过滤非法字符串
                                    string theEmailFiltered = Router.RemoveErrorString(oneEmail, true);
                                    if (!string.IsNullOrEmpty(theEmailFiltered))
                                    {
                                        emailsAll = emailsAll + theEmailFiltered + ",";
                                    }
                                }
                            }
                        }
                        customObj.Emails = emailsAll.Trim(new char[] { ',' }).Trim(new char[] { ',' });
                    }

                    try
                    {
                        
                        // A found record (Id > 0) only has its e-mail list updated; otherwise a
                        // new record is built and inserted. Database errors are swallowed.
                        if (customObj.Id > 0)
                        {
                            customOp.UpdatePartObject(customObj, false);
                        }
                        else
                        {
                            foreach (string oneEmail in emails.ToLower().Split(','))
                            {
                                if (!string.IsNullOrEmpty(oneEmail))
                                {
                                    //过滤非法字符串
                                    // An address found twice on one page is kept once.
                                    string theEmailFiltered = Router.RemoveErrorString(oneEmail, true);
                                    if (!string.IsNullOrEmpty(theEmailFiltered) && !("," + customObj.Emails).Contains("," + theEmailFiltered + ","))
                                    {
                                        customObj.Emails = customObj.Emails + theEmailFiltered + ",";
                                    }
                                }
                            }


                            customObj.AddTime = DateTime.Now;
                            // The company name is cut to 100 characters before filtering.
                            customObj.CompanyName = company.Length > 100 ? company.Substring(0, 100) : company;
                            customObj.CompanyName = Router.RemoveErrorString(customObj.CompanyName, false);
                            customObj.Emails = customObj.Emails.Trim(new char[] { ',' }).Trim(new char[] { ',' });
                            customObj.FromEngine = "";
                            customObj.Tels = tels;
                            customObj.WebSiteUrl = website;
                            customObj.Address = address;

                            customOp.InsertObject(customObj);
                        }
                    }
                    catch
                    {
                    }

                }
            }
            #endregion
        }

        private void InnerThread()
        {
            #region "从链接池中,去链接,拿出来时，写入线程控制池，供线程池恶整控制，以免线程崩溃时，再不能启动"

            // Quick exit without taking the lock when every entry is claimed and no engine pages
            // remain.
            if (_taskLinks.Count == _queueLinks.Count)
            {
                if (_engineLinks.Count == 0)
                {
                    return;
                }
            }
            string url = "";
            lock (_syncGetTask)
            {
                int queueCount = _queueLinks.Count;
                int taskCount = _taskLinks.Count;

                // Because both lists only grow by appending, index queueCount is the first
                // unclaimed entry. Example: 10 entries with 7 claimed takes _taskLinks[7].
                if (queueCount == taskCount)
                {
                    return;
                }
                url = _taskLinks[queueCount];
                _queueLinks.Add(url);
            }
            try
            {
                int currentId = Thread.CurrentThread.ManagedThreadId;
                Console.WriteLine("线程更新:" + currentId);

                bool exist = false;
                // Refreshing LastActive and CurrentUrl tells the timer this worker is alive and
                // which entry to mark finished if it stalls. The timer changes the list under the
                // same lock.
                lock (_threadActive)
                {
                    for (int i = 0; i < _threadActive.Count; i++)
                    {
                        ThreadActiveTime tat = _threadActive[i];


                        if (tat.ThreadId == currentId)
                        {
                            exist = true;
                            tat.LastActive = DateTime.Now;
                            tat.CurrentUrl = url;
                        }
                    }
                    if (!exist)
                    {
                        ThreadActiveTime tat = new ThreadActiveTime();
                        tat.ThreadId = currentId;
                        tat.LastActive = DateTime.Now;
                        tat.CurrentUrl = url;
                        _threadActive.Add(tat);
                    }
                }
            }
            catch { }
            //采集  
            ThreadParam threadParam = new ThreadParam(url, this._statusDelegate);
             try
            {
            GetCustomInfoAndSave(threadParam);

            }
            catch
            {
            }


            // Recurses to claim the next entry, adding one stack frame per processed entry. When
            // nothing is left it returns and the thread exits until the timer replaces it.
            this.InnerThread();
            #endregion
        }

        /// <summary>
        /// 初始化类
        /// </summary>
        /// <param name="url">引擎地址</param>
        /// <param name="filterRules">过滤规则</param>
        /// <param name="contactConfigs">关键字配置集合</param>
        /// <param name="encoding">编码</param>
        /// <param name="StatusUpdate">状态更新委托</param>
        public void Init(string url, List<FilterRule> filterRules, List<SpideConfig> contactConfigs, Encoding encoding, bool isExceptCN, SearchHandler.EngineTaskDelegate StatusUpdate)
        {
            // Filter rules, contact configs and encoding are taken on every call, but null
            // arguments keep the current values.
            if (filterRules != null)
            {
                _filterRules = filterRules;
            }
            if (contactConfigs != null)
            {
                _contactConfigs = contactConfigs;
            }

            if (encoding != null)
            {
                _encoding = encoding;
            }
            _isExceptCN = isExceptCN;

            // Only the first call, while _status is "", sets the status callback, builds the
            // template and starts GetEnginePage.
            if (_status == "")
            {
                _statusDelegate = StatusUpdate;
                //去掉网址中的参数,得到网址头部
                if (url.IndexOf("#") > 0)
                {
                    _engineUrlTemplate = url.Split(new char[] { '#' })[0] + "search?q={0}&lr={1}&num={2}&start={3}&cr={4}" + "&filter=";
                }
                else
                {
                    _engineUrlTemplate = url.Split(new char[] { '?' })[0] + "?q={0}&lr={1}&num={2}&start={3}&cr={4}" + "&filter=";
                }
                ParameterizedThreadStart enginePageStart = new ParameterizedThreadStart(GetEnginePage);
                // The full string, including the "tttttt:" and "xx:" segments, is handed to
                // GetEnginePage.
                new Thread(enginePageStart).Start(url);
            }
        }

        #region 准备任务，读取页面结果链接地址到_taskLinks
        public void PrepareTask()
        {
            // Called again recursively for each engine page, so _isDispose is rechecked before
            // every fetch.
            if (!_isDispose)
            {
                if (_engineLinks.Count == 0)
                {
                    //本次搜索结束
                    SearchHandler.EngineTaskDelegate theDelegate =
                        new SearchHandler.EngineTaskDelegate(_statusDelegate.Invoke);
                    theDelegate("搜索准备完毕,共有" + _taskLinks.Count + "项等待采集");
                }
                else
                {
                    // Next(4, 9) gives 4 to 8. Sleeps alternate between waittime*488 and
                    // waittime*232 ms; with the fixed 5 that is 2440 ms then 1160 ms.
                    int waittime = new Random().Next(4, 9);
                    if (!_isRandomInterval)
                    {
                        //不使用随机
                        waittime=5;
                    }
                    if (_sleepToggle == 3816)
                    {
                        //当前休眠时间
                        Thread.Sleep(waittime * 488); 
                        _sleepToggle = 2;
                    }
                    else
                    {
                        //当前休眠时间
                        Thread.Sleep(waittime * 232); 
                        _sleepToggle = 3816;
                    }

                    string theSearchPage = _engineLinks[0];
                    string htmlCode = "";
                    // URLs containing "bing" are fetched with CmdGetHtml and those containing
                    // "google" with GetWebCode; any other URL leaves htmlCode empty.
                    if (theSearchPage.IndexOf("bing") > 0)
                    {
                        htmlCode = HttpWebHandler.CmdGetHtml(_engineLinks[0]);

                    }
                    if (theSearchPage.IndexOf("google") > 0)
                    {
                        htmlCode = HttpWebHandler.GetWebCode(_engineLinks[0]);
                    }

                    // Responses under 300 characters are logged to gbs.txt together with their
                    // URL.
                    if (htmlCode.Length < 300)
                    {
                        this.OutPut(theSearchPage + "   " + htmlCode);
                    }
                    List<string> resultArray;
                    if (theSearchPage.IndexOf("bing") > 0)
                    {
                        resultArray = _analyze.GetResultUrlBing(htmlCode);
                    }
                    else
                    {
                        resultArray = _analyze.GetResultUrl(htmlCode);
                    }
			for (int i = 0; i <resultArray.Count ; i++)
			{
                // Forum domains are always skipped. When _isExceptCN is set, domains ending in
                // ".cn" (after trimming '/' and lowercasing) are skipped too.
                if (!Router.IsForumDomain(resultArray[i]))
                {
                    if (_isExceptCN)
                    {
                        //选择了不抓中国网站时，跳过.cn域名
                        string theResultUrlDomain = Router.FetchDomain(resultArray[i]);
                        if (theResultUrlDomain.Trim(new char[] { '/' }).ToLower().EndsWith(".cn"))
                        {
                            continue;
                        }
                    }
                    //通过了过滤条件  将链接放到要抓取的列表中
                    // Workers claim entries by index under the same lock.
                    lock (_syncGetTask)
                    if (!_taskLinks.Contains(resultArray[i]))
                    {
                        _taskLinks.Add(resultArray[i]);
                    }
                }
			}
				// The page is removed only after its results are added, so the timer's empty-list
				// completion test cannot pass while a page is still being parsed.
				_engineLinks.RemoveAt(0);
				Thread.Sleep(10);
                this.PrepareTask();
                }
            }
        }
        #endregion

        #endregion

    }

}
