/*
 * Reads processor details through WMI, which the crawler uses to size its worker pool.
 */
using System.Management;

namespace ObvaVex.Spider
{
    public class PCInfor
    {
        public PCInfor()
        {

        }

        /// <summary>
        /// 获取电脑CPU个数
        /// </summary>
        public static int CpuCount()
        {
            ManagementClass mc = new ManagementClass("Win32_Processor");
            return mc.GetInstances().Count;
        }

        /// <summary>
        /// 获取CPU速度信息
        /// </summary>
        /// <returns></returns>
        public static double CpuSpeed()
        {
            ManagementObjectSearcher searcher = new ManagementObjectSearcher("SELECT * FROM Win32_Processor");
            string speed = "";
            foreach (ManagementObject oReturn in searcher.Get())
            {
                // Only the CurrentClockSpeed of the last enumerated processor is kept, in MHz.
                speed = oReturn.Properties["CurrentClockSpeed"].Value.ToString();
            }
            double s = 1800;
            // TryParse assigns its out argument even on failure, so an empty or unparseable value
            // returns 0 rather than 1800.
            double.TryParse(speed, out s);
            return s;
        }
    }
}
