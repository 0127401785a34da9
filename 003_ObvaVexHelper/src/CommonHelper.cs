/*
 * Lowercases a list of email addresses and drops null or empty entries and duplicates that differ
 * only in case, keeping the order in which each address first appears.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace ObvaVex.Helper
{
    /// <summary>
    /// 公共的类
    /// </summary>
    public class CommonHelper
    {
        /// <summary>
        /// 去除重复的Email
        /// </summary>
        /// <param name="emails">List&lt;String&gt;</param>
        /// <returns>返回的是小写的List</returns>
        public static List<string> RemoveDoubleEmail(List<string> emails)
        {
            List<string> emailToList = new List<string>();
            foreach (var email in emails)
            {
                if (!string.IsNullOrEmpty(email) && !emailToList.Contains(email.ToLower()))
                {
                    emailToList.Add(email.ToLower());
                }
            }
            return emailToList;
        }
    }
}
