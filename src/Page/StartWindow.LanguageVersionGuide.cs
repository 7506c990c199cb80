/*
 * Adds language switching, pump-speed input, a firmware/software version check and a first-run
 * guide to the start window. Each language menu handler merges that language's resource dictionary
 * into the window's resources, shows the menu header as the current language, and overwrites
 * LocalizationSettings.ini with the language code. VerInit reads that file back through
 * LoadLangFromStorage to restore the language label. ShowUserGuide starts a step-by-step overlay
 * only while UISettings.ini is absent. GuideWinStart, showStart and Hit_nextHintEvent share the
 * list and index fields to move through the overlay one step at a time.
 */
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.IO.Ports;
using ComboBox = System.Windows.Controls.ComboBox;
using ComboBoxItem = System.Windows.Controls.ComboBoxItem;
using MessageBox = System.Windows.MessageBox;
using Point = System.Windows.Point;
using TextBox = System.Windows.Controls.TextBox;
using Button = System.Windows.Controls.Button;
using Window = System.Windows.Window;
using System.IO;
using System.IO.Packaging;
using System.Media;
using System.Text;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.Windows.Media;
using System.Windows.Media.Media3D;
using Application = System.Windows.Application;
using System.Windows.Media.Effects;
using Forms = System.Windows.Forms;
using System.Text.RegularExpressions;
using Newtonsoft.Json.Linq;
using System.Windows.Controls.Primitives;
using System.Windows.Media.Animation;
using Clipboard = System.Windows.Clipboard;

namespace CYVOTRA.Page
{
    /// <summary>
    /// StartWindow.xaml 的互動邏輯
    /// </summary>
    public partial class StartWindow : Window
    {
        #region 語言選擇

        ///<summary>
        ///語言選項
        ///</summary>
        private void MenuItem_Click(object sender, RoutedEventArgs e)
        {
            //切換成英語
            SwitchLanguage("en");

            #region 修改text MenuItem_Page_LanguageIndex => en
            // The menu item's Header becomes the label text, so the label shows whatever the XAML
            // header says rather than a fixed string.
            MenuItem menuItem = (MenuItem)sender;
            string menuItemText = menuItem.Header.ToString();

            // 修改 TextBlock 的 Text 屬性
            TextBlock_MenuItem_Lang.Text = menuItemText;
            #endregion

            #region 儲存 lan 語言設定檔 設定為英語
            String lanfile = "LocalizationSettings.ini";
            // StreamWriter replaces any existing content, so the file ends up holding only the
            // bare code. VerInit's split still finds the code without a [Settings] section.
            using (StreamWriter outputFile = new StreamWriter(lanfile))
            {
                outputFile.Write("en");
            }
            #endregion
        }

        /// <summary>
        /// Same three steps as MenuItem_Click, but for zh-TW: swap resources, copy the header to
        /// the label, and persist the code.
        /// </summary>
        private void MenuItem_Click1(object sender, RoutedEventArgs e)
        {
            //切換成中文
            SwitchLanguage("zh-TW");

            #region 修改text MenuItem_Page_LanguageIndex => TW
            MenuItem menuItem = (MenuItem)sender;
            string menuItemText = menuItem.Header.ToString();

            // 修改 TextBlock 的 Text 屬性
            TextBlock_MenuItem_Lang.Text = menuItemText;
            #endregion

            #region 儲存 lan 語言設定檔 設定為中文
            String lanfile = "LocalizationSettings.ini";
            using (StreamWriter outputFile = new StreamWriter(lanfile))
            {
                outputFile.Write("zh-TW");
            }
            #endregion
        }

        /// <summary>
        /// Same three steps as MenuItem_Click, but for ko.
        /// </summary>
        private void MenuItem_Click2(object sender, RoutedEventArgs e)
        {
            //切換成韓文
            SwitchLanguage("ko");

            #region 修改text MenuItem_Page_LanguageIndex => ko
            MenuItem menuItem = (MenuItem)sender;
            string menuItemText = menuItem.Header.ToString();

            // 修改 TextBlock 的 Text 屬性
            TextBlock_MenuItem_Lang.Text = menuItemText;
            #endregion

            #region 儲存 lan 語言設定檔 設定為韓文
            String lanfile = "LocalizationSettings.ini";
            using (StreamWriter outputFile = new StreamWriter(lanfile))
            {
                outputFile.Write("ko");
            }
            #endregion
        }

