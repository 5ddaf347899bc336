/*
 * Wraps OpenCCNET's ZhConverter behind one lazily created shared instance that converts Simplified
 * Chinese to general, Hong Kong or Taiwan Traditional text. Conversion relies on Instance() having
 * loaded the converter's dictionaries first, and each conversion method hands back its input
 * untouched while isOpen is false.
 */
using System.Collections.Generic;
using OpenCCNET;

namespace CyteNo.FrameWork.BrateBex.Extension
{
    /// <summary>
    /// 简体繁体工具
    /// 採用OpenCC模塊實現
    /// JiebaResource 需要资源包，增强繁体识别
    /// 启用则资源包复制到输出目录
    /// </summary>
    public class UskZhConverterTools
    {
        private static volatile UskZhConverterTools instance = null;
        private static object _lock = new object();
        static bool isOpen = true;//轉換開關，可以根據需要修改初始值

        public static UskZhConverterTools Instance()
        {
            if (instance == null)
            {
                lock (_lock)
                {
                    // Checked again under the lock because another thread may have created the
                    // instance while this one waited.
                    // The second check inside the lock stops two threads that both saw null from
                    // each creating an instance and initializing the converter twice.
                    if (instance == null)
                    {
                        // The switch is read here only at first creation, so dictionaries load
                        // once and only when conversion is on.
                        if (isOpen)
                        {
                            // Loads the dictionaries and segmentation resources once, inside the
                            // lock, so converter setup never runs twice.
                            ZhConverter.Initialize("Dictionary", "JiebaResource");
                        }
                        // Published only now, so no thread gets the instance before the
                        // dictionaries have loaded.
                        instance = new UskZhConverterTools();
                    }
                }
            }
            return instance;
        }
        /// <summary>
        /// 將簡體中文转换成正體中文
        /// </summary>
        /// <param name="input"></param>
        /// <returns></returns>
        public string HansToHant(string input)
        {
            // When conversion is off, input is returned as is, null included.
            // The switch is checked on every call; when off, the same string comes back, null
            // included.
            if (isOpen)
            {
                return ZhConverter.HansToHant(input);
            }
            return input;
        }

        /// <summary>
        /// 簡體中文轉香港繁體中文
        /// </summary>
        /// <param name="input"></param>
        /// <returns></returns>
        public string HansToHK(string input)
        {
            if (isOpen)
            {
                return ZhConverter.HansToHK(input);
            }
            return input;
        }

        /// <summary>
        /// 簡體中文轉台灣繁體中文
        /// </summary>
        /// <param name="input"></param>
        /// <returns></returns>
        public string HansToTW(string input)
        {
            if (isOpen) {
                return ZhConverter.HansToTW(input, false);            
            }
            return input;
        }

    }
}
