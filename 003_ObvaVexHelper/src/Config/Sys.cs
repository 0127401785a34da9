/*
 * The system tables that the search settings read: search engines, countries with their default
 * language, languages, and for each engine and country the search URL template and page encoding.
 */
namespace ObvaVex.Config.Sys
{
    /// <summary>
    /// 搜索引擎
    /// </summary>
    public class Engine
    {
        public string NameChs { get; set; }
        /// <summary>
        /// An EngineType name, such as Google.
        /// </summary>
        public string NameEn { get; set; }
    }

    public class Engine_Op : DbOp<Engine>
    {
    }

    /// <summary>
    /// 国家
    /// </summary>
    public class Nation
    {
        public string NameChs { get; set; }
        /// <summary>
        /// Two-letter country code, such as DE.
        /// </summary>
        public string NameEn { get; set; }
        /// <summary>
        /// The LangName of the country's default language.
        /// </summary>
        public string Language { get; set; }
    }

    public class Nation_Op : DbOp<Nation>
    {
    }

    /// <summary>
    /// 语言
    /// </summary>
    public class Language
    {
        public string ChsName { get; set; }
        public string LangName { get; set; }
    }

    public class Language_Op : DbOp<Language>
    {
    }

    /// <summary>
    /// 搜索引擎所在国家的配置
    /// </summary>
    public class EngineNation
    {
        public string EngineName { get; set; }
        public string NationName { get; set; }
        /// <summary>
        /// Format template: {0} query, {1} lr, {2} num, {3} start, {4} cr.
        /// </summary>
        public string UrlDefault { get; set; }
        public string Encoding { get; set; }
    }

    public class EngineNation_Op : DbOp<EngineNation>
    {
    }
}
