/*
 * Sizes a hint panel from the caller's dimensions; Next raises an event so the owner can show the
 * next hint, and Close hides a grid on the hosting StartWindow.
 */
using System.Windows;
using System.Windows.Controls;

namespace CYVOTRA.Page
{
    /// <summary>
    /// HintUC.xaml 的交互逻辑
    /// </summary>
    public partial class HintUC : System.Windows.Controls.UserControl
    {
        public HintUC(string xh, string content, System.Windows.Visibility vis = System.Windows.Visibility.Visible, int width = 380, int height = 180)
        {
            InitializeComponent();

            this.Width = width;
            this.Height = height;
            // Codes "2" and "4" get narrower controls: at the default 380x180, buttons are 63 wide
            // (integer division) and tb_rg 54x36, versus 76 and 152x40 otherwise.
            if (xh == "2" || xh == "4")
            {
                btn_next.Width = width / 6;
                btn_close.Width = width / 6;
                tb_rg.Width = width / 7;
                tb_rg.Height = height / 5;
            }
            else
            {
                btn_next.Width = width / 5;
                btn_close.Width = width / 5;
                tb_rg.Width = width / 2.5;
                tb_rg.Height = height / 4.5;
            }

            // Callers pass Collapsed to hide Next.
            btn_next.Visibility = vis;
        }
        public delegate void NextHintDelegate();
        public event NextHintDelegate nextHintEvent;
        private void btn_next_Click(object sender, RoutedEventArgs e)
        {
            // Subscribers decide which hint follows.
            nextHintEvent.Invoke();
        }
        private void btn_close_Click(object sender, RoutedEventArgs e)
        {
            // Closing hides the window's gwStart grid instead of removing this control.
            StartWindow gwin = System.Windows.Window.GetWindow(this) as StartWindow;
            gwin.gwStart.Visibility = Visibility.Collapsed;
        }
    }
}
