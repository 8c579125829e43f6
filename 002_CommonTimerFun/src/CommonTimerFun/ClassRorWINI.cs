/*
 * Declares kernel32 imports for INI files: WritePrivateProfileString stores a key's value under a
 * section, and GetPrivateProfileString copies a value into a caller-sized StringBuilder.
 */
using System.Runtime.InteropServices;
using System.Text;

namespace CommonTimerFun
{
    /// <summary>
    /// 读写INI文件，文件路径和名称、Section、键、值
    /// </summary>
    public static class ClassRorWINI
    {
        [DllImport("kernel32")]
        public static extern int WritePrivateProfileString(string section, string key,
            string val, string filePath);//参数1; 节点名称2:key3:value ，ini文件路径
        [DllImport("kernel32")]
        public static extern uint GetPrivateProfileString(string section, string KeyName,
           string defaultValue, StringBuilder sb, int size, string file);
    }
}
