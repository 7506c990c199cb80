using CYVOTRA.Page;
using System;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Security.Cryptography;
using System.Text;
using System.Threading;
using System.Windows;
using System.Windows.Interop;

namespace CYVOTRA
{
    /// <summary>
    /// Interaction logic for App.xaml
    /// </summary>
    public partial class App : Application
    {
        protected override void OnStartup(StartupEventArgs e)
        {
            // Resources are merged before StartWindow is constructed, so its lookups find the
            // translated strings.
            LoadLanguage();
            base.OnStartup(e);
            StartWindow startWindow = new StartWindow();
            startWindow.Show();

            // The whole argument must match exactly and case-sensitively, so "-S" or "/s" select
            // the first mode.
            if (e.Args.Contains("-s"))
            {
                // 以隱藏方式啟動
                startWindow.StartShown();
            }
            else
            {
                startWindow.StartInTray();
            }
        }
        // load the language. if no lang file, then load default language
        private void LoadLanguage()
        {
            string culture = LoadCultureFromStorage();
            // 獲取當前文化
            CultureInfo currentCulture = Thread.CurrentThread.CurrentCulture;
            // 獲取當前語言的ISO代碼（例如，"zh"代表中文）
            string languageCode = currentCulture.TwoLetterISOLanguageName;
            // 讀取基本設置並加載語言文件
            ResourceDictionary langDict = new ResourceDictionary();

            // Removing the section header, key name and line breaks reduces both a bare "en" and
            // "[Settings]\r\nLanguage=ko" to one code, e.g. "ko" giving
            // ..\Lang\DALLERIA-CAST-LITE.ko.xaml. Each piece reassigns Source, so the last one
            // wins. An empty file yields no pieces, and an empty dictionary is merged.
            string[] dataArray = culture.Split(new[] { "[Settings]", "Language=", "\r\n" }, StringSplitOptions.RemoveEmptyEntries);

            foreach (string data in dataArray)
            {
                try
                {
                    if (!string.IsNullOrEmpty(culture))
                    {
                        // 加載語言文件
                        Uri langUri = new Uri("..\\Lang\\DALLERIA-CAST-LITE." + data + ".xaml", UriKind.Relative);
                        // Assigning Source loads the file at once. A missing or malformed file
                        // throws here, is caught below, and the next piece is still tried.
                        langDict.Source = langUri;
                    }
                    else if (languageCode == "zh")
                    {
                        langDict.Source = new Uri("..\\Lang\\DALLERIA-CAST-LITE.zh-TW.xaml", UriKind.Relative);
                    }
                    else if (languageCode == "en")
                    {
                        langDict.Source = new Uri("..\\Lang\\DALLERIA-CAST-LITE.en.xaml", UriKind.Relative);
                    }
                    else if (languageCode == "ko")
                    {
                        langDict.Source = new Uri("..\\Lang\\DALLERIA-CAST-LITE.ko.xaml", UriKind.Relative);
                    }
                }
                catch (Exception ex)
                {
                    Console.WriteLine("Error {0}", ex);
                }
            }

            // 將語言字典添加到應用程序資源字典中
            this.Resources.MergedDictionaries.Add(langDict);
        }
        // load last settings from file
        private string LoadCultureFromStorage()
        {
            // The path is relative to the process working directory, not necessarily the
            // executable's folder.
            string filePath = "LocalizationSettings.ini";
            // 檢查文件是否存在
            if (!File.Exists(filePath))
            {
                string defaultLanguage = "en"; // 設定默認語言為英文
                // Encoding.UTF8 writes a byte order mark; File.ReadAllText drops it, so "en" reads
                // back unchanged.
                File.WriteAllText(filePath, defaultLanguage, Encoding.UTF8);
            }
            // 讀取檔案的內容
            return File.ReadAllText(filePath);
        }
        protected override void OnExit(ExitEventArgs e)
        {
            // 保存本地化設置到存儲
            SaveLocalizationSettings();

            base.OnExit(e);
        }

        // save last settings to file
        private void SaveLocalizationSettings()
        {
            // 檢查文件是否存在
            string filePath = "LocalizationSettings.ini";
            if (!File.Exists(filePath))
            {
                string defaultLanguage = "en"; // 設定默認語言為英文
                File.WriteAllText(filePath, defaultLanguage, Encoding.UTF8);
            }
            // 讀取檔案的內容
            string culture = File.ReadAllText(filePath);
            SaveCultureToStorage(culture);
        }
        private void SaveCultureToStorage(string culture)
        {
            //將語言保存到配置文件
            string filePath = "LocalizationSettings.ini";

            // This overwrites the whole file as UTF-8 without a byte order mark.
            using (StreamWriter writer = new StreamWriter(filePath))
            {
                writer.Write(culture);
            }
        }
    }
}
