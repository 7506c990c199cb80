/*
 * Shows a step-by-step guide over an owner window. A full-size Border mask covers the owner except
 * for a padded hole around the current step's element, and a hint control sits near that hole.
 * Each hint's next event makes the window show the following GuidVo, and the last step's hint gets
 * Collapsed visibility.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;
using System.Windows.Media;

namespace CYVOTRA.Page
{
    /// <summary>
    /// GuideWin.xaml 的交互逻辑
    /// </summary>
    public partial class GuideWin : Window
    {
        /// <summary>
        /// Each show first unions in the full window rectangle, which covers the previous hole,
        /// then excludes the new one, so only the current step stays uncovered.
        /// </summary>
        private PathGeometry borGeometry = new PathGeometry();
        private int index = 0;

        private List<GuidVo> list;

        public GuideWin(Window win, List<GuidVo> gl)
        {
            InitializeComponent();
            this.Height = win.ActualHeight;
            this.Width = win.ActualWidth;
            this.WindowState = win.WindowState;
            this.Left = win.Left;
            this.Top = win.Top;
            this.Owner = win;
            this.list = gl;
            // The first step shows at once. The step number is 1-based, while index is 0-based.
            // show() then advances index. A one-step list shows its only step as the last one.
            this.show(index + 1, this.list[index].Uc, this.list[index].Content, this.list.Count == 1 ? System.Windows.Visibility.Collapsed : System.Windows.Visibility.Visible);
        }

        private void show(int xh, FrameworkElement fe, String con, System.Windows.Visibility vis = System.Windows.Visibility.Visible)
        {
            // The element's top-left corner in its own window's coordinates. It lines up with this
            // overlay because the overlay copies the owner's position and size.
            Point p = fe.TransformToAncestor(Window.GetWindow(fe)).Transform(new Point());


            RectangleGeometry rgGeometry = new RectangleGeometry();
            rgGeometry.Rect = new Rect(0, 0, this.Width, this.Height);
            this.borGeometry = Geometry.Combine(borGeometry, rgGeometry, GeometryCombineMode.Union, null);
            this.bor.Clip = borGeometry;


            RectangleGeometry rgGeometry1 = new RectangleGeometry();
            // 获取元素坐标和宽高封装成Rect对象
            rgGeometry1.Rect = new Rect(p.X - 15, p.Y - 15, fe.ActualWidth + 30, fe.ActualHeight + 30);
            this.borGeometry = Geometry.Combine(borGeometry, rgGeometry1, GeometryCombineMode.Exclude, null);
            // 将Geometry赋值给遮罩Border的clip属性
            this.bor.Clip = borGeometry;


            HintUC hintUc = new HintUC(xh.ToString(), con, vis, 380, 180);
            // Puts the hint near the hole's lower right, 250 px left of and 150 px above the
            // element's bottom-right corner.
            Canvas.SetLeft(hintUc, p.X + fe.ActualWidth - 250);
            Canvas.SetTop(hintUc, p.Y + fe.ActualHeight - 150);
            hintUc.nextHintEvent -= Hit_nextHintEvent;
            hintUc.nextHintEvent += Hit_nextHintEvent;
            this.can.Children.Add(hintUc);

            // After this, index points to the next step, which is what Hit_nextHintEvent reads.
            index++;
        }

        private void Hit_nextHintEvent()
        {
            if (list[index - 1] != null)
            {
                // Removes the previous hint before the next one is added.
                this.can.Children.Clear();
            }
            // True when the step about to be shown is the last one, so its hint gets Collapsed.
            if (index == list.Count - 1)
            {
                this.show(index + 1, this.list[index].Uc, this.list[index].Content, System.Windows.Visibility.Collapsed);
            }
            else
            {
                this.show(index + 1, this.list[index].Uc, this.list[index].Content, System.Windows.Visibility.Visible);
            }
        }
    }
}