        #endregion

        #region

        /// <summary>
        /// Runs in two modes chosen by PumpSpeed_KeyDown, and the flag is cleared at the end of
        /// every call. When the flag is set, the box's current text is reformatted and saved.
        /// Otherwise only the incoming characters are filtered.
        /// </summary>
        private void PreviewTextInput_TextBox_VaPumpSpeedInputNo(object sender, TextCompositionEventArgs e)
        {
            if (PumpSpeed_KeyDown)
            {
                #region 設定内容轉字串 若是空白 轉0
                try
                {
                    // Thousands separators are stripped before parsing. For example, "1,234"
                    // becomes "1234", is shown again as "1,234", and is kept in Tag as the last
                    // good raw value.
                    string strNo = ((TextBox)sender).Text.Replace(",", "");
                    ((TextBox)sender).Text = String.Format("{0:N0}",
                               Convert.ToInt32(strNo));
                    ((TextBox)sender).Tag = strNo;
                    // The parsed value goes to both the field and the user settings, and the
                    // settings are written to disk immediately.
                    user.c.PumpSpeedRPM = VaPumpSpeedInputNo = Convert.ToInt32(strNo);
                    user.FileWriteUser();
                }
                catch
                {
                    // Reached when parsing fails, such as on empty text (FormatException) or a
                    // value beyond Int32 (OverflowException). The box reverts to the last good
                    // value stored in Tag, or is cleared if that was empty.
                    string strNo = ((TextBox)sender).Tag.ToString();
                    if (strNo.Length == 0)
                    {
                        ((TextBox)sender).Text = "";
                    }
                    else
                    {
                        ((TextBox)sender).Text = String.Format("{0:N0}",
                               Convert.ToInt32(strNo));
                    }
                }
                #endregion

            }
            else
            {
                #region 判斷不是數字立刻不處理掉它
                // Setting Handled to true when the typed text contains any non-digit stops that
                // input from reaching the box.
                e.Handled = (new Regex(@"[^0-9]+")).IsMatch(e.Text);
                #endregion
            }
            PumpSpeed_KeyDown = false;
        }



        #region 語言按鈕選擇事件
        private void Button_Click(object sender, RoutedEventArgs e)
        {


        }
        #endregion

        #region Fan Speed
        /// <summary>
        /// 檔案卡檔案，重開未從檔案讀取參數
        /// </summary>
        public void VaPumpSpeedInputNo_Init()
        {
            // Restores the saved RPM into the field and box. Unlike the input handler, this shows
            // the number without thousands separators.
            VaPumpSpeedInputNo = user.c.PumpSpeedRPM;
            TextBoxVaPumpSpeedInputNo.Text = VaPumpSpeedInputNo.ToString();
        }

        /// <summary>
        /// Inputs 0 to 10 each map to a fixed byte. Any other input keeps the initial value, which
        /// is the same byte as 10.
        /// </summary>
        internal static byte DigitToSegmentCode(int no)
        {
            byte iw = 0x88;
            switch (no)
            {
                case (0):
                    iw = 0xf7;
                    break;
                case (1):
                    iw = 0x91;
                    break;
                case (2):
                    iw = 0xeb;
                    break;
                case (3):
                    iw = 0xbb;
                    break;
                case (4):
                    iw = 0x9d;
                    break;
                case (5):
                    iw = 0xbe;
                    break;
                case (6):
                    iw = 0xfe;
                    break;
                case (7):
                    iw = 0x97;
                    break;
                case (8):
                    iw = 0xff;
                    break;
                case (9):
                    iw = 0xbf;
                    break;
                case (10):
                    iw = 0x88;
                    break;

            }
            return iw;
        }




