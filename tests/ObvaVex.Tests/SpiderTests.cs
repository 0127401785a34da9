/*
 * The search tasks against the stand-in web server (stubs/WebServer), reached the way the program
 * reaches the internet, through a proxy: the keyword search started from the main window, its stop
 * and its empty-keyword check, the full-site crawl started by btn_Full_Submit_Click, the
 * merge of a site saved twice, an entry counted as finished without a link, and the e-mail
 * exclusion rules.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using ObvaVex.App;
using ObvaVex.Config.User;
using ObvaVex.Spider;
using ObvaVex.Spider.Action;
using ObvaVex.Spider.Interface;
using Xunit;

namespace ObvaVex.Tests
{
    public class SpiderTests
    {
        /// <summary>
        /// Static, so the server is started once for the whole run even though every test gets a
        /// new instance of this class.
        /// </summary>
        private static int _port;

        public SpiderTests()
        {
            if (_port == 0)
            {
                // A port that is free now, for the server of this test run alone.
                TcpListener free = new TcpListener(IPAddress.Loopback, 0);
                free.Start();
                _port = ((IPEndPoint)free.LocalEndpoint).Port;
                free.Stop();
                // The server's private Main is reached by reflection and given the chosen port as
                // its only argument.
                MethodInfo main = Type.GetType("WebServer.Program, WebServer").GetMethod("Main", BindingFlags.NonPublic | BindingFlags.Static);
                // A background thread, so the endless server loop does not keep the test process
                // alive.
                new Thread(delegate () { main.Invoke(null, new object[] { new[] { _port.ToString() } }); }) { IsBackground = true }.Start();
                // Gives the server time to start listening before the first request.
                Thread.Sleep(500);
            }
            WebRequest.DefaultWebProxy = new WebProxy("http://127.0.0.1:" + _port);
            // Each test starts from an empty customer table.
            new Customes_Op().DeleteLines("1=1");
        }

        private static Dictionary<string, string> Stored()
        {
            // Maps each stored site to its comma-separated addresses; a site stored twice would
            // throw here, so the tests also check there is one record per site.
            return new Customes_Op().Find(null, null).Rows.Cast<DataRow>().ToDictionary(r => (string)r["WebSiteUrl"], r => (string)r["Emails"]);
        }

        [Fact]
        public void KeywordSearchStoresTheFoundSitesAndAddressesButExcludedOnes()
        {
            Dialogs.Run(delegate
            {
                MainForm main = MainFormTests.Main();
                ComboBox nations = Dialogs.Get<ComboBox>(main, "combo_Set_Nation");
                nations.SelectedIndex = nations.Items.Cast<ComboBoxItem>().ToList().FindIndex(i => i.Value == "DE");
                Dialogs.Get<TextBox>(main, "txt_Set_Keyword").Text = "pump";
                // Addresses containing careers@ are left out of the search results.
                Dialogs.Get<TextBox>(main, "txt_SetAdv_EmailExcept").Text = "careers@";
                Dialogs.Click(main, "btn_Submit_Click");
                Control submit = Dialogs.Get<Control>(main, "btn_Set_Submit");
                Assert.False(submit.Enabled);
                // The submit button is re-enabled when the search ends; Wait gives up after 150
                // and then returns false.
                Assert.True(Dialogs.Wait(() => submit.Enabled, 150));
                // Cleared because later tests share this window and would otherwise inherit the
                // exclusion.
                Dialogs.Get<TextBox>(main, "txt_SetAdv_EmailExcept").Text = "";

                Assert.Equal("Finish", Dialogs.Get<Label>(main, "label1").Text);
                Dictionary<string, string> stored = Stored();
                // Exactly four sites are stored, compared in sorted order.
                Assert.Equal(new[] { "www.atlas-pumps.com", "www.mueller-pumpen.de", "www.pacific-valve.com", "www.weber-armaturen.de" }, stored.Keys.OrderBy(k => k));
                // Four addresses remain for this site once the excluded one is dropped.
                Assert.Equal(new[] { "export@atlas-pumps.com", "info@atlas-pumps.com", "sales@atlas-pumps.com", "support@atlas-pumps.com" },
                    stored["www.atlas-pumps.com"].Split(',').OrderBy(e => e));
                Assert.Equal(new[] { "info@pacific-valve.com", "sales@pacific-valve.com", "service@pacific-valve.com" },
                    stored["www.pacific-valve.com"].Split(',').OrderBy(e => e));
                // The result's own snippet holds an address, so the page is not fetched.
                Assert.Equal("verkauf@weber-armaturen.de", stored["www.weber-armaturen.de"]);
                Assert.Equal(stored.Count.ToString(), Dialogs.Get<Label>(main, "label_RecordCount").Text);

                // The keyword comes back at the next start.
                Dialogs.Get<TextBox>(main, "txt_Set_Keyword").Text = "";
                // ReadUser reloads the saved settings into the form, standing in for the next
                // start of the program.
                main.GetType().GetMethod("ReadUser", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(main, null);
                Assert.Equal("pump", Dialogs.Get<TextBox>(main, "txt_Set_Keyword").Text);
            });
        }

        [Fact]
        public void StopEndsTheSearchAndEmptyKeywordStartsNone()
        {
            Dialogs.Run(delegate
            {
                MainForm main = MainFormTests.Main();
                Dialogs.Get<TextBox>(main, "txt_Set_Keyword").Text = "valve";
                Dialogs.Start();
                Dialogs.Click(main, "btn_Submit_Click");
                // Stop is clicked straight after submit, while the search is still running.
                Dialogs.Click(main, "btn_Set_Stop_Click");
                Dialogs.Stop();
                Assert.Contains("任务已终止", Dialogs.Get<Label>(main, "label1").Text);
                Assert.True(Dialogs.Get<Control>(main, "btn_Set_Submit").Enabled);
                // The running search is held in the private field engine, which is cleared when
                // the task ends.
                Assert.Null(Dialogs.Get<ISearch>(main, "engine"));

                // The box's prompt text counts as no keyword, so the check message appears and
                // nothing starts.
                Dialogs.Get<TextBox>(main, "txt_Set_Keyword").Text = "请输入关键字";
                Dialogs.Start();
                Dialogs.Click(main, "btn_Submit_Click");
                Dialogs.Stop();
                Assert.Equal(new[] { "请填写搜索关键词" }, Dialogs.Messages);
                Assert.Null(Dialogs.Get<ISearch>(main, "engine"));
            });
        }

        [Fact]
        public void FullSiteCrawlStoresOneRecordWithTheSitesAddressesButExcludedOnes()
        {
            Dialogs.Run(delegate
            {
                MainForm main = MainFormTests.Main();
                Dialogs.Get<TextBox>(main, "txt_Full_Url").Text = "http://www.atlas-pumps.com/";
                Dialogs.Get<TextBox>(main, "txt_Full_Page").Text = "";
                // A comma-separated list in which Support@ also drops support@atlas-pumps.com, so
                // the match ignores case.
                Dialogs.Get<TextBox>(main, "txt_Full_Except").Text = "Support@,careers";
                // The keyword search's exclusion is set too, yet export@ is still stored by the
                // crawl.
                Dialogs.Get<TextBox>(main, "txt_SetAdv_EmailExcept").Text = "export";
                Dialogs.Click(main, "btn_Full_Submit_Click");
                // The crawl is done once the private engineFull field returns to null.
                Assert.True(Dialogs.Wait(() => Dialogs.Get<ISearch>(main, "engineFull") == null, 60));
            });
            Dictionary<string, string> stored = Stored();
            // One record is stored under the start URL without its trailing slash.
            Assert.Equal(new[] { "http://www.atlas-pumps.com" }, stored.Keys);
            Assert.Equal(new[] { "export@atlas-pumps.com", "info@atlas-pumps.com", "sales@atlas-pumps.com" },
                stored["http://www.atlas-pumps.com"].Split(',').OrderBy(e => e));
        }

        [Fact]
        public void SavingASiteAgainMergesItsNewAddressesIntoOneRecord()
        {
            GoogleSearch search = new GoogleSearch();
            MethodInfo save = typeof(GoogleSearch).GetMethod("SaveCustom", BindingFlags.NonPublic | BindingFlags.Instance);
            // The second address contains a space and is not stored.
            save.Invoke(search, new object[] { "Acme", "www.acme.de", "a@acme.de,bad address@x.de", "1", "x" });
            save.Invoke(search, new object[] { "Acme", "acme.de", "A@acme.de,b@acme.de", "1", "x" });
            Dictionary<string, string> stored = Stored();
            Assert.Equal(new[] { "www.acme.de" }, stored.Keys);
            Assert.Equal("a@acme.de,b@acme.de", stored["www.acme.de"]);
        }

        [Fact]
        public void AnEntryWithoutALinkStillCountsAsFinished()
        {
            GoogleSearch search = new GoogleSearch();
            // The entry has text but no link.
            typeof(GoogleSearch).GetMethod("GetCustomInfoAndSave", BindingFlags.NonPublic | BindingFlags.Instance)
                .Invoke(search, new object[] { new ThreadParam("Acme, no link here", null) });
            // The entry's own text is recorded in _finishLinks in place of a link.
            Assert.Equal(new[] { "Acme, no link here" },
                (List<string>)typeof(GoogleSearch).GetField("_finishLinks", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(search));
        }

        [Fact]
        public void EmailRulesDropAddressesContainingTheirValue()
        {
            string html = "write to Sales@Example.de, rating@mail.ru or photo@img.de.jpg today";
            // Two EmailFilter rules drop addresses containing their value, one has an empty value,
            // and the Except rule is of another type.
            List<FilterRule> rules = new List<FilterRule>
            {
                new FilterRule(FilterType.EmailFilter, FilterCondition.Contain, "rating@mail.ru"),
                new FilterRule(FilterType.EmailFilter, FilterCondition.Contain, ".jpg"),
                new FilterRule(FilterType.EmailFilter, FilterCondition.Contain, ""),
                new FilterRule(FilterType.Except, FilterCondition.OR, "sales"),
            };
            Assert.Equal("Sales@Example.de,", new NormalAnalyze().GetEmailAddress(html, rules));
            rules.Add(new FilterRule(FilterType.EmailFilter, FilterCondition.Contain, "SALES@"));
            Assert.Equal("", new NormalAnalyze().GetEmailAddress(html, rules));
        }
    }
}
