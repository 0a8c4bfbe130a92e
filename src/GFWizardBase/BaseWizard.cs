using System.Globalization;
using System.Windows.Forms;
using GFWizardBase.Properties;

namespace GFWizardBase
{
    public class BaseWizard
    {
        /// <summary>
        /// The wizard in use: the last one constructed.
        /// </summary>
        public static BaseWizard Instance { get; private set; }

        protected BaseWizard()
        {
            Instance = this;
        }

        /// <summary>
        /// Returns the Japanese text for key under a Japanese UI culture, else the English one.
        /// </summary>
        public static string GetString(string key)
        {
            if (CultureInfo.CurrentUICulture.TwoLetterISOLanguageName == "ja")
            {
                return Resources_ja_JP.ResourceManager.GetString(key, Resources_ja_JP.Culture);
            }
            return Resources_en_US.ResourceManager.GetString(key, Resources_en_US.Culture);
        }

        /// <summary>
        /// Ends the application: closes its forms and stops their message loops.
        /// </summary>
        public void QuitApp()
        {
            Application.Exit();
        }
    }
}