        /// <summary>
        /// Stores the chosen menu header text as the pump speed name and persists it right away, in
        /// addition to updating the label.
        /// </summary>
        private void MenuItem_Click_VaPumpSpeedMenu(object sender, RoutedEventArgs e)
        {
            MenuItem menuItem = (MenuItem)sender;
            string menuItemText = menuItem.Header.ToString();

            // 修改 TextBlock 的 Text 屬性
            TextBlock_MenuItem_Pump.Text = menuItemText;
            user.c.PumpSpeedName = menuItemText;
            user.FileWriteUser();
        }
        #endregion
        #endregion

        public void VerInit()
        {
            #region 查詢版本

            // The software version label comes from the server object. The firmware label's
            // current text is then copied back as the user firmware version before the server
            // query runs.
            TextBlock_SW_ver.Text = server.GetUsAPVer();
            server.User_FwVersion = TextBlock_FW_ver.Text;
            int status = server.GetSeApFwVer();
            // An empty firmware label overrides whatever GetSeApFwVer returned with status 4, so
            // no update buttons can appear.
            if (TextBlock_FW_ver.Text.Length == 0)
            {//없을경우
                status = 4;
            }

            // The non-short-circuit & evaluates both comparisons. For example, FwH=1 and FwL=2
            // gives status 4, and so does FwH=0 and FwL=0.
            if (FwH <= 1 & FwL <= 2)
            {
                status = 4;
            }

            // Default state before the comparison: the firmware text is shown, and every message
            // and update button is hidden except the software message.
            TextBlock_FW_ver.Visibility = Visibility.Visible;
            TextBlock_FW_msg.Visibility = Visibility.Hidden;
            Button_FW_up.Visibility = Visibility.Hidden;
            //hidden small up
            TextBlock_SW_msg.Visibility = Visibility.Visible;
            Button_SW_up.Visibility = Visibility.Hidden;

            if (status == 0)//연결되었음
            {
                bool sw = false;
                bool fw = false;
                // Plain string equality decides "up to date". Any difference, even in formatting,
                // counts as outdated and shows the update button.
                sw = server.Serv_AppVersion.Equals(server.User_AppVersion);
                fw = server.Serv_FwVersion.Equals(server.User_FwVersion);



                //호환성
                if (FwH <= 1 & FwL <= 2)
                { }
                else
                {
                    if (fw) { TextBlock_FW_msg.Visibility = Visibility.Visible; }
                    else
                    {
                        Button_FW_up.Visibility = Visibility.Visible;
                    }
                }
                if (sw) { TextBlock_SW_msg.Visibility = Visibility.Visible; }
                else
                {
                    Button_SW_up.Visibility = Visibility.Visible;
                }
            }
            else
            {
            }

            #region  讀取 lan 語言文字
            // The file is created with "en" if missing, so this always returns some text.
            string languageSetting = LoadLangFromStorage();

            // 定義要拆分的分隔符號序列
            string[] separator = { "[Settings]", "Language=", "\r\n" };

            // 使用 Split 方法拆分字串
            string[] codes = languageSetting.Split(separator, System.StringSplitOptions.RemoveEmptyEntries);

            // 輸出拆分結果
            foreach (string code in codes)
            {
                try
                {
                    if (!string.IsNullOrEmpty(code))
                    {

                        // 修改 TextBlock 的 Text 屬性

                        #region Lang改顯示文字
                        if (code == "en")
                        {
                            TextBlock_MenuItem_Lang.Text = "English";
                        }
                        else if (code == "zh-TW")
                        {
                            TextBlock_MenuItem_Lang.Text = "中文";
                        }
                        else if (code == "ko")
                        {
                            TextBlock_MenuItem_Lang.Text = "한국인";
                        }
                        #endregion

                    }
                }
                catch (Exception ex)
                {
                    Console.WriteLine("Error {0}", ex);
                }

            }
            #endregion
            #endregion
        }



