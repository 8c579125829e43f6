/*
 * Drives the built uninstaller under Mono as separate processes and checks its effects on disk.
 * Run launches an assembly through mono from the build output folder. SetInstallDir writes the
 * InstallDir registry value into Mono's XML registry files. MakeFamilies builds a temporary tree
 * of product family folders. Each test sets or clears InstallDir before running installutil and
 * the uninstall step, then checks file contents or which folders remain.
 */
using System;
using System.Diagnostics;
using System.IO;
using Xunit;

namespace Tests
{
    public class UninstallTests
    {
        /// <summary>
        /// Resolves four folders up from the test output to the uninstaller's Debug net48 build;
        /// Run uses it as the working directory.
        /// </summary>
        static readonly string Bin = Path.GetFullPath(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "../../../../005_ProductUninstall/bin/Debug/net48"));
        static readonly string[] Families = { "Constant Power Drivers", "DALI Constant power drivers", "TDD-ANPNx", "SDD-AAPNx", "Multi Channel Driver" };

        static string Run(string exe, string args, string log = null)
        {
            // installutil reads an argument that starts with / as an option, so the assembly is
            // named relative to its folder.
            var start = new ProcessStartInfo("mono", "\"" + exe + "\" " + args) { UseShellExecute = false, RedirectStandardOutput = true, RedirectStandardError = true, WorkingDirectory = Bin };
            // Asks Mono to map Windows-style paths and case differences onto the file system.
            start.EnvironmentVariables["MONO_IOMAP"] = "all";
            // Set only when a caller passes a log path; the first test reads this file back and
            // expects the msiexec arguments in it.
            if (log != null) start.EnvironmentVariables["MSIEXEC_LOG"] = log;
            using (Process p = Process.Start(start))
            {
                // Output and error are joined so assertions can match text from either stream.
                string output = p.StandardOutput.ReadToEnd() + p.StandardError.ReadToEnd();
                p.WaitForExit();
                return output;
            }
        }

        /// <summary>HKCU\SOFTWARE\Calvarix\ProductInformation\InstallDir in Mono's registry files.</summary>
        static void SetInstallDir(string dir)
        {
            string key = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.Personal), ".mono/registry/CurrentUser/software/calvarix/productinformation");
            Directory.CreateDirectory(key);
            // With null, an empty values element is written, so the key exists but holds no
            // InstallDir.
            File.WriteAllText(Path.Combine(key, "values.xml"), dir == null ? "<values>\n</values>\n"
                : "<values>\n<value name=\"InstallDir\" type=\"string\">" + dir + "</value>\n</values>\n");
        }

        /// <summary>
        /// Mono's installutil /u runs Install again instead of Uninstall, so the uninstall step is
        /// called as Windows' installutil calls it, from Mono's csharp shell (README).
        /// </summary>
        static void Uninstall()
        {
            Run("/usr/lib/mono/4.5/csharp.exe", "-r:./ProductUninstall.exe -r:System.Configuration.Install -e \"new ProductUninstall.Installer1().Uninstall(null);\"");
        }

        static string MakeFamilies()
        {
            // Each call gets a fresh random folder, so tests never share a tree.
            string dir = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName());
            foreach (string family in Families)
            {
                string installer = Path.Combine(dir, "ProductName", family, "Installer");
                Directory.CreateDirectory(installer);
                File.WriteAllText(Path.Combine(installer, "Config.ini"), "new " + family);
                // For "TDD-ANPNx", ProductName/TDD-ANPNx/Config.ini holds "old" and its
                // Installer/Config.ini holds "new TDD-ANPNx".
                File.WriteAllText(Path.Combine(dir, "ProductName", family, "Config.ini"), "old");
            }
            return dir;
        }

        [Fact]
        public void MainStartsMsiexecToRemoveTheProduct()
        {
            string stub = Path.GetFullPath(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "../../../../stubs/msiexec/msiexec.exe"));
            // Overwrites any earlier copy at the root path so the uninstaller's msiexec launch
            // reaches the stub.
            File.Copy(stub, "/msiexec.exe", true);
            string log = Path.GetTempFileName();
            Assert.Contains("Uninstall Product...", Run(Path.Combine(Bin, "ProductUninstall.exe"), "", log));
            // Expects a removal by product code with a reduced interface.
            Assert.Equal("/x {C8A07846-B0CA-48ED-9D0D-9BAD27449DC3} /qr", File.ReadAllText(log).Trim());
        }

        [Fact]
        public void InstallCopiesEachInstallerFolderUpAndUninstallDeletesTheFamilies()
        {
            string dir = MakeFamilies();
            SetInstallDir(dir);
            string installutil = "/usr/lib/mono/4.5/installutil.exe";
            Run(installutil, "ProductUninstall.exe");
            foreach (string family in Families)
                Assert.Equal("new " + family, File.ReadAllText(Path.Combine(dir, "ProductName", family, "Config.ini")));

            Uninstall();
            // After uninstall, no family folder may remain under ProductName.
            Assert.Empty(Directory.GetDirectories(Path.Combine(dir, "ProductName")));
            Directory.Delete(dir, true);
        }

        [Fact]
        public void WithoutTheRegistryValueNothingIsTouched()
        {
            string dir = MakeFamilies();
            SetInstallDir(null);
            string installutil = "/usr/lib/mono/4.5/installutil.exe";
            Run(installutil, "ProductUninstall.exe");
            Uninstall();
            foreach (string family in Families)
                Assert.Equal("old", File.ReadAllText(Path.Combine(dir, "ProductName", family, "Config.ini")));
            Directory.Delete(dir, true);
        }
    }
}
