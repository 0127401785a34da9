/*
 * Static helpers that load an XML file into an XmlDocument, read nodes and their values by XPath
 * (optionally filtered on one attribute), overwrite a node's text as plain text or as a CDATA
 * section, and save the document back. The read methods return null when nothing matches. The
 * setters change the document in place and return it, so several edits can be made before
 * SaveXmlFile. The attribute-filtered lookups and updates act on the first node, in document
 * order, whose attribute equals the given value exactly.
 */
using System;
using System.Xml;
using System.IO;

namespace ObvaVex.Helper
{
    /// <summary>
    /// All members are static, and the class holds no state of its own.
    /// </summary>
    public class XmlHelper
    {
        #region 加载Xml文件
        /// <summary>
        /// 加载制定路径的xml文件
        /// </summary>
        /// <param name="path">xml文件路径</param>
        /// <returns>如果xml文件不存在，则返回null</returns>
        public static XmlDocument LoadXmlFile(string path)
        {
            XmlDocument _XDoc = new XmlDocument();
            // With no resolver, external DTDs and entities referenced by the file are not fetched
            // while it loads.
            _XDoc.XmlResolver = null;
            // A missing file gives null, and so does one that cannot be read or parsed.
            if (!File.Exists(path)) return null;
            try
            {
                _XDoc.Load(path);
            }
            catch
            {
                return null;
            }
            // Each call returns a new document, so edits made to it reach the file only when
            // SaveXmlFile writes it.
            return _XDoc;
        }
        #endregion

        #region 获取节点值
        /// <summary>
        /// 获取XmlNode对象
        /// </summary>
        /// <param name="_XDoc"></param>
        /// <param name="_NodePath"></param>
        /// <returns></returns>
        public static XmlNode GetXmlNode(XmlDocument _XDoc, string _NodePath)
        {
            // SelectSingleNode returns the first match of the XPath in document order, or null; a
            // malformed XPath throws.
            return _XDoc.SelectSingleNode(_NodePath);
        }
        /// <summary>
        /// 获取XmlNodeList对象
        /// </summary>
        /// <param name="_XDoc"></param>
        /// <param name="_NodePath"></param>
        /// <returns></returns>
        public static XmlNodeList GetXmlNodeList(XmlDocument _XDoc, string _NodePath)
        {
            // Returns an empty list, not null, when nothing matches.
            return _XDoc.SelectNodes(_NodePath);
        }
        /// <summary>
        /// 获取XmlNode对象
        /// </summary>
        /// <param name="_XDoc">XmlDocument对象</param>
        /// <param name="_NodePath">节点路径 如：//books/item</param>
        /// <param name="_AttrName">节点上的属性名 如：name</param>
        /// <param name="_AttrValue">节点上的属性值 如：hua</param>
        /// <returns></returns>
        public static XmlNode GetXmlNode(XmlDocument _XDoc, string _NodePath, string _AttrName, string _AttrValue)
        {
            // Both the attribute name and the value are required; if either is empty, null is
            // returned without evaluating the path.
            if (string.IsNullOrEmpty(_AttrName) || string.IsNullOrEmpty(_AttrValue)) return null;
            XmlNodeList _XNodeList = GetXmlNodeList(_XDoc, _NodePath);
            if (_XNodeList.Count == 0) return null;
            foreach (XmlNode n in _XNodeList)
            {
                XmlAttribute xa = n.Attributes[_AttrName];
                // The comparison is exact and case-sensitive. For path //books/item with name and
                // hua, an item with name="Hua" or with no name attribute is skipped, and the first
                // item with name="hua" is returned.
                if (xa == null || string.IsNullOrEmpty(xa.Value) || xa.Value != _AttrValue)
                {
                    continue;
                }
                else
                {
                    return n;
                }
            }
            return null;
        }
        public static string GetXmlNodeValue(XmlDocument _XDoc, string _NodePath)
        {
            XmlNode n = _XDoc.SelectSingleNode(_NodePath);
            // Empty or whitespace-only text gives null; any other text is returned untrimmed, so "
            // a " stays " a ".
            if (n != null && n.InnerText != null && n.InnerText.Trim().Length>0)
                return n.InnerText;
            else
                return null;
        }
        /// <summary>
        /// 获取处理XML的XmlDocument
        /// </summary>
        /// <param name="_XDoc">XmlDocument对象</param>
        /// <param name="_NodePath">节点路径 如：//books/item</param>
        /// <param name="_AttrName">节点上的属性名 如：name</param>
        /// <param name="_AttrValue">节点上的属性值 如：hua</param>
        /// <returns>返回节点值</returns>
        public static string GetXmlNodeValue(XmlDocument _XDoc, string _NodePath, string _AttrName, string _AttrValue)
        {
            XmlNode n = GetXmlNode(_XDoc, _NodePath, _AttrName, _AttrValue);
            if (n == null) return null;
            // InnerText joins the text of all descendants, so a node with child elements yields
            // their text run together.
            return n.InnerText;
        }
        public static string GetXmlNodeAttributeValue(XmlNode _XNode, string _AttrName)
        {
            // Returns null when the node has no attribute with that name.
            if (_XNode.Attributes[_AttrName] == null) return null;
            return _XNode.Attributes[_AttrName].Value;
        }
        #endregion