        #region UPDATE button
        //Firmware
        private void Button_Click_FirmwareVersion(object sender, RoutedEventArgs e)
        {
        }

        private void FW(bool bl, string ver)
        {
        }

        private void Button_Click_SoftwareVersion(object sender, RoutedEventArgs e)
        {
        }

        private void SW(bool bl, string ver)
        {
        }

        #endregion

        #region DLL Functions
        private string LoadLangFromStorage()
        {
            // Relative path, so the file lives in the process's current working directory, the
            // same place the menu handlers write it.
            String lanfile = "LocalizationSettings.ini";
            if (!File.Exists(lanfile))
            {
                string line = "en";
                System.IO.File.WriteAllText(lanfile, line, Encoding.UTF8);
            }

            string text = System.IO.File.ReadAllText(lanfile);
            return text;
        }

        private void SwitchLanguage(string languageCode)
        {
            // Any code other than the three known ones falls back to the English dictionary.
            var dictionary = new ResourceDictionary();

            switch (languageCode)
            {
                case "en":
                    dictionary.Source = new Uri("..\\Lang\\DALLERIA-CAST-LITE.en.xaml", UriKind.Relative);
                    break;
                case "zh-TW":
                    dictionary.Source = new Uri("..\\Lang\\DALLERIA-CAST-LITE.zh-TW.xaml", UriKind.Relative);
                    break;
                case "ko":
                    dictionary.Source = new Uri("..\\Lang\\DALLERIA-CAST-LITE.ko.xaml", UriKind.Relative);
                    break;
                default:
                    dictionary.Source = new Uri("..\\Lang\\DALLERIA-CAST-LITE.en.xaml", UriKind.Relative);
                    break;
            }
            // Each call appends another dictionary rather than replacing one. WPF resolves a key
            // from the last merged dictionary first, so the most recent language wins.
            this.Resources.MergedDictionaries.Add(dictionary);
        }

        /// <summary>
        /// 顯示教學
        /// </summary>
        public void ShowUserGuide()
        {
            // The file's existence alone marks the guide as already shown. It is written before
            // the guide starts, so the guide appears at most once per working directory.
            String file = "UISettings.ini";
            if (!File.Exists(file))
            {
                //初次寫檔出現教學
                string wline = "1";
                System.IO.File.WriteAllText(file, wline, Encoding.UTF8);
                // FindResource throws if a key is missing, so every active language dictionary
                // must define StrHTC1 to StrHTC4.
                string StrHTC1 = (string)Application.Current.FindResource("StrHTC1");
                string StrHTC2 = (string)Application.Current.FindResource("StrHTC2");
                string StrHTC3 = (string)Application.Current.FindResource("StrHTC3");
                string StrHTC4 = (string)Application.Current.FindResource("StrHTC4");

                // Step order here sets the step numbers 1 to 4 that showStart uses to choose hint
                // placement.
                List<GuidVo> steps = new List<GuidVo>
                        {
                            new GuidVo{Uc=MenuItem_Fan,Content=StrHTC1},
                            new GuidVo{Uc=TextBoxVaFanSpeedInputNo,Content=StrHTC2},
                            new GuidVo{Uc=MenuItem_Pump,Content=StrHTC3},
                            new GuidVo{Uc=TextBoxVaPumpSpeedInputNo,Content=StrHTC4}

                        };
                GuideWinStart(steps);//설명 보여주기
            }
            else
            {
                // On later runs the guide overlay is simply hidden.
                gwStart.Visibility = Visibility.Hidden;
            }
        }
        #endregion

