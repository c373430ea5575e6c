/*
 * Static logging entry points for the framework. Each takes a message, an extra value and a
 * LogSystem category. A private helper formats a line by category.
 */
using UnityEngine;
namespace DortaVan.UIFrame
{
    public static class UIFrame
    {
        /// <summary>
        /// UI框架日志系统
        /// </summary>
        /// <param name="print">打印内容：日志输入</param>
        /// <param name="outValue">打印内容：自定义输出</param>
        /// <param name="logSystem">日志输入类型</param>

        public static void Log(string print, object outValue, LogSystem logSystem)
        {
        }

        /// <summary>
        /// UI框架日志系统
        /// </summary>
        /// <param name="print">打印内容：日志输入</param>
        /// <param name="outValue">打印内容：自定义输出</param>
        /// <param name="logSystem">日志输入类型</param>

        public static void LogError(string print, object outValue, LogSystem logSystem)
        {
        }

        /// <summary>
        /// 框架级别日志分类
        /// </summary>
        /// <param name="print">打印内容：日志输入</param>
        /// <param name="outValue">打印内容：自定义输出</param>
        /// <param name="logSystem">日志输入类型</param>
        /// <returns></returns>
        private static string GetLogPrint(string print, object outValue, LogSystem logSystem)
        {
            // The category picks the prefix. For example, Store with print "x" and value 3 gives
            // "<UIFrame 缓存器> 日志：x 值：3", and a category not listed returns an empty string.
            switch (logSystem)
            {
                case LogSystem.Store:
                    return string.Format("{0} 日志：{1} 值：{2}", "<UIFrame 缓存器>", print, outValue);
                case LogSystem.UIDisplay:
                    return string.Format("{0} 日志：{1} 值：{2}", "<UIFrame UI对象>", print, outValue);
                case LogSystem.UIView:
                    return string.Format("{0} 日志：{1} 值：{2}", "<UIFrame 显示逻辑>", print, outValue);
                case LogSystem.UIModle:
                    return string.Format("{0} 日志：{1} 值：{2}", "<UIFrame 框架系统>", print, outValue);
                default:
                    return "";
            }
        }


    }
}
