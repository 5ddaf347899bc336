using OpenCCNET;
using System.Collections.Generic;

namespace CyteNo.FrameWork.BrateBex.Extension
{
    /// <summary>
    /// 简体繁体工具
    /// JiebaResource 需要资源包，增强繁体识别
    /// 启用则资源包复制到输出目录
    /// </summary>
    public class UskZhConverterTools
    {
        private static UskZhConverterTools instance = null;
        private static object _lock = new object();
        private static bool isOpen = true;
        public static UskZhConverterTools Instance()
        {
            if (instance == null)
            {
                lock (_lock)
                {
                    // Checked again under the lock because another thread may have created the
                    // instance while this one waited.
                    if (instance == null)
                    {
                        instance = new UskZhConverterTools();
                        if (isOpen)
                        {
                            // Loads the dictionaries and segmentation resources once, inside the
                            // lock, so converter setup never runs twice.
                            OpenCCNET.ZhConverter.Initialize("Dictionary", "JiebaResource");
                        }
                    }
                }
            }
            return instance;
        }
        public string HansToHant(string input)
        {
            // When conversion is off, input is returned as is, null included.
            if (isOpen)
            {
                return ZhConverter.HansToHant(input);
            }
            else return input;
        }
    }
}