        #region 最外層導引區塊
        /// <summary>
        /// 訓練教學
        /// </summary>
        public void GuideWinStart(List<GuidVo> gl)
        {
            // Pins the window to its rendered size so the clip rectangle in showStart uses
            // concrete numbers rather than an auto size.
            this.Height = this.ActualHeight;
            this.Width = this.ActualWidth;

            list = gl;
            // Starts from the current index, which is 0 on first use, so the first step is
            // labelled 1.
            showStart(index + 1, list[index].Uc, list[index].Content);
        }
        /// <summary>
        /// Accumulates across steps. Each step first unions in the full window rectangle, which
        /// fills the previous hole, then cuts a new hole.
        /// </summary>
        Geometry borGeometry = new RectangleGeometry();
        List<GuidVo> list = new List<GuidVo>();
        int index = 0;
        private void showStart(

            #region
            int xh, FrameworkElement fe, string con, Visibility vis = Visibility.Visible)
        {
            // Position of the target's top-left corner relative to its window, used for both the
            // hole and the hint placement.
            Point pp = fe.TransformToAncestor(Window.GetWindow(fe)).Transform(new Point(0, 0));
            RectangleGeometry rg = new RectangleGeometry();
            rg.Rect = new Rect(0, 0, this.Width, this.Height);
            borGeometry = Geometry.Combine(borGeometry, rg,
                              GeometryCombineMode.Union, null);

            RectangleGeometry rge = new RectangleGeometry();
            // For example, a target at (100,200) sized 80x30 gives a hole at (80,135) sized 95x45.
            // The fixed offsets position the opening relative to the element's window coordinates.
            rge.Rect = new Rect(pp.X - 20, pp.Y - 65, fe.ActualWidth + 15, fe.ActualHeight + 15);
            borGeometry = Geometry.Combine(borGeometry, rge,
                             GeometryCombineMode.Exclude, null);


            gwStart.Clip = borGeometry;

            HintUC hint = new HintUC(xh + "", con, vis, 380, 180);
            HintTextUC hintText = new HintTextUC(xh + "", con, vis, 380, 180);
            // Steps 2 and 4 use their own offsets. Every other step number uses the else branch.
            if (xh == 2)
            {
                Canvas.SetLeft(hint, pp.X + fe.ActualWidth - 90);
                Canvas.SetTop(hint, pp.Y + fe.ActualHeight - 125);

                Canvas.SetLeft(hintText, pp.X + fe.ActualWidth - 300);
                Canvas.SetTop(hintText, pp.Y + fe.ActualHeight - 170);
            }
            else if (xh == 4)
            {
                Canvas.SetLeft(hint, pp.X + fe.ActualWidth - 90);
                Canvas.SetTop(hint, pp.Y + fe.ActualHeight - 125);

                Canvas.SetLeft(hintText, pp.X + fe.ActualWidth - 180);
                Canvas.SetTop(hintText, pp.Y + fe.ActualHeight - 170);
            }
            else
            {
                Canvas.SetLeft(hint, pp.X + fe.ActualWidth - 250);
                Canvas.SetTop(hint, pp.Y + fe.ActualHeight - 135);

                Canvas.SetLeft(hintText, pp.X + fe.ActualWidth - 250);
                Canvas.SetTop(hintText, pp.Y + fe.ActualHeight - 200);
            }


            // Removing before adding keeps one subscription per control even if the handler is
            // attached again.
            hint.nextHintEvent -= Hit_nextHintEvent;
            hint.nextHintEvent += Hit_nextHintEvent;

            hintText.nextHintEvent -= Hit_nextHintEvent;
            hintText.nextHintEvent += Hit_nextHintEvent;

            canStart.Children.Add(hintText);
            canStart.Children.Add(hint);
            // Advancing after the controls are added leaves index pointing at the next step, which
            // Hit_nextHintEvent reads.
            index++;
        }
        #endregion

        private void Hit_nextHintEvent()
        {
            if (list[index - 1] != null)
            {
                // Removes the current step's hint controls before the next step adds its own.
                canStart.Children.Clear();
            }
            // With four steps, after step 3 the index is 3, which equals Count - 1. Step 4 is then
            // shown with Collapsed passed as its visibility, while earlier steps get Visible.
            if (index == list.Count - 1)
                showStart(index + 1, list[index].Uc, list[index].Content, Visibility.Collapsed);
            else
                showStart(index + 1, list[index].Uc, list[index].Content, Visibility.Visible);
        }
        #endregion 
    }
}
