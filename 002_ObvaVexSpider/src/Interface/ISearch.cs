/*
 * Declares a crawl task's controls: Init hands over the start URL, filter rules, configs, encoding
 * and a status callback, SetProxy and SetRandomInterval tune the task, and the task methods drive
 * it.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Net;


namespace ObvaVex.Spider.Interface
{
    public interface ISearch
    {
        int ThreadCount { get; set; }
        void Init(string url, List<FilterRule> filterRules,
            List<ObvaVex.Config.User.SpideConfig> contactConfigs, Encoding encoding, bool isExceptCN,
            SearchHandler.EngineTaskDelegate StatusUpdate);

        void SetProxy(WebProxy proxy);

        void PrepareTask();

        void StartTask();

        void PauseTask(SearchHandler.EngineTaskDelegate StatusUpdate);

        void StopTask(SearchHandler.EngineTaskDelegate StatusUpdate);

        /// <summary>
        /// Builds a search URL from a template plus language, nation and keyword parts, using the
        /// given encoding.
        /// </summary>
        String CombineSearchUrl(string urlTemplate, string lang, string nation, string keywords,
            string full, string onemore, string except, Encoding encoding);

        void SetRandomInterval(bool israndom);
    }
}