        #region 修改节点值

        /// <summary>
        /// 修改XmlNode节点值
        /// </summary>
        /// <param name="_XDoc">XmlDocument对象</param>
        /// <param name="_NodePath">节点路径 如：//books/item</param>
        /// <param name="_NodeText">节点值</param>
        /// <returns>返回XmlDocument对象</returns>
        public static XmlDocument SetXmlNodeValue(XmlDocument _XDoc, string _NodePath, string _NodeText)
        {
            // A null text is replaced by an empty string before it is written.
            if (string.IsNullOrEmpty(_NodeText)) _NodeText = "";
            XmlNode _XNode = _XDoc.SelectSingleNode(_NodePath);
            // A path with no match leaves the document unchanged; the same document object is
            // returned in both cases.
            if (_XNode != null)
            {
                _XNode.InnerText = _NodeText;
            }
            return _XDoc;
        }
        /// <summary>
        /// 修改XmlNode节点值
        /// </summary>
        /// <param name="_XDoc">XmlDocument对象</param>
        /// <param name="_NodePath">节点路径 如：//books/item</param>
        /// <param name="_NodeText">节点值</param>
        /// <param name="_IsCData">节点值 true 为 CDATA格式 false 为普通XML格式</param>
        /// <returns>返回XmlDocument对象</returns>
        public static XmlDocument SetXmlNodeValue(XmlDocument _XDoc, string _NodePath, string _NodeText, bool _IsCData)
        {
            if (string.IsNullOrEmpty(_NodeText)) _NodeText = "";
            XmlNode _XNode = _XDoc.SelectSingleNode(_NodePath);
            if (_XNode != null)
            {
                // In CDATA mode the existing children are removed and the text reset, then one
                // CDATA section holding _NodeText is appended, so characters such as < are kept
                // inside it unescaped.
                if (_IsCData)
                {
                    if (_XNode.HasChildNodes)
                    {
                        foreach (XmlNode n in _XNode.ChildNodes)
                        {
                            _XNode.RemoveChild(n);
                        }
                    }
                    _XNode.InnerText = "";
                    XmlCDataSection cdata = _XDoc.CreateCDataSection(_NodeText);
                    _XNode.AppendChild(cdata);
                }
                else
                {
                    // Plain mode goes through InnerText, so "a<b" is stored as text and written
                    // escaped, not read as markup.
                    _XNode.InnerText = _NodeText;
                }
            }
            return _XDoc;
        }
        /// <summary>
        /// 修改XmlNode节点值
        /// </summary>
        /// <param name="_XDoc">XmlDocument对象</param>
        /// <param name="xmlNode">XmlNode对象</param>
        /// <param name="_NodeText">节点值</param>
        /// <param name="_IsCData">节点值 true 为 CDATA格式 false 为普通XML格式</param>
        /// <returns>返回XmlDocument对象</returns>
        public static XmlDocument SetXmlNodeValue(XmlDocument _XDoc,XmlNode xmlNode, string _NodeText, bool _IsCData)
        {
            if (string.IsNullOrEmpty(_NodeText)) _NodeText = "";
            // Same as the path overload, but the node is passed in directly; a null node leaves
            // the document unchanged.
            if (xmlNode != null)
            {
                if (_IsCData)
                {
                    if (xmlNode.HasChildNodes)
                    {
                        foreach (XmlNode n in xmlNode.ChildNodes)
                        {
                            xmlNode.RemoveChild(n);
                        }
                    }
                    xmlNode.InnerText = "";
                    // The CDATA section is created by _XDoc, so xmlNode must belong to that
                    // document for AppendChild to accept it.
                    XmlCDataSection cdata = _XDoc.CreateCDataSection(_NodeText);
                    xmlNode.AppendChild(cdata);
                }
                else
                {
                    xmlNode.InnerText = _NodeText;
                }
            }
            return _XDoc;
        }
        /// <summary>
        /// 修改XmlNode节点值
        /// </summary>
        /// <param name="_XDoc">XmlDocument对象</param>
        /// <param name="_NodePath">节点路径 如：//books/item</param>
        /// <param name="_AttrName">属性名 如：name</param>
        /// <param name="_AttrValue">属性值 如：hua</param>
        /// <param name="_NodeText">节点值</param>
        /// <param name="_IsCData">节点值 true 为 CDATA格式 false 为普通XML格式</param>
        /// <returns>返回XmlDocument对象</returns>
        public static XmlNode SetXmlNodeValue(XmlDocument _XDoc, string _NodePath, string _AttrName, string _AttrValue, string _NodeText, bool _IsCData)
        {
            // The declared return type is XmlNode, but every return here hands back the document
            // itself.
            XmlNodeList _XNodeList = GetXmlNodeList(_XDoc, _NodePath);
            // When nothing matches the path, the document is returned as it was.
            if (_XNodeList.Count == 0) return _XDoc;
            // When exactly one node matches the path and no attribute is given, it is updated
            // without an attribute check.
            if (_XNodeList.Count == 1 && (string.IsNullOrEmpty(_AttrName) || string.IsNullOrEmpty(_AttrValue)))
            {
                XmlNode n = _XNodeList[0];
                if (_IsCData)
                {
                    if (n.HasChildNodes)
                    {
                        foreach (XmlNode nn in n.ChildNodes)
                        {
                            n.RemoveChild(nn);
                        }
                    }
                    n.InnerText = "";
                    XmlCDataSection cdata = _XDoc.CreateCDataSection(_NodeText);
                    n.AppendChild(cdata);
                }
                else
                {
                    n.InnerText = _NodeText;
                }
                return _XDoc;
            }
            // Otherwise an attribute name and value are required. Only the first node whose
            // attribute equals the value is updated.
            if (string.IsNullOrEmpty(_AttrName) || string.IsNullOrEmpty(_AttrValue)) return _XDoc;
            // Example: one node matches the path with name="a", and the call passes name and "b".
            // The single-node branch is skipped because an attribute is given, no node has
            // name="b", and the document comes back unchanged.
            foreach (XmlNode n in _XNodeList)
            {
                XmlAttribute xa = n.Attributes[_AttrName];
                if (xa == null || string.IsNullOrEmpty(xa.Value) || xa.Value != _AttrValue) continue;
                else
                {
                    if (_IsCData)
                    {
                        if (n.HasChildNodes)
                        {
                            foreach (XmlNode nn in n.ChildNodes)
                            {
                                n.RemoveChild(nn);
                            }
                        }
                        n.InnerText = "";
                        XmlCDataSection cdata = _XDoc.CreateCDataSection(_NodeText);
                        n.AppendChild(cdata);
                    }
                    else
                    {
                        n.InnerText = _NodeText;
                    }
                    return _XDoc;
                }
            }
            return _XDoc;
        }
        #endregion
        #region 保存Xml文件
        /// <summary>
        /// 保存xml文件
        /// </summary>
        /// <param name="_XDoc">XmlDocument对象</param>
        /// <param name="path">xml文件路径</param>
        /// <returns>成功保存 true，否则 false</returns>
        public static bool SaveXmlFile(XmlDocument _XDoc, string path)
        {
            bool result = true;
            try
            {
                // Any exception from Save, such as one for a path that cannot be written, gives
                // false and its details are dropped; the document in memory is not changed.
                _XDoc.Save(path);
            }
            catch
            {
                result = false;
            }
            return result;
        }
        #endregion
    }
 }
