/*
 * The SQLite and XML helpers on their own: a statement that changes data and returns a value runs
 * once on either connection, a statement handed to ExecuteProcedure runs, and an update aimed at
 * an attribute value leaves a node whose attribute differs.
 */
using System.Data;
using System.Data.SQLite;
using System.IO;
using System.Xml;
using ObvaVex.Helper;
using Xunit;

namespace ObvaVex.Tests
{
    public class HelperTests
    {
        [Fact]
        public void ScalarAndProcedureStatementsRunOnce()
        {
            string path = Path.Combine(Path.GetTempPath(), "ObvaVexHelperTests.db");
            File.Delete(path);
            SQLiteHelper helper = new SQLiteHelper("Data Source=" + path);
            helper.SetConn();
            helper.ExecuteNonQuery("create table T(a int)", CommandType.Text, true);
            const string sql = "insert into T values(@a); select count(*) from T";

            Assert.Equal("1", helper.ExecuteScalar(sql.Replace("@a", "1"), CommandType.Text, true));
            Assert.Equal("2", helper.ExecuteScalar(sql.Replace("@a", "1"), CommandType.Text, false));
            Assert.Equal("3", helper.ExecuteScalar(sql, new[] { new SQLiteParameter("@a", 1) }, CommandType.Text, true));
            Assert.Equal("4", helper.ExecuteScalar(sql, new[] { new SQLiteParameter("@a", 1) }, CommandType.Text, false));
            Assert.Equal(1, helper.ExecuteProcedure("insert into T values(@a)", new[] { new SQLiteParameter("@a", 1) }));
            Assert.Equal("5", helper.ExecuteScalar("select count(*) from T", CommandType.Text, true));
        }

        [Fact]
        public void AttributeUpdateChangesOnlyTheNodeWithThatValue()
        {
            XmlDocument doc = new XmlDocument();
            doc.LoadXml("<MailConfig><Mail Domain=\"163.com\">a</Mail></MailConfig>");
            XmlHelper.SetXmlNodeValue(doc, "/MailConfig/Mail", "Domain", "qq.com", "b", false);
            Assert.Equal("a", doc.SelectSingleNode("/MailConfig/Mail").InnerText);
            XmlHelper.SetXmlNodeValue(doc, "/MailConfig/Mail", "Domain", "163.com", "b", false);
            Assert.Equal("b", doc.SelectSingleNode("/MailConfig/Mail").InnerText);
        }
    }
}
