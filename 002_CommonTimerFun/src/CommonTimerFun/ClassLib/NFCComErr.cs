using System;
using System.Collections.Generic;
using System.Windows.Forms;
using CommonTimerFun;
namespace CommonTimerFun.ClassLib
{
    public class NfcComErr
    {
        /// <summary>
        /// Loads every key of section UidStr from the settings file at Filepath into DicErrRecord,
        /// keyed by the hex number after "0x" in the key name. The dictionary is cleared first, so
        /// on any false return it holds only the entries added before the failure. It returns false
        /// for an empty path, a missing file, a key without "0x" followed by a 16-bit hex number,
        /// or a key whose text is empty.
        /// </summary>
        public bool FindErrInfo(string Filepath, string UidStr, ref Dictionary<UInt32, String> DicErrRecord)
        {
            List<string> LstErrItem = new List<string>();
            bool Rst = true;
            DicErrRecord.Clear();
            if (Filepath == "") return false;
            string Path = System.IO.Path.GetFullPath(Filepath);
            if (!System.IO.File.Exists(Path))
                return false;
            LstErrItem = ClassFileSaveTimer.ReadSectionKeys(UidStr, Path);
            if (LstErrItem.Count > 0)
            {
                for (int i = 0; i < LstErrItem.Count; i++)
                {
                    //获取错误ID;
                    UInt32 IckX = 0;
                    // The search ignores case, so "0x1A" and "0X1a" both match. Everything after
                    // the marker is taken as the hex ID, e.g. "Err0x1F" gives 31.
                    int Index = LstErrItem[i].ToUpper().IndexOf("0X");
                    if (Index != -1)
                    {
                        //找到0x;进一步解析;
                        string SubStr = LstErrItem[i].Substring(Index + 2, LstErrItem[i].Length - Index - 2);

                        // The ID is parsed as 16-bit, so only values up to FFFF are accepted
                        // before widening to UInt32; any other text gives false.
                        UInt16 Hex;
                        if (!UInt16.TryParse(SubStr, System.Globalization.NumberStyles.AllowHexSpecifier, null, out Hex))
                            return false;
                        IckX = Hex;
                        //字段内容寻找;
                        string ErrStr = ClassFileSaveTimer.INIGetStringValue(Filepath, UidStr, LstErrItem[i], "");
                        if (ErrStr != "" && ErrStr != null)
                        {
                            //添加到字典里面;
                            DicErrRecord.Add(IckX, ErrStr);
                        }
                        else
                            return false;
                    }
                    else
                        return false;
                }
            }
            return Rst;
        }

    }
}
