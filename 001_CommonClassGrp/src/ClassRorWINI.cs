/*
 * Wraps the Win32 private-profile (INI) functions of kernel32 and builds two readers on them: one
 * returns a key's value with a fallback default, the other lists the key names of a section. Each
 * call passes the file path straight through and no state is kept between calls, so they can come
 * in any order.
 */
using System;
using System.Collections.Generic;
using System.Text;

namespace CommonClassGrp
{
    public static class ClassRorWINI
    {

        [System.Runtime.InteropServices.DllImport("kernel32", EntryPoint = "WritePrivateProfileString", CharSet = System.Runtime.InteropServices.CharSet.Unicode, SetLastError = true)]
        public static extern long WritePrivateProfileString(string section, string key, string val, string filePath);

        [System.Runtime.InteropServices.DllImport("kernel32", EntryPoint = "GetPrivateProfileString", CharSet = System.Runtime.InteropServices.CharSet.Unicode, SetLastError = true)]
        public static extern uint GetPrivateProfileString(string section, string KeyName, string defaultValue, System.Text.StringBuilder sb, int size, string file);

        /// <summary>
        /// Without a CharSet the strings marshal as ANSI, so retVal receives single-byte text that
        /// ReadKeys splits on zero bytes.
        /// </summary>
        [System.Runtime.InteropServices.DllImport("kernel32", EntryPoint = "GetPrivateProfileString")]
        public static extern uint GetPrivateProfileStringA(string section, string key, string def, Byte[] retVal, int size, string filePath);

        /// <summary>
        /// 读ini文件的键值的方法。
        /// </summary>
        /// <param name="iniFile">INI文件名</param>
        /// <param name="section">区段名称</param>
        /// <param name="key">key</param>
        /// <param name="defaultValue">在无法读取时，返回的默认值</param>
        /// <returns>返回的键值，为一字符串，如不存在,返回初始设定值</returns>
        public static string INIGetStringValue(string iniFile, string section, string key, string defaultValue)
        {
            string iniKeyValue = defaultValue;
            if (string.IsNullOrEmpty(section))
                throw (new ArgumentException("必须指定节点名称", "section"));

            if (string.IsNullOrEmpty(key))
                throw (new ArgumentException("必须指定键名称(key)", "key"));

            // Buffer capacity and the size argument are both 10240 characters; a longer value
            // comes back truncated.
            System.Text.StringBuilder temp = new System.Text.StringBuilder(10240);
            uint iRet = GetPrivateProfileString(section, key, defaultValue, temp, 10240, iniFile);

            // Zero copied characters, as for an empty value with an empty default, leave
            // defaultValue as the result.
            if (iRet != 0)
            {
                iniKeyValue = temp.ToString();
            }

            return iniKeyValue;
        }

        /// <summary>
        /// 读出节点的Key主键
        /// </summary>
        /// <param name="SectionName"></param>
        /// <param name="iniFilename"></param>
        /// <returns></returns>
        public static List<string> ReadKeys(string SectionName, string iniFilename)
        {
            List<string> IniFileList = new List<string>();
            Byte[] buf = new Byte[65536];
            // With a null key every key name of the section is written, each ended by a zero byte;
            // len excludes the last terminator and is 0 for a missing section, giving an empty
            // list.
            uint len = GetPrivateProfileStringA(SectionName, null, null, buf, buf.Length, iniFilename);
            int j = 0;
            for (int i = 0; i < len; i++)
            {
                // Each zero byte closes the name from j to i-1: bytes a,0,b,c,0 with len 5 yield
                // "a" at i=1 and "bc" at i=4.
                if (buf[i] == 0)
                {
                    IniFileList.Add(Encoding.Default.GetString(buf, j, i - j));
                    j = i + 1;
                }
            }

            return IniFileList;
        }

        /// <summary>
        /// 获得指定Ini文件中指定Section中的所有Key
        /// </summary>
        /// <param name="SectionName"></param>
        /// <param name="iniFile"></param>
        /// <returns></returns>

        public static List<string> ReadSectionKeys(string SectionName, string iniFile)
        {
            return ReadKeys(SectionName, iniFile);
        }


    }
}
