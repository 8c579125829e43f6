/*
 * A WinForms user control whose static helpers choose interface text according to a shared
 * language flag. Translate looks a key up in this assembly's resources under the zh-CN culture,
 * and ReturnString picks one of two strings the caller supplies. Flag 1 gives Chinese; 0 or any
 * other value gives the English text or the key itself.
 */
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Text;
using System.Windows.Forms;
using System.Reflection;
using System.Resources;
using System.Globalization;

namespace CommonTimerFun.ClassLib
{
    public class TransCtr : UserControl
    {
        /// <summary>
        /// Static and shared by all callers, so changing it affects every later lookup.
        /// </summary>
        public static int Languageflag = 0; 
        private IContainer components = null;

        public TransCtr()
        {
            InitializeComponent();
         
        }
        
        public static string Translate(string key)
        {
            string value = ""; 
            ResourceManager rm = new ResourceManager("DALRIVIK.ClassLib.TransCtr", Assembly.GetExecutingAssembly());  
         
                if (Languageflag == 0)
                {
                    return key; 
                }
                else if (Languageflag == 1)
                {
                    value = (string)rm.GetString(key, new CultureInfo("zh-CN"));
                    // A key with no zh-CN entry comes back unchanged, e.g. "Start" returns
                    // "Start".
                    if (value == null) value = key;
                    return value;
                }
                return key; 
        }

        public  static  string ReturnString(string EnglishString, string ChineseString)
        { 
            string ReturnValue = ""; 
            if (Languageflag == 0)
            {
                ReturnValue = EnglishString;  
            }
            else if (Languageflag == 1)
            {
                ReturnValue = ChineseString;  
            }
            else 
            {
                // Unknown flag values such as 2 fall back to English.
                ReturnValue = EnglishString;   
            } 
            return ReturnValue; 
        }

        protected override void Dispose(bool disposing)
        {
            // Owned components are released only on an explicit Dispose call, not during
            // finalization.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            ComponentResourceManager resources = new ComponentResourceManager(typeof(TransCtr));
            this.SuspendLayout();
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = AutoScaleMode.Font;
            this.Name = "TransCtr";
            this.ResumeLayout(false);
        }
    }
}
