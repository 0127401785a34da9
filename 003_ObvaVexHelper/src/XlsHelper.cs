/*
 * Exports a DataSet to an .xls file through MyXls. It returns false for missing input, for a
 * directory that cannot be created or for a failed save, and true otherwise.
 */
using System;
using org.in2bits.MyXls;
using System.IO;
using System.Data;

namespace ObvaVex.Helper
{
    /// <summary>
    /// Xls 帮助类
    /// </summary>
   public class XlsHelper
    {
       /// <summary>
       /// 渲染Xls
       /// </summary>
       /// <param name="ds">DataSet</param>
       /// <param name="savePath">保存的路径及文件全名,如:D:\\Xls\\MyXls.xls</param>
       /// <returns>是否导出成功</returns>
       public static bool RenderXls(DataSet ds,string savePath)
       {
           bool result = true;

           //初始化
           if ((ds == null) || (ds.Tables.Count == 0) || string.IsNullOrEmpty(savePath))
           {
               // A null DataSet, a DataSet with no tables or an empty path returns false before
               // anything touches the disk.
               return false;
           }
           XlsDocument xls = new XlsDocument(ds);

           //获取文件名    
           xls.FileName = Path.GetFileName(savePath);
           //获取存储路径
           string saveDir = savePath.Substring(0, savePath.Length - xls.FileName.Length);

           //判断文件目录是否存在，如果不存在，则创建
           try
           {
               // saveDir is savePath without the file name at its end, e.g. "D:\Xls\MyXls.xls"
               // gives "D:\Xls\".
               if (!Directory.Exists(saveDir))
               {
                   Directory.CreateDirectory(saveDir);
               }
           }
           catch
           {
               return false;
           }

           //设置EXCEL的出现“中文变#号,列少了”的现象   
           int i;
           Worksheet ws;
           // Sheets with no rows are skipped. For the others, CellAtCol is called for each column
           // of row 1, counting from 1 up to that row's CellCount.
           for (i = 0; i < xls.Workbook.Worksheets.Count; i++)
           {
               ws = xls.Workbook.Worksheets[i];
               if (ws.Rows.Count != 0)
               {
                   for (int iCol = 1; iCol <= ws.Rows[1].CellCount; iCol++)
                   {
                       ws.Rows[1].CellAtCol((ushort)iCol);
                   }
               }
           }

           //保存
           try
           {
               // The file is written into saveDir under the FileName taken from savePath, and any
               // exception from Save becomes a false result.
               xls.Save(saveDir, true);
           }
           catch
           {
               result = false;
           }
           return result;
       }
    }
}
