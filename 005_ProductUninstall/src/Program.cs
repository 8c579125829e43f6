/*
 * Uninstalls a product and, through an installer class, copies files into place after install and
 * removes folders on uninstall. Main starts msiexec to remove the product given by its product
 * code. Installer1 reads an install directory from a registry value under HKEY_CURRENT_USER and
 * builds five folder paths from it into static fields. After install, it copies each folder's
 * Installer subfolder files up into that folder; on uninstall, it deletes the five folders.
 * GetRegeditPath must run before MoveFile or DeleteFile, since both read only those static fields,
 * which stay empty until it fills them.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.ComponentModel;
using System.Configuration.Install;
using System.Collections;
using Microsoft.Win32;
using System.IO;

namespace ProductUninstall
{
    class Program
    {
        /// <summary>
        /// Starts msiexec with "/x" to remove the product named by the braced product code and
        /// "/qr" for reduced UI, then returns without waiting for msiexec to exit.
        /// </summary>
        static void Main(string[] args)
        {
            System.Console.WriteLine("Uninstall Product...");
            // SystemDirectory has no trailing backslash, so "\msiexec.exe" is appended to form the
            // full path.
            string path = Environment.SystemDirectory;
            Process.Start(path + @"\msiexec.exe", @"/x " + "{C8A07846-B0CA-48ED-9D0D-9BAD27449DC3}" + @" /qr");
        }
    }

    /// <summary>
    /// Installer1 在 Easy Connect: C:\ProgramData\Calvarix\EasyconnectC 安裝路徑下的目錄
    /// </summary>
    [RunInstaller(true)]
    public class Installer1 : Installer
    {
        /// <summary>
        /// Shared path fields, empty until GetRegeditPath sets them. If the registry value is
        /// missing they keep their current values.
        /// </summary>
        private static string DALRIVIKPath = "";
        private static string DaliPath = "";
        private static string TDDPath = "";
        private static string SDDPath = "";
        private static string MultiChPath = "";
        /// <summary>
        /// Stays null unless InitializeComponent runs, which is why Dispose checks for null before
        /// disposing it.
        /// </summary>
        private System.ComponentModel.IContainer components;

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
        }

        public Installer1()
        {
        }

        /// <summary>
        /// Paths are resolved after the base install completes and before copying, because MoveFile
        /// works only from the static fields.
        /// </summary>
        protected override void OnAfterInstall(IDictionary savedState)
        {
            base.OnAfterInstall(savedState);
            GetRegeditPath();
            MoveFile();
        }

        /// <summary>
        /// 取得註冊表的路徑
        /// </summary>
        private static void GetRegeditPath()
        {
            #region 取得註冊表
            //取得 Easy Connect: C:\ProgramData\Calvarix\EasyconnectC 的路徑
            string[] names = new string[]{ "SOFTWARE" , "Calvarix" , "ProductInformation", "InstallDir" };

            //判斷 註冊表 是否存在
            if (IsRegeditExit(names) == false)
            {
                // Without the registry value, the path fields are not updated.
                return;
            }

            //根據註冊表 拿去路徑
            string installDir = GetRegistData(names);

            // If InstallDir holds X, this becomes X\ProductName\Constant Power Drivers. The other
            // four paths are built the same way under X\ProductName.
            DALRIVIKPath = installDir + @"\ProductName\Constant Power Drivers";
            DaliPath = installDir + @"\ProductName\DALI Constant power drivers"; 
            TDDPath = installDir + @"\ProductName\TDD-ANPNx";
            SDDPath = installDir + @"\ProductName\SDD-AAPNx";
            MultiChPath = installDir + @"\ProductName\Multi Channel Driver";
            #endregion
        }

        /// <summary>
        ///  將各目錄 Installer 資料夾中的檔案複製到該目錄
        /// </summary>
        public static void MoveFile()
        {
            // One try covers all five folders, so the first exception stops the remaining copies,
            // and the empty catch discards it.
            try
            {
                #region  DALRIVIK FileName已註冊的目錄
                //DALRIVIK 資料夾中新檔案列表
                string[] categoriesDALRIVIK = Directory.GetFiles(DALRIVIKPath + @"\Installer");

                //清除多餘的檔案
                foreach (var dalrivikFile in categoriesDALRIVIK)
                {
                    // Strips the Installer folder prefix and keeps the leading backslash. For
                    // example, "...\Constant Power Drivers\Installer\a.dll" becomes "\a.dll", and
                    // the copy target is "...\Constant Power Drivers\a.dll", one level up.
                    string dalrivikName = dalrivikFile.Replace(DALRIVIKPath + @"\Installer", "");

                    if (File.Exists(DALRIVIKPath + dalrivikName))
                    {
                        // The old file is deleted first because File.Copy without the overwrite
                        // flag throws when the target exists.
                        File.Delete(DALRIVIKPath + dalrivikName);
                    }
                    File.Copy(DALRIVIKPath + @"\Installer" + dalrivikName, DALRIVIKPath + dalrivikName);
                }
                #endregion

                #region  Dali FileName已註冊的目錄
                //Dali 資料夾中新檔案列表
                string[] categoriesDali = Directory.GetFiles(DaliPath + @"\Installer");

                // Same strip, delete and copy steps for the DALI folder.
                foreach (var daliFile in categoriesDali)
                {
                    string daliName = daliFile.Replace(DaliPath + @"\Installer", "");

                    if (File.Exists(DaliPath + daliName))
                    {
                        File.Delete(DaliPath + daliName);
                    }
                    File.Copy(DaliPath + @"\Installer" + daliName, DaliPath + daliName);
                }

                #endregion

                #region TDD FileName已註冊的目錄
                //TDD 資料夾中新檔案列表
                string[] categoriesTDD = Directory.GetFiles(TDDPath + @"\Installer");

                //清除多餘的檔案
                foreach (var tddFile in categoriesTDD)
                {
                    // Same steps for the TDD folder.
                    string tddName = tddFile.Replace(TDDPath + @"\Installer", "");

                    if (File.Exists(TDDPath + tddName))
                    {
                        File.Delete(TDDPath + tddName);
                    }
                    File.Copy(TDDPath + @"\Installer" + tddName, TDDPath + tddName);
                }


                #endregion


                #region SDD FileName已註冊的目錄
                //SDD 資料夾中新檔案列表
                string[] categoriesSDD = Directory.GetFiles(SDDPath + @"\Installer");

                //清除多餘的檔案
                foreach (var sddFile in categoriesSDD)
                {
                    // Same steps for the SDD folder.
                    string sddName = sddFile.Replace(SDDPath + @"\Installer", "");

                    if (File.Exists(SDDPath + sddName))
                    {
                        File.Delete(SDDPath + sddName);
                    }
                    File.Copy(SDDPath + @"\Installer" + sddName, SDDPath + sddName);
                }

                #endregion




                #region MultiCh FileName已註冊的目錄
                //MultiCh 資料夾中新檔案列表
                string[] categoriesMultiCh = Directory.GetFiles(MultiChPath + @"\Installer");

                //清除多餘的檔案
                foreach (var multichFile in categoriesMultiCh)
                {
                    // Same steps for the multi channel folder, the last of the five.
                    string multichName = multichFile.Replace(MultiChPath + @"\Installer", "");

                    if (File.Exists(MultiChPath + multichName))
                    {
                        File.Delete(MultiChPath + multichName);
                    }
                    File.Copy(MultiChPath + @"\Installer" + multichName, MultiChPath + multichName);
                }

                #endregion


            }
            catch {
            }
        }

        public override void Install(IDictionary stateSaver)
        {
            base.Install(stateSaver);
        }

        /// <summary>
        /// GetRegeditPath is called again here because DeleteFile reads only the static fields and
        /// nothing else in this method sets them.
        /// </summary>
        public override void Uninstall(IDictionary savedState)
        {
            base.Uninstall(savedState);

            GetRegeditPath();
            DeleteFile();
        }

        protected override void OnAfterUninstall(IDictionary savedState)
        {
            base.OnAfterUninstall(savedState);
        }

        /// <summary>
        /// 刪除 程式新增的資料夾
        /// </summary>
        public static void DeleteFile()
        {
            // Folders are deleted in a fixed order. An exception stops the ones after it and is
            // discarded by the empty catch.
            try
            {

                DeleteDirectory(DALRIVIKPath);
                DeleteDirectory(DaliPath);
                DeleteDirectory(TDDPath);
                DeleteDirectory(SDDPath);
                DeleteDirectory(MultiChPath);
            }
            catch
            {
            }
        }

        /// <summary>
        /// 刪除目錄: 刪除目錄底下所有檔案
        /// </summary>
        /// <param name="path"></param>
        private static void DeleteDirectory(string path)
        {
            // A folder that does not exist is skipped. Otherwise each child folder is removed
            // recursively, and then the folder itself is removed with any remaining files.
            DirectoryInfo DirectoryA = new DirectoryInfo(path);

            if (DirectoryA.Exists)
            {
                DirectoryInfo[] ChildDirectory = DirectoryA.GetDirectories();

                foreach (DirectoryInfo d1 in ChildDirectory)
                {
                    d1.Delete(true);
                }
                DirectoryA.Delete(true);
            }
        }

        /// <summary>
        /// 註冊表 判斷 是否註冊過 
        /// </summary>
        /// <param name="names">註冊表表的所有目錄街地方”\”隔開</param>
        /// <returns>註冊表是否存在</returns>
        public static bool IsRegeditExit(string[] names)
        {
            // Opens names[0], names[1] and names[2] one level at a time under HKEY_CURRENT_USER.
            // It returns true only if names[3] exactly matches a value name of the last key.
            // OpenSubKey returns null for a missing key, so the next call throws, the catch
            // absorbs it, and the result stays false.
            bool reval = false;

            try
            {
                RegistryKey myreg = Registry.CurrentUser;
                RegistryKey subreg1 = myreg.OpenSubKey(names[0], true);
                RegistryKey subreg2 = subreg1.OpenSubKey(names[1], true);
                RegistryKey subreg3 = subreg2.OpenSubKey(names[2], true);

                string[] valueNames = subreg3.GetValueNames();
                // The keys are closed before the value names are searched, since the names are
                // already copied into the array.
                subreg3.Close();
                subreg2.Close();
                subreg1.Close();

                foreach (string valueName in valueNames)
                {
                    if (valueName == names[3])
                    {
                        reval = true;
                        return reval;
                    }
                }
            }
            catch
            {
            
            }
            return reval;
        }

        /// <summary>
        /// 根據註冊表 所有的名稱 拿到資料
        /// </summary>
        /// <param name="names">註冊表表的所有目錄街地方”\”隔開</param>
        /// <returns></returns>
        public static string GetRegistData(string[] names)
        {
            // Walks the same key path as IsRegeditExit but has no try, so it relies on that check
            // having passed first. It returns the value's text form.
            string registData;
            RegistryKey myreg = Registry.CurrentUser;
            RegistryKey subreg1 = myreg.OpenSubKey(names[0], true);
            RegistryKey subreg2 = subreg1.OpenSubKey(names[1], true);
            RegistryKey subreg3 = subreg2.OpenSubKey(names[2], true);
            registData = subreg3.GetValue(names[3]).ToString();
            subreg3.Close();
            subreg2.Close();
            subreg1.Close();

            return registData;
        }

        /// <summary>
        /// Rollback adds nothing of its own. Any files copied by MoveFile are not removed here.
        /// </summary>
        public override void Rollback(IDictionary savedState)
        {
            base.Rollback(savedState);
        }
    }
}
