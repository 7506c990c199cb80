/*
 * A step hint card that shows "Step n: " and its text, with width 1.3 times the given width (1.4
 * times for steps "2" and "4"; the default 380 gives 494 or 532). Next raises nextHintEvent. Close
 * hides gwStart on the hosting StartWindow.
 */
using CYVOTRA;
using System.Windows;
using System.Windows.Controls;

namespace CYVOTRA.Page
{
    /// <summary>
    /// HintTextUC.xaml 的交互逻辑
    /// </summary>
    public partial class HintTextUC : UserControl
    {
        public delegate void NextHintDelegate();

        public event NextHintDelegate nextHintEvent;

        public HintTextUC(string xh, string content, Visibility vis = System.Windows.Visibility.Visible, int width = 380, int height = 180)
        {
            InitializeComponent();

            this.tb_nr1.Width = width * 1.3;
            if (xh == "2" || xh == "4")
            {
                this.tb_nr1.Width = width * 1.4;
            }
            this.tb_xh1.Text = "Step" + xh + ": ";
            this.tb_nr1.Text = content;

            this.tb_xh1.FontSize = 14;
            this.tb_nr1.FontSize = 14;
        }

        private void btn_next_Click(object sender, RoutedEventArgs e)
        {
            // Assumes a handler is attached; with none, this call throws NullReferenceException.
            this.nextHintEvent();
        }

        private void btn_close_Click(object sender, RoutedEventArgs e)
        {
            // Assumes the control is hosted in a StartWindow. Otherwise the as-cast gives null and
            // the next line throws.
            StartWindow s = Window.GetWindow(this) as StartWindow;
            s.gwStart.Visibility = System.Windows.Visibility.Collapsed;
        }
    }
}
