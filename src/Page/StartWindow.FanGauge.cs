/*
 * Turns a fan speed reading into three outputs: a formatted number in a text box, the pattern of a
 * 21-element segment gauge, and a 9-byte frame for the device. ShowFanSpeed scales the reading
 * against user.c.FanSpeedRPM into a percentage, keeping a rounded, capped int for the device and
 * an unrounded float for drawing. All control updates run in one synchronous Dispatcher.Invoke
 * that picks one of two drawing styles from user.c.Display. The frame from SpeedGaugeBytes goes to
 * classUSBPort.USB_61H only after that delegate returns. Each call rewrites every gauge element,
 * so the picture depends only on the latest reading and Display value.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Threading;
using Newtonsoft.Json.Linq;
using Newtonsoft.Json;
using System.Windows.Media.Media3D;
using System.Timers;
using System.Windows.Media.Animation;
using System.Windows.Controls.Primitives;

namespace CYVOTRA.Page
{
    /// <summary>
    /// StartWindow.xaml 的交互逻辑
    /// </summary>
    public partial class StartWindow : Window
    {

        /// <summary>
        /// Shows one speed reading v, redraws the 21-element gauge and sends the percentage to the
        /// device. v is divided by user.c.FanSpeedRPM, so both must be in the same unit. All
        /// control access goes through Dispatcher.Invoke, so this can be called from a non-UI
        /// thread, and the USB send then runs on that calling thread.
        /// </summary>
        private void ShowFanSpeed(float v)
        {
            //转速计算
            int FanSpeedValue = Convert.ToInt32(v / user.c.FanSpeedRPM * 100);
            // This is the unrounded twin of FanSpeedValue. The bands below test this float, while
            // the device gets the rounded int. For example, 1234 of 2000 gives 61.7 here (band
            // [60, 65)) and 62 in FanSpeedValue. Likewise, 1892 of 2000 gives 94.6, which draws
            // band [90, 95) but sends 95. If FanSpeedRPM is zero the quotient is infinity, or NaN
            // when v is also zero, and the Convert.ToInt32 call above throws OverflowException
            // before this line runs.
            float sumFanSpeed = v / user.c.FanSpeedRPM * 100;
           
            // Only the upper end is capped, and it caps the value sent to the device, not the one
            // used for drawing. For example, 2100 of 2000 gives 105, which goes out as 100.
            if (FanSpeedValue >= 100) FanSpeedValue = 100;
            // Invoke is synchronous. The caller waits until the UI thread has finished this
            // delegate, so the device frame below is sent only after the text and gauge show the
            // same reading. An exception inside the delegate is rethrown here and the frame is not
            // sent. When called on the UI thread itself, Invoke runs the delegate inline.
            Dispatcher.Invoke(DispatcherPriority.Normal, new Action(() =>
            {
                // Shows the raw reading, not the percentage. Convert.ToInt32 rounds half to even,
                // so under an en-US culture 1530.5 shows as 1,530 and 1531.5 as 1,532. N0 adds the
                // current culture's group separator and no decimals.
                TextBoxVaFanSpeedInputNowNo.Text = String.Format("{0:N0}", Convert.ToInt32(v));
                // Display is read again on every reading, so changing it takes effect on the next
                // call without any other refresh.
                VaRpmSwitchImg_InitC = user.c.Display;
                // Display 0 draws the gauge as a full row with one gap that marks the band. Any
                // other value draws a bar whose visible part starts at MyGeometry20.
                if (VaRpmSwitchImg_InitC == 0)
                {

                    // Branches are tested top-down, and each band is [low, high) in steps of 5,
                    // matched on the unrounded sumFanSpeed. In this mode the hidden segment is
                    // floor(sumFanSpeed / 5) + 1, capped at 20. For example, 76.5 hides
                    // MyGeometry16 and 3 hides MyGeometry1. Anything at or over 100 shares the
                    // pattern of the [95, 100) band.
                    if (sumFanSpeed >= 100)
                    {
                        // This branch is taken for any percentage of 100 or more, such as a
                        // reading of 2000 or 2600 against a limit of 2000. NaN and infinity never
                        // reach it, because the Convert.ToInt32 call before the Invoke throws on
                        // them. That call also throws on any quotient too large for an int, so
                        // every value tested here is finite.
                        sumFanSpeed = 100;
                        // Every branch in both modes assigns all 21 elements. Visibility persists
                        // between calls, so a branch that skipped one would leave it as the
                        // previous reading set it. MyGeometry is hidden in every branch.
                        MyGeometry.Visibility = Visibility.Hidden;
                        // Hidden, unlike Collapsed, keeps the element's layout slot, so the gap
                        // appears in place and the other segments do not shift.
                        MyGeometry20.Visibility = Visibility.Hidden;
                        // From here the branch sets MyGeometry19 down to MyGeometry1 in order. The
                        // order has no visible effect. All the assignments finish inside one
                        // dispatcher operation on the UI thread, so no render pass can run between
                        // them and only the final states are drawn.
                        MyGeometry19.Visibility = Visibility.Visible;
                        MyGeometry18.Visibility = Visibility.Visible;
                        MyGeometry17.Visibility = Visibility.Visible;
                        MyGeometry16.Visibility = Visibility.Visible;
                        MyGeometry15.Visibility = Visibility.Visible;
                        MyGeometry14.Visibility = Visibility.Visible;
                        MyGeometry13.Visibility = Visibility.Visible;
                        MyGeometry12.Visibility = Visibility.Visible;
                        MyGeometry11.Visibility = Visibility.Visible;
                        // MyGeometry10 and MyGeometry11 are the middle pair of the twenty numbered
                        // segments. In mode 0, MyGeometry10 is hidden only for [45, 50) and
                        // MyGeometry11 only for [50, 55). Together that is readings of 900 up to
                        // just under 1100 of 2000.
                        MyGeometry10.Visibility = Visibility.Visible;
                        MyGeometry9.Visibility = Visibility.Visible;
                        MyGeometry8.Visibility = Visibility.Visible;
                        MyGeometry7.Visibility = Visibility.Visible;
                        MyGeometry6.Visibility = Visibility.Visible;
                        MyGeometry5.Visibility = Visibility.Visible;
                        MyGeometry4.Visibility = Visibility.Visible;
                        MyGeometry3.Visibility = Visibility.Visible;
                        MyGeometry2.Visibility = Visibility.Visible;
                        // MyGeometry1 stays visible, so even at or over the limit mode 0 still
                        // draws nineteen of the twenty numbered segments. At full speed the only
                        // change is where the gap sits.
                        MyGeometry1.Visibility = Visibility.Visible;
                    }
                    else if (sumFanSpeed >= 95 & sumFanSpeed < 100)//100
                    {
                        // Band [95, 100). With a limit of 2000, readings from 1900 up to just
                        // under 2000 land here. The pattern matches the branch above, with only
                        // MyGeometry20 as the gap.
                        MyGeometry.Visibility = Visibility.Hidden;
                        // For readings in this band the device gets 95 to 100 after rounding. For
                        // example, 97.3 sends 97 and 99.6 sends 100, while the picture is the same
                        // for all of them.
                        MyGeometry20.Visibility = Visibility.Hidden;
                        MyGeometry19.Visibility = Visibility.Visible;
                        MyGeometry18.Visibility = Visibility.Visible;
                        MyGeometry17.Visibility = Visibility.Visible;
                        MyGeometry16.Visibility = Visibility.Visible;
                        MyGeometry15.Visibility = Visibility.Visible;
                        MyGeometry14.Visibility = Visibility.Visible;
                        MyGeometry13.Visibility = Visibility.Visible;
                        MyGeometry12.Visibility = Visibility.Visible;
                        MyGeometry11.Visibility = Visibility.Visible;
                        MyGeometry10.Visibility = Visibility.Visible;
                        MyGeometry9.Visibility = Visibility.Visible;
                        MyGeometry8.Visibility = Visibility.Visible;
                        MyGeometry7.Visibility = Visibility.Visible;
                        MyGeometry6.Visibility = Visibility.Visible;
                        MyGeometry5.Visibility = Visibility.Visible;
                        MyGeometry4.Visibility = Visibility.Visible;
                        MyGeometry3.Visibility = Visibility.Visible;
                        MyGeometry2.Visibility = Visibility.Visible;
                        // This branch and the one above draw the same pattern, so mode 0 cannot
                        // tell a reading just under the limit from one above it. Only the text
                        // box, which shows the raw reading, differs.
                        MyGeometry1.Visibility = Visibility.Visible;
                    }

                    else if (sumFanSpeed >= 90 & sumFanSpeed < 95)//95
                        {
                        // Band [90, 95). The gap moves to MyGeometry19 and MyGeometry20 is shown
                        // again. A reading of 1892 of 2000 lands here at 94.6, even though the
                        // device is sent 95.
                        MyGeometry.Visibility = Visibility.Hidden;
                        // Between this band and the one above, the gap moves by one position. A
                        // reading that drops from 95 to 94.9 must hide MyGeometry19 and show
                        // MyGeometry20 again, so both are set here even though each call changes
                        // only what differs from the last picture.
                        MyGeometry19.Visibility = Visibility.Hidden;
                        // MyGeometry20 is made visible again here. If the previous reading was 95
                        // or higher, this is the line that closes the gap it left at the top.
                        MyGeometry20.Visibility = Visibility.Visible;
                        MyGeometry18.Visibility = Visibility.Visible;
                        MyGeometry17.Visibility = Visibility.Visible;
                        MyGeometry16.Visibility = Visibility.Visible;
                        MyGeometry15.Visibility = Visibility.Visible;
                        MyGeometry14.Visibility = Visibility.Visible;
                        MyGeometry13.Visibility = Visibility.Visible;
                        MyGeometry12.Visibility = Visibility.Visible;
                        MyGeometry11.Visibility = Visibility.Visible;
                        MyGeometry10.Visibility = Visibility.Visible;
                        MyGeometry9.Visibility = Visibility.Visible;
                        MyGeometry8.Visibility = Visibility.Visible;
                        MyGeometry7.Visibility = Visibility.Visible;
                        MyGeometry6.Visibility = Visibility.Visible;
                        MyGeometry5.Visibility = Visibility.Visible;
                        MyGeometry4.Visibility = Visibility.Visible;
                        MyGeometry3.Visibility = Visibility.Visible;
                        MyGeometry2.Visibility = Visibility.Visible;
                        // With a limit of 2000, readings from 1800 up to just under 1900 draw this
                        // gap, and the frame carries a rounded value of 90 to 95.
                        MyGeometry1.Visibility = Visibility.Visible;
                    }
                    else if (sumFanSpeed >= 85 & sumFanSpeed < 90)//90
                        {
                        // Band [85, 90). The gap is at MyGeometry18, which covers 1700 up to just
                        // under 1800 of 2000.
                        MyGeometry.Visibility = Visibility.Hidden;
                        // 1750 of 2000 gives exactly 87.5, which lands here. Convert.ToInt32
                        // rounds that half to even, so the device is sent 88.
                        MyGeometry18.Visibility = Visibility.Hidden;
                        MyGeometry20.Visibility = Visibility.Visible;
                        MyGeometry19.Visibility = Visibility.Visible;
                        MyGeometry17.Visibility = Visibility.Visible;
                        MyGeometry16.Visibility = Visibility.Visible;
                        MyGeometry15.Visibility = Visibility.Visible;
                        MyGeometry14.Visibility = Visibility.Visible;
                        MyGeometry13.Visibility = Visibility.Visible;
                        MyGeometry12.Visibility = Visibility.Visible;
                        MyGeometry11.Visibility = Visibility.Visible;
                        MyGeometry10.Visibility = Visibility.Visible;
                        MyGeometry9.Visibility = Visibility.Visible;
                        MyGeometry8.Visibility = Visibility.Visible;
                        MyGeometry7.Visibility = Visibility.Visible;
                        MyGeometry6.Visibility = Visibility.Visible;
                        MyGeometry5.Visibility = Visibility.Visible;
                        MyGeometry4.Visibility = Visibility.Visible;
                        MyGeometry3.Visibility = Visibility.Visible;
                        MyGeometry2.Visibility = Visibility.Visible;
                        // Every branch of mode 0 sets nineteen numbered elements Visible and
                        // exactly one Hidden. The branches differ only in which element gets
                        // Hidden.
                        MyGeometry1.Visibility = Visibility.Visible;
                    }
                    else if (sumFanSpeed >= 80 & sumFanSpeed < 85)//85
                        {
                        // Band [80, 85). The gap is at MyGeometry17.
                        MyGeometry.Visibility = Visibility.Hidden;
                        // With a limit of 2000, readings from 1600 up to just under 1700 land
                        // here, with MyGeometry17 as the gap.
                        MyGeometry17.Visibility = Visibility.Hidden;
                        MyGeometry20.Visibility = Visibility.Visible;
                        MyGeometry19.Visibility = Visibility.Visible;
                        MyGeometry18.Visibility = Visibility.Visible;
                        MyGeometry16.Visibility = Visibility.Visible;
                        MyGeometry15.Visibility = Visibility.Visible;
                        MyGeometry14.Visibility = Visibility.Visible;
                        MyGeometry13.Visibility = Visibility.Visible;
                        MyGeometry12.Visibility = Visibility.Visible;
                        MyGeometry11.Visibility = Visibility.Visible;
                        MyGeometry10.Visibility = Visibility.Visible;
                        MyGeometry9.Visibility = Visibility.Visible;
                        MyGeometry8.Visibility = Visibility.Visible;
                        MyGeometry7.Visibility = Visibility.Visible;
                        MyGeometry6.Visibility = Visibility.Visible;
                        MyGeometry5.Visibility = Visibility.Visible;
                        MyGeometry4.Visibility = Visibility.Visible;
                        MyGeometry3.Visibility = Visibility.Visible;
                        MyGeometry2.Visibility = Visibility.Visible;
                        // Readings in this band are sent as 80 to 85 after rounding. For example,
                        // 84.4 sends 84 and 84.6 sends 85, while the gap stays at MyGeometry17 for
                        // all of them.
                        MyGeometry1.Visibility = Visibility.Visible;
                    }
                    else if (sumFanSpeed >= 75 & sumFanSpeed < 80)//80
                        {
                        // Band [75, 80). The gap is at MyGeometry16. 1500 of 2000 gives exactly 75
                        // and lands here, not in the band below, because lower bounds are
                        // inclusive.
                        MyGeometry.Visibility = Visibility.Hidden;
                        // With a limit of 1000, a reading of 780 gives 78. It lands here with
                        // MyGeometry16 hidden and is sent as 78.
                        MyGeometry16.Visibility = Visibility.Hidden;
                        MyGeometry20.Visibility = Visibility.Visible;
                        MyGeometry19.Visibility = Visibility.Visible;
                        MyGeometry18.Visibility = Visibility.Visible;
                        MyGeometry17.Visibility = Visibility.Visible;
                        MyGeometry15.Visibility = Visibility.Visible;
                        MyGeometry14.Visibility = Visibility.Visible;
                        MyGeometry13.Visibility = Visibility.Visible;
                        MyGeometry12.Visibility = Visibility.Visible;
                        MyGeometry11.Visibility = Visibility.Visible;
                        MyGeometry10.Visibility = Visibility.Visible;
                        MyGeometry9.Visibility = Visibility.Visible;
                        MyGeometry8.Visibility = Visibility.Visible;
                        MyGeometry7.Visibility = Visibility.Visible;
                        MyGeometry6.Visibility = Visibility.Visible;
                        MyGeometry5.Visibility = Visibility.Visible;
                        MyGeometry4.Visibility = Visibility.Visible;
                        MyGeometry3.Visibility = Visibility.Visible;
                        MyGeometry2.Visibility = Visibility.Visible;
                        // A value of 79.9 still draws this pattern but is sent as 80, the lower
                        // edge of [80, 85).
                        MyGeometry1.Visibility = Visibility.Visible;
                    }
                    else if (sumFanSpeed >= 70 & sumFanSpeed < 75)//75
                        {
                        // Band [70, 75). The gap is at MyGeometry15.
                        MyGeometry.Visibility = Visibility.Hidden;
                        // With a limit of 3000, a reading of 2150 gives about 71.7. It draws this
                        // gap at MyGeometry15 and is sent as 72.
                        MyGeometry15.Visibility = Visibility.Hidden;
                        MyGeometry20.Visibility = Visibility.Visible;
                        MyGeometry19.Visibility = Visibility.Visible;
                        MyGeometry18.Visibility = Visibility.Visible;
                        MyGeometry17.Visibility = Visibility.Visible;
                        MyGeometry16.Visibility = Visibility.Visible;
                        MyGeometry14.Visibility = Visibility.Visible;
                        MyGeometry13.Visibility = Visibility.Visible;
                        MyGeometry12.Visibility = Visibility.Visible;
                        MyGeometry11.Visibility = Visibility.Visible;
                        MyGeometry10.Visibility = Visibility.Visible;
                        MyGeometry9.Visibility = Visibility.Visible;
                        MyGeometry8.Visibility = Visibility.Visible;
                        MyGeometry7.Visibility = Visibility.Visible;
                        MyGeometry6.Visibility = Visibility.Visible;
                        MyGeometry5.Visibility = Visibility.Visible;
                        MyGeometry4.Visibility = Visibility.Visible;
                        MyGeometry3.Visibility = Visibility.Visible;
                        MyGeometry2.Visibility = Visibility.Visible;
                        // For [70, 75) the device gets 70 to 75. A value of 74.6 sends 75, the
                        // lower edge of the next band, while the gap stays at MyGeometry15.
                        MyGeometry1.Visibility = Visibility.Visible;
                    }
                    else if (sumFanSpeed >= 65 & sumFanSpeed < 70)//70
                        {
                        // Band [65, 70). The gap is at MyGeometry14.
                        MyGeometry.Visibility = Visibility.Hidden;
                        // With a limit of 2000, 1300 up to just under 1400 draws the gap at
                        // MyGeometry14. A value of 69.99 is still drawn here, while its rounded
                        // device value, 70, is the lower edge of [70, 75).
                        MyGeometry14.Visibility = Visibility.Hidden;
                        MyGeometry20.Visibility = Visibility.Visible;
                        MyGeometry19.Visibility = Visibility.Visible;
                        MyGeometry18.Visibility = Visibility.Visible;
                        MyGeometry17.Visibility = Visibility.Visible;
                        MyGeometry16.Visibility = Visibility.Visible;
                        MyGeometry15.Visibility = Visibility.Visible;
                        MyGeometry13.Visibility = Visibility.Visible;
                        MyGeometry12.Visibility = Visibility.Visible;
                        MyGeometry11.Visibility = Visibility.Visible;
                        MyGeometry10.Visibility = Visibility.Visible;
                        MyGeometry9.Visibility = Visibility.Visible;
                        MyGeometry8.Visibility = Visibility.Visible;
                        MyGeometry7.Visibility = Visibility.Visible;
                        MyGeometry6.Visibility = Visibility.Visible;
                        MyGeometry5.Visibility = Visibility.Visible;
                        MyGeometry4.Visibility = Visibility.Visible;
                        MyGeometry3.Visibility = Visibility.Visible;
                        MyGeometry2.Visibility = Visibility.Visible;
                        MyGeometry1.Visibility = Visibility.Visible;
                    }
                    else if (sumFanSpeed >= 60 & sumFanSpeed < 65)//65
                        {
                        // Band [60, 65). The gap is at MyGeometry13. 1234 of 2000 (61.7) lands
                        // here.
                        MyGeometry.Visibility = Visibility.Hidden;
                        // 1250 of 2000 gives exactly 62.5, which Convert.ToInt32 rounds half to
                        // even to 62. So 1234 and 1250, two readings that share this gap, are both
                        // sent as 62.
                        MyGeometry13.Visibility = Visibility.Hidden;
                        MyGeometry20.Visibility = Visibility.Visible;
                        MyGeometry19.Visibility = Visibility.Visible;
                        MyGeometry18.Visibility = Visibility.Visible;
                        MyGeometry17.Visibility = Visibility.Visible;
                        MyGeometry16.Visibility = Visibility.Visible;
                        MyGeometry15.Visibility = Visibility.Visible;
                        MyGeometry14.Visibility = Visibility.Visible;
                        MyGeometry12.Visibility = Visibility.Visible;
                        MyGeometry11.Visibility = Visibility.Visible;
                        MyGeometry10.Visibility = Visibility.Visible;
                        MyGeometry9.Visibility = Visibility.Visible;
                        MyGeometry8.Visibility = Visibility.Visible;
                        MyGeometry7.Visibility = Visibility.Visible;
                        MyGeometry6.Visibility = Visibility.Visible;
                        MyGeometry5.Visibility = Visibility.Visible;
                        MyGeometry4.Visibility = Visibility.Visible;
                        MyGeometry3.Visibility = Visibility.Visible;
                        MyGeometry2.Visibility = Visibility.Visible;
                        // Moving from this band to [65, 70) hides MyGeometry14 and reveals
                        // MyGeometry13. The branch for that band sets both, so no stale gap
                        // remains.
                        MyGeometry1.Visibility = Visibility.Visible;
                    }
                    else if (sumFanSpeed >= 55 & sumFanSpeed < 60)//60
                        {
                        // Band [55, 60). The gap is at MyGeometry12.
                        MyGeometry.Visibility = Visibility.Hidden;
                        // With a limit of 2000, readings from 1100 up to just under 1200 draw this
                        // gap at MyGeometry12, and the frame carries 55 to 60.
                        MyGeometry12.Visibility = Visibility.Hidden;
                        MyGeometry20.Visibility = Visibility.Visible;
                        MyGeometry19.Visibility = Visibility.Visible;
                        MyGeometry18.Visibility = Visibility.Visible;
                        MyGeometry17.Visibility = Visibility.Visible;
                        MyGeometry16.Visibility = Visibility.Visible;
                        MyGeometry15.Visibility = Visibility.Visible;
                        MyGeometry14.Visibility = Visibility.Visible;
                        MyGeometry13.Visibility = Visibility.Visible;
                        MyGeometry11.Visibility = Visibility.Visible;
                        MyGeometry10.Visibility = Visibility.Visible;
                        MyGeometry9.Visibility = Visibility.Visible;
                        MyGeometry8.Visibility = Visibility.Visible;
                        MyGeometry7.Visibility = Visibility.Visible;
                        MyGeometry6.Visibility = Visibility.Visible;
                        MyGeometry5.Visibility = Visibility.Visible;
                        MyGeometry4.Visibility = Visibility.Visible;
                        MyGeometry3.Visibility = Visibility.Visible;
                        MyGeometry2.Visibility = Visibility.Visible;
                        MyGeometry1.Visibility = Visibility.Visible;
                    }
                    else if (sumFanSpeed >= 50 & sumFanSpeed < 55)//55
                        {
                        // Band [50, 55). The gap is at MyGeometry11. A reading of exactly half the
                        // limit lands here.
                        MyGeometry.Visibility = Visibility.Hidden;
                        // With a limit of 1800, a reading of 950 gives about 52.8. It lands here
                        // with MyGeometry11 hidden and is sent as 53.
                        MyGeometry11.Visibility = Visibility.Hidden;
                        MyGeometry20.Visibility = Visibility.Visible;
                        MyGeometry19.Visibility = Visibility.Visible;
                        MyGeometry18.Visibility = Visibility.Visible;
                        MyGeometry17.Visibility = Visibility.Visible;
                        MyGeometry16.Visibility = Visibility.Visible;
                        MyGeometry15.Visibility = Visibility.Visible;
                        MyGeometry14.Visibility = Visibility.Visible;
                        MyGeometry13.Visibility = Visibility.Visible;
                        MyGeometry12.Visibility = Visibility.Visible;
                        MyGeometry10.Visibility = Visibility.Visible;
                        MyGeometry9.Visibility = Visibility.Visible;
                        MyGeometry8.Visibility = Visibility.Visible;
                        MyGeometry7.Visibility = Visibility.Visible;
                        MyGeometry6.Visibility = Visibility.Visible;
                        MyGeometry5.Visibility = Visibility.Visible;
                        MyGeometry4.Visibility = Visibility.Visible;
                        MyGeometry3.Visibility = Visibility.Visible;
                        MyGeometry2.Visibility = Visibility.Visible;
                        MyGeometry1.Visibility = Visibility.Visible;
                    }
                    else if (sumFanSpeed >= 45 & sumFanSpeed < 50)//50
                        {
                        // Band [45, 50). The gap is at MyGeometry10.
                        MyGeometry.Visibility = Visibility.Hidden;
                        // 999 of 2000 gives 49.95, which draws this gap at MyGeometry10 but is
                        // sent as 50. That is the same value a reading of exactly 1000 sends from
                        // the band above, so one device value can appear with two different gaps.
                        MyGeometry10.Visibility = Visibility.Hidden;
                        MyGeometry20.Visibility = Visibility.Visible;
                        MyGeometry19.Visibility = Visibility.Visible;
                        MyGeometry18.Visibility = Visibility.Visible;
                        MyGeometry17.Visibility = Visibility.Visible;
                        MyGeometry16.Visibility = Visibility.Visible;
                        MyGeometry15.Visibility = Visibility.Visible;
                        MyGeometry14.Visibility = Visibility.Visible;
                        MyGeometry13.Visibility = Visibility.Visible;
                        MyGeometry12.Visibility = Visibility.Visible;
                        MyGeometry11.Visibility = Visibility.Visible;
                        MyGeometry9.Visibility = Visibility.Visible;
                        MyGeometry8.Visibility = Visibility.Visible;
                        MyGeometry7.Visibility = Visibility.Visible;
                        MyGeometry6.Visibility = Visibility.Visible;
                        MyGeometry5.Visibility = Visibility.Visible;
                        MyGeometry4.Visibility = Visibility.Visible;
                        MyGeometry3.Visibility = Visibility.Visible;
                        MyGeometry2.Visibility = Visibility.Visible;
                        MyGeometry1.Visibility = Visibility.Visible;
                    }
                    else if (sumFanSpeed >= 40 & sumFanSpeed < 45)//45
                        {
                        // Band [40, 45). The gap is at MyGeometry9.
                        MyGeometry.Visibility = Visibility.Hidden;
                        // With a limit of 2000, 800 up to just under 900 draws this gap at
                        // MyGeometry9. A reading of 880 gives 44 and is sent as 44.
                        MyGeometry9.Visibility = Visibility.Hidden;
                        MyGeometry20.Visibility = Visibility.Visible;
                        MyGeometry19.Visibility = Visibility.Visible;
                        MyGeometry18.Visibility = Visibility.Visible;
                        MyGeometry17.Visibility = Visibility.Visible;
                        MyGeometry16.Visibility = Visibility.Visible;
                        MyGeometry15.Visibility = Visibility.Visible;
                        MyGeometry14.Visibility = Visibility.Visible;
                        MyGeometry13.Visibility = Visibility.Visible;
                        MyGeometry12.Visibility = Visibility.Visible;
                        MyGeometry11.Visibility = Visibility.Visible;
                        MyGeometry10.Visibility = Visibility.Visible;
                        MyGeometry8.Visibility = Visibility.Visible;
                        MyGeometry7.Visibility = Visibility.Visible;
                        MyGeometry6.Visibility = Visibility.Visible;
                        MyGeometry5.Visibility = Visibility.Visible;
                        MyGeometry4.Visibility = Visibility.Visible;
                        MyGeometry3.Visibility = Visibility.Visible;
                        MyGeometry2.Visibility = Visibility.Visible;
                        MyGeometry1.Visibility = Visibility.Visible;
                    }
                    else if (sumFanSpeed >= 35 & sumFanSpeed < 40)//40
                        {
                        // Band [35, 40). The gap is at MyGeometry8.
                        MyGeometry.Visibility = Visibility.Hidden;
                        // 750 of 2000 gives exactly 37.5, drawn here with MyGeometry8 hidden.
                        // Convert.ToInt32 rounds half to even, so 38 is sent.
                        MyGeometry8.Visibility = Visibility.Hidden;
                        MyGeometry20.Visibility = Visibility.Visible;
                        MyGeometry19.Visibility = Visibility.Visible;
                        MyGeometry18.Visibility = Visibility.Visible;
                        MyGeometry17.Visibility = Visibility.Visible;
                        MyGeometry16.Visibility = Visibility.Visible;
                        MyGeometry15.Visibility = Visibility.Visible;
                        MyGeometry14.Visibility = Visibility.Visible;
                        MyGeometry13.Visibility = Visibility.Visible;
                        MyGeometry12.Visibility = Visibility.Visible;
                        MyGeometry11.Visibility = Visibility.Visible;
                        MyGeometry10.Visibility = Visibility.Visible;
                        MyGeometry9.Visibility = Visibility.Visible;
                        MyGeometry7.Visibility = Visibility.Visible;
                        MyGeometry6.Visibility = Visibility.Visible;
                        MyGeometry5.Visibility = Visibility.Visible;
                        MyGeometry4.Visibility = Visibility.Visible;
                        MyGeometry3.Visibility = Visibility.Visible;
                        MyGeometry2.Visibility = Visibility.Visible;
                        // With a limit of 2000, 700 up to just under 800 draws this gap, and the
                        // frame carries 35 to 40.
                        MyGeometry1.Visibility = Visibility.Visible;
                    }
                    else if (sumFanSpeed >= 30 & sumFanSpeed < 35)//35
                        {
                        // Band [30, 35). The gap is at MyGeometry7.
                        MyGeometry.Visibility = Visibility.Hidden;
                        // With a limit of 2000, 600 up to just under 700 draws this gap at
                        // MyGeometry7, and the device gets 30 to 35.
                        MyGeometry7.Visibility = Visibility.Hidden;
                        MyGeometry20.Visibility = Visibility.Visible;
                        MyGeometry19.Visibility = Visibility.Visible;
                        MyGeometry18.Visibility = Visibility.Visible;
                        MyGeometry17.Visibility = Visibility.Visible;
                        MyGeometry16.Visibility = Visibility.Visible;
                        MyGeometry15.Visibility = Visibility.Visible;
                        MyGeometry14.Visibility = Visibility.Visible;
                        MyGeometry13.Visibility = Visibility.Visible;
                        MyGeometry12.Visibility = Visibility.Visible;
                        MyGeometry11.Visibility = Visibility.Visible;
                        MyGeometry10.Visibility = Visibility.Visible;
                        MyGeometry9.Visibility = Visibility.Visible;
                        MyGeometry8.Visibility = Visibility.Visible;
                        MyGeometry6.Visibility = Visibility.Visible;
                        MyGeometry5.Visibility = Visibility.Visible;
                        MyGeometry4.Visibility = Visibility.Visible;
                        MyGeometry3.Visibility = Visibility.Visible;
                        MyGeometry2.Visibility = Visibility.Visible;
                        MyGeometry1.Visibility = Visibility.Visible;
                    }
                    else if (sumFanSpeed >= 25 & sumFanSpeed < 30)//30
                        {
                        // Band [25, 30). The gap is at MyGeometry6.
                        MyGeometry.Visibility = Visibility.Hidden;
                        // With a limit of 2000, 500 up to just under 600 lands here. A reading of
                        // exactly a quarter of the limit, such as 500, gives 25 and is drawn here
                        // because lower bounds are inclusive.
                        MyGeometry6.Visibility = Visibility.Hidden;
                        MyGeometry20.Visibility = Visibility.Visible;
                        MyGeometry19.Visibility = Visibility.Visible;
                        MyGeometry18.Visibility = Visibility.Visible;
                        MyGeometry17.Visibility = Visibility.Visible;
                        MyGeometry16.Visibility = Visibility.Visible;
                        MyGeometry15.Visibility = Visibility.Visible;
                        MyGeometry14.Visibility = Visibility.Visible;
                        MyGeometry13.Visibility = Visibility.Visible;
                        MyGeometry12.Visibility = Visibility.Visible;
                        MyGeometry11.Visibility = Visibility.Visible;
                        MyGeometry10.Visibility = Visibility.Visible;
                        MyGeometry9.Visibility = Visibility.Visible;
                        MyGeometry8.Visibility = Visibility.Visible;
                        MyGeometry7.Visibility = Visibility.Visible;
                        MyGeometry5.Visibility = Visibility.Visible;
                        MyGeometry4.Visibility = Visibility.Visible;
                        MyGeometry3.Visibility = Visibility.Visible;
                        MyGeometry2.Visibility = Visibility.Visible;
                        MyGeometry1.Visibility = Visibility.Visible;
                    }
                    else if (sumFanSpeed >= 20 & sumFanSpeed < 25)//25
                        {
                        // Band [20, 25). The gap is at MyGeometry5.
                        MyGeometry.Visibility = Visibility.Hidden;
                        // With a limit of 3000, a reading of 700 gives about 23.3. It hides
                        // MyGeometry5 and is sent as 23.
                        MyGeometry5.Visibility = Visibility.Hidden;
                        MyGeometry20.Visibility = Visibility.Visible;
                        MyGeometry19.Visibility = Visibility.Visible;
                        MyGeometry18.Visibility = Visibility.Visible;
                        MyGeometry17.Visibility = Visibility.Visible;
                        MyGeometry16.Visibility = Visibility.Visible;
                        MyGeometry15.Visibility = Visibility.Visible;
                        MyGeometry14.Visibility = Visibility.Visible;
                        MyGeometry13.Visibility = Visibility.Visible;
                        MyGeometry12.Visibility = Visibility.Visible;
                        MyGeometry11.Visibility = Visibility.Visible;
                        MyGeometry10.Visibility = Visibility.Visible;
                        MyGeometry9.Visibility = Visibility.Visible;
                        MyGeometry8.Visibility = Visibility.Visible;
                        MyGeometry7.Visibility = Visibility.Visible;
                        MyGeometry6.Visibility = Visibility.Visible;
                        MyGeometry4.Visibility = Visibility.Visible;
                        MyGeometry3.Visibility = Visibility.Visible;
                        MyGeometry2.Visibility = Visibility.Visible;
                        // For [20, 25) the frame carries 20 to 25. A value of 24.6 is drawn here
                        // but sends 25.
                        MyGeometry1.Visibility = Visibility.Visible;
                    }
                    else if (sumFanSpeed >= 15 & sumFanSpeed < 20)//20
                        {
                        // Band [15, 20). The gap is at MyGeometry4.
                        MyGeometry.Visibility = Visibility.Hidden;
                        // With a limit of 2000, 300 up to just under 400 draws this gap at
                        // MyGeometry4, and the frame carries 15 to 20.
                        MyGeometry4.Visibility = Visibility.Hidden;
                        MyGeometry20.Visibility = Visibility.Visible;
                        MyGeometry19.Visibility = Visibility.Visible;
                        MyGeometry18.Visibility = Visibility.Visible;
                        MyGeometry17.Visibility = Visibility.Visible;
                        MyGeometry16.Visibility = Visibility.Visible;
                        MyGeometry15.Visibility = Visibility.Visible;
                        MyGeometry14.Visibility = Visibility.Visible;
                        MyGeometry13.Visibility = Visibility.Visible;
                        MyGeometry12.Visibility = Visibility.Visible;
                        MyGeometry11.Visibility = Visibility.Visible;
                        MyGeometry10.Visibility = Visibility.Visible;
                        MyGeometry9.Visibility = Visibility.Visible;
                        MyGeometry8.Visibility = Visibility.Visible;
                        MyGeometry7.Visibility = Visibility.Visible;
                        MyGeometry6.Visibility = Visibility.Visible;
                        MyGeometry5.Visibility = Visibility.Visible;
                        MyGeometry3.Visibility = Visibility.Visible;
                        MyGeometry2.Visibility = Visibility.Visible;
                        MyGeometry1.Visibility = Visibility.Visible;
                    }
                    else if (sumFanSpeed >= 10 & sumFanSpeed < 15)//15
                        {
                        // Band [10, 15). The gap is at MyGeometry3.
                        MyGeometry.Visibility = Visibility.Hidden;
                        // 250 of 2000 gives exactly 12.5, drawn here with MyGeometry3 hidden.
                        // After rounding half to even it is sent as 12.
                        MyGeometry3.Visibility = Visibility.Hidden;
                        MyGeometry20.Visibility = Visibility.Visible;
                        MyGeometry19.Visibility = Visibility.Visible;
                        MyGeometry18.Visibility = Visibility.Visible;
                        MyGeometry17.Visibility = Visibility.Visible;
                        MyGeometry16.Visibility = Visibility.Visible;
                        MyGeometry15.Visibility = Visibility.Visible;
                        MyGeometry14.Visibility = Visibility.Visible;
                        MyGeometry13.Visibility = Visibility.Visible;
                        MyGeometry12.Visibility = Visibility.Visible;
                        MyGeometry11.Visibility = Visibility.Visible;
                        MyGeometry10.Visibility = Visibility.Visible;
                        MyGeometry9.Visibility = Visibility.Visible;
                        MyGeometry8.Visibility = Visibility.Visible;
                        MyGeometry7.Visibility = Visibility.Visible;
                        MyGeometry6.Visibility = Visibility.Visible;
                        MyGeometry5.Visibility = Visibility.Visible;
                        MyGeometry4.Visibility = Visibility.Visible;
                        MyGeometry2.Visibility = Visibility.Visible;
                        // With a limit of 2000, 200 up to just under 300 draws this gap at
                        // MyGeometry3.
                        MyGeometry1.Visibility = Visibility.Visible;
                    }
                    else if (sumFanSpeed >= 5 & sumFanSpeed < 10)//10
                        {
                        // Band [5, 10). The gap is at MyGeometry2, which covers 100 up to just
                        // under 200 of 2000.
                        MyGeometry.Visibility = Visibility.Hidden;
                        // Readings here are sent as 5 to 10. A value of 4.9 falls to the final
                        // branch instead, yet its rounded device value of 5 equals that of a
                        // reading at the bottom of this band.
                        MyGeometry2.Visibility = Visibility.Hidden;
                        MyGeometry20.Visibility = Visibility.Visible;
                        MyGeometry19.Visibility = Visibility.Visible;
                        MyGeometry18.Visibility = Visibility.Visible;
                        MyGeometry17.Visibility = Visibility.Visible;
                        MyGeometry16.Visibility = Visibility.Visible;
                        MyGeometry15.Visibility = Visibility.Visible;
                        MyGeometry14.Visibility = Visibility.Visible;
                        MyGeometry13.Visibility = Visibility.Visible;
                        MyGeometry12.Visibility = Visibility.Visible;
                        MyGeometry11.Visibility = Visibility.Visible;
                        MyGeometry10.Visibility = Visibility.Visible;
                        MyGeometry9.Visibility = Visibility.Visible;
                        MyGeometry8.Visibility = Visibility.Visible;
                        MyGeometry7.Visibility = Visibility.Visible;
                        MyGeometry6.Visibility = Visibility.Visible;
                        MyGeometry5.Visibility = Visibility.Visible;
                        MyGeometry4.Visibility = Visibility.Visible;
                        MyGeometry3.Visibility = Visibility.Visible;
                        // MyGeometry1 is set last and stays visible. The next branch is the only
                        // one in mode 0 that hides it.
                        MyGeometry1.Visibility = Visibility.Visible;
                    }
                    else
                    {
                        // Everything under 5, including zero and negative readings, puts the gap
                        // at MyGeometry1. With a limit of 2000 that is any reading below 100.
                        MyGeometry.Visibility = Visibility.Hidden;
                        // A stopped fan, a 4.9 percent reading and a negative one all draw this
                        // gap, and only the text box tells them apart. The frame carries 0, 5 and
                        // a negative value respectively, because FanSpeedValue keeps whatever sign
                        // the reading has.
                        MyGeometry1.Visibility = Visibility.Hidden;
                        MyGeometry20.Visibility = Visibility.Visible;
                        MyGeometry19.Visibility = Visibility.Visible;
                        MyGeometry18.Visibility = Visibility.Visible;
                        MyGeometry17.Visibility = Visibility.Visible;
                        MyGeometry16.Visibility = Visibility.Visible;
                        MyGeometry15.Visibility = Visibility.Visible;
                        MyGeometry14.Visibility = Visibility.Visible;
                        MyGeometry13.Visibility = Visibility.Visible;
                        MyGeometry12.Visibility = Visibility.Visible;
                        MyGeometry11.Visibility = Visibility.Visible;
                        MyGeometry10.Visibility = Visibility.Visible;
                        MyGeometry9.Visibility = Visibility.Visible;
                        MyGeometry8.Visibility = Visibility.Visible;
                        MyGeometry7.Visibility = Visibility.Visible;
                        MyGeometry6.Visibility = Visibility.Visible;
                        MyGeometry5.Visibility = Visibility.Visible;
                        MyGeometry4.Visibility = Visibility.Visible;
                        MyGeometry3.Visibility = Visibility.Visible;
                        // MyGeometry2 through MyGeometry20 are all shown here. For the same
                        // readings mode 1 shows MyGeometry1 as well, so the two modes differ on
                        // this element below 5 percent.
                        MyGeometry2.Visibility = Visibility.Visible;
                    }

                }
                else
                {
                    // In this mode, visible segments run from MyGeometry20 downward and hidden
                    // ones from MyGeometry1 upward. From 5 up to 100, each band 5 points lower
                    // shows one more segment, and under 5 all twenty are shown. The same [low,
                    // high) bands are tested top-down on the unrounded sumFanSpeed.
                    if (sumFanSpeed >= 100)
                    {
                        // As in mode 0, this branch needs a finite percentage of 100 or more. Here
                        // the bar is blanked instead of gapped. In mode 1 the number of hidden
                        // numbered segments equals the index mode 0 would hide, which is 20 for
                        // this band.
                        sumFanSpeed = 100;
                        MyGeometry.Visibility = Visibility.Hidden;
                        MyGeometry20.Visibility = Visibility.Hidden;
                        MyGeometry19.Visibility = Visibility.Hidden;
                        MyGeometry18.Visibility = Visibility.Hidden;
                        MyGeometry17.Visibility = Visibility.Hidden;
                        MyGeometry16.Visibility = Visibility.Hidden;
                        MyGeometry15.Visibility = Visibility.Hidden;
                        MyGeometry14.Visibility = Visibility.Hidden;
                        MyGeometry13.Visibility = Visibility.Hidden;
                        MyGeometry12.Visibility = Visibility.Hidden;
                        MyGeometry11.Visibility = Visibility.Hidden;
                        MyGeometry10.Visibility = Visibility.Hidden;
                        MyGeometry9.Visibility = Visibility.Hidden;
                        MyGeometry8.Visibility = Visibility.Hidden;
                        MyGeometry7.Visibility = Visibility.Hidden;
                        MyGeometry6.Visibility = Visibility.Hidden;
                        MyGeometry5.Visibility = Visibility.Hidden;
                        MyGeometry4.Visibility = Visibility.Hidden;
                        MyGeometry3.Visibility = Visibility.Hidden;
                        MyGeometry2.Visibility = Visibility.Hidden;
                        // With all 21 elements hidden, the gauge area shows nothing at or over the
                        // limit. The text box is then the only visible sign of the reading.
                        MyGeometry1.Visibility = Visibility.Hidden;
                    }

                    else if (sumFanSpeed >= 95 & sumFanSpeed < 100)//100
                    {
                        // This band draws the same empty bar as the branch above, so in mode 1
                        // every reading from 95 percent up, 1900 of 2000 and beyond, blanks the
                        // gauge. Meanwhile the frame carries 95 to 100.
                        MyGeometry.Visibility = Visibility.Hidden;
                        MyGeometry20.Visibility = Visibility.Hidden;
                        MyGeometry19.Visibility = Visibility.Hidden;
                        MyGeometry18.Visibility = Visibility.Hidden;
                        MyGeometry17.Visibility = Visibility.Hidden;
                        MyGeometry16.Visibility = Visibility.Hidden;
                        MyGeometry15.Visibility = Visibility.Hidden;
                        MyGeometry14.Visibility = Visibility.Hidden;
                        MyGeometry13.Visibility = Visibility.Hidden;
                        MyGeometry12.Visibility = Visibility.Hidden;
                        MyGeometry11.Visibility = Visibility.Hidden;
                        MyGeometry10.Visibility = Visibility.Hidden;
                        MyGeometry9.Visibility = Visibility.Hidden;
                        MyGeometry8.Visibility = Visibility.Hidden;
                        MyGeometry7.Visibility = Visibility.Hidden;
                        MyGeometry6.Visibility = Visibility.Hidden;
                        MyGeometry5.Visibility = Visibility.Hidden;
                        MyGeometry4.Visibility = Visibility.Hidden;
                        MyGeometry3.Visibility = Visibility.Hidden;
                        MyGeometry2.Visibility = Visibility.Hidden;
                        // Neither this branch nor the one above makes anything visible, so a
                        // reading that climbs past 95 percent hides all the segments the previous
                        // reading showed.
                        MyGeometry1.Visibility = Visibility.Hidden;
                    }

                    else if (sumFanSpeed >= 90 & sumFanSpeed < 95)//95
                        {
                        // Band [90, 95) is the first band in which any numbered segment shows in
                        // mode 1. Readings from 1800 up to just under 1900 of 2000 draw it.
                        MyGeometry.Visibility = Visibility.Hidden;
                        // MyGeometry20 alone is visible here. Between 5 and 95 the shown count is
                        // 19 minus floor(sumFanSpeed / 5), so 92 gives 19 - 18 = 1.
                        MyGeometry20.Visibility = Visibility.Visible;
                        MyGeometry19.Visibility = Visibility.Hidden;
                        MyGeometry18.Visibility = Visibility.Hidden;
                        MyGeometry17.Visibility = Visibility.Hidden;
                        MyGeometry16.Visibility = Visibility.Hidden;
                        MyGeometry15.Visibility = Visibility.Hidden;
                        MyGeometry14.Visibility = Visibility.Hidden;
                        MyGeometry13.Visibility = Visibility.Hidden;
                        MyGeometry12.Visibility = Visibility.Hidden;
                        MyGeometry11.Visibility = Visibility.Hidden;
                        MyGeometry10.Visibility = Visibility.Hidden;
                        MyGeometry9.Visibility = Visibility.Hidden;
                        MyGeometry8.Visibility = Visibility.Hidden;
                        MyGeometry7.Visibility = Visibility.Hidden;
                        MyGeometry6.Visibility = Visibility.Hidden;
                        MyGeometry5.Visibility = Visibility.Hidden;
                        MyGeometry4.Visibility = Visibility.Hidden;
                        MyGeometry3.Visibility = Visibility.Hidden;
                        MyGeometry2.Visibility = Visibility.Hidden;
                        // The same twenty-one elements are assigned here as in every other branch.
                        // A drop from a higher band, or a switch from mode 0, therefore leaves no
                        // stale segment.
                        MyGeometry1.Visibility = Visibility.Hidden;
                    }
                    else if (sumFanSpeed >= 85 & sumFanSpeed < 90)//90
                        {
                        // Band [85, 90). Two segments, MyGeometry20 and MyGeometry19, are shown.
                        MyGeometry.Visibility = Visibility.Hidden;
                        // MyGeometry18 is set before the two visible segments, but only the final
                        // states count. With a limit of 1200, a reading of 1040 gives about 86.7,
                        // draws two segments and is sent as 87.
                        MyGeometry18.Visibility = Visibility.Hidden;
                        MyGeometry20.Visibility = Visibility.Visible;
                        MyGeometry19.Visibility = Visibility.Visible;
                        MyGeometry17.Visibility = Visibility.Hidden;
                        MyGeometry16.Visibility = Visibility.Hidden;
                        MyGeometry15.Visibility = Visibility.Hidden;
                        MyGeometry14.Visibility = Visibility.Hidden;
                        MyGeometry13.Visibility = Visibility.Hidden;
                        MyGeometry12.Visibility = Visibility.Hidden;
                        MyGeometry11.Visibility = Visibility.Hidden;
                        MyGeometry10.Visibility = Visibility.Hidden;
                        MyGeometry9.Visibility = Visibility.Hidden;
                        MyGeometry8.Visibility = Visibility.Hidden;
                        MyGeometry7.Visibility = Visibility.Hidden;
                        MyGeometry6.Visibility = Visibility.Hidden;
                        MyGeometry5.Visibility = Visibility.Hidden;
                        MyGeometry4.Visibility = Visibility.Hidden;
                        MyGeometry3.Visibility = Visibility.Hidden;
                        MyGeometry2.Visibility = Visibility.Hidden;
                        // With a limit of 2000, readings from 1700 up to just under 1800 draw
                        // these two segments, and the frame carries 85 to 90.
                        MyGeometry1.Visibility = Visibility.Hidden;
                    }
                    else if (sumFanSpeed >= 80 & sumFanSpeed < 85)//85
                        {
                        // Band [80, 85). Three segments, MyGeometry20 to MyGeometry18, are shown,
                        // which matches 19 - floor(82 / 5) = 19 - 16 = 3 for a value of 82.
                        // Readings from 1600 up to just under 1700 of 2000 land here.
                        MyGeometry.Visibility = Visibility.Hidden;
                        MyGeometry17.Visibility = Visibility.Hidden;
                        MyGeometry20.Visibility = Visibility.Visible;
                        MyGeometry19.Visibility = Visibility.Visible;
                        MyGeometry18.Visibility = Visibility.Visible;
                        MyGeometry16.Visibility = Visibility.Hidden;
                        MyGeometry15.Visibility = Visibility.Hidden;
                        MyGeometry14.Visibility = Visibility.Hidden;
                        MyGeometry13.Visibility = Visibility.Hidden;
                        MyGeometry12.Visibility = Visibility.Hidden;
                        MyGeometry11.Visibility = Visibility.Hidden;
                        MyGeometry10.Visibility = Visibility.Hidden;
                        MyGeometry9.Visibility = Visibility.Hidden;
                        MyGeometry8.Visibility = Visibility.Hidden;
                        MyGeometry7.Visibility = Visibility.Hidden;
                        MyGeometry6.Visibility = Visibility.Hidden;
                        MyGeometry5.Visibility = Visibility.Hidden;
                        MyGeometry4.Visibility = Visibility.Hidden;
                        MyGeometry3.Visibility = Visibility.Hidden;
                        MyGeometry2.Visibility = Visibility.Hidden;
                        MyGeometry1.Visibility = Visibility.Hidden;
                    }
                    else if (sumFanSpeed >= 75 & sumFanSpeed < 80)//80
                        {
                        // Band [75, 80). Four segments, MyGeometry20 to MyGeometry17, are shown.
                        // 1500 of 2000 lands here.
                        MyGeometry.Visibility = Visibility.Hidden;
                        // By the count rule, 76.5 gives 19 - floor(15.3) = 4, the number of
                        // segments shown in this branch. MyGeometry16 is the highest hidden one.
                        MyGeometry16.Visibility = Visibility.Hidden;
                        MyGeometry20.Visibility = Visibility.Visible;
                        MyGeometry19.Visibility = Visibility.Visible;
                        MyGeometry18.Visibility = Visibility.Visible;
                        MyGeometry17.Visibility = Visibility.Visible;
                        MyGeometry15.Visibility = Visibility.Hidden;
                        MyGeometry14.Visibility = Visibility.Hidden;
                        MyGeometry13.Visibility = Visibility.Hidden;
                        MyGeometry12.Visibility = Visibility.Hidden;
                        MyGeometry11.Visibility = Visibility.Hidden;
                        MyGeometry10.Visibility = Visibility.Hidden;
                        MyGeometry9.Visibility = Visibility.Hidden;
                        MyGeometry8.Visibility = Visibility.Hidden;
                        MyGeometry7.Visibility = Visibility.Hidden;
                        MyGeometry6.Visibility = Visibility.Hidden;
                        MyGeometry5.Visibility = Visibility.Hidden;
                        MyGeometry4.Visibility = Visibility.Hidden;
                        MyGeometry3.Visibility = Visibility.Hidden;
                        MyGeometry2.Visibility = Visibility.Hidden;
                        // The device gets 75 to 80 for this band, and 1500 of 2000 sends exactly
                        // 75.
                        MyGeometry1.Visibility = Visibility.Hidden;
                    }
                    else if (sumFanSpeed >= 70 & sumFanSpeed < 75)//75
                        {
                        // Band [70, 75). Five segments, down to MyGeometry16, are shown.
                        MyGeometry.Visibility = Visibility.Hidden;
                        // A value of 72 gives 19 - floor(14.4) = 5 shown segments. With a limit of
                        // 2000 this band covers 1400 up to just under 1500.
                        MyGeometry15.Visibility = Visibility.Hidden;
                        MyGeometry20.Visibility = Visibility.Visible;
                        MyGeometry19.Visibility = Visibility.Visible;
                        MyGeometry18.Visibility = Visibility.Visible;
                        MyGeometry17.Visibility = Visibility.Visible;
                        MyGeometry16.Visibility = Visibility.Visible;
                        MyGeometry14.Visibility = Visibility.Hidden;
                        MyGeometry13.Visibility = Visibility.Hidden;
                        MyGeometry12.Visibility = Visibility.Hidden;
                        MyGeometry11.Visibility = Visibility.Hidden;
                        MyGeometry10.Visibility = Visibility.Hidden;
                        MyGeometry9.Visibility = Visibility.Hidden;
                        MyGeometry8.Visibility = Visibility.Hidden;
                        MyGeometry7.Visibility = Visibility.Hidden;
                        MyGeometry6.Visibility = Visibility.Hidden;
                        MyGeometry5.Visibility = Visibility.Hidden;
                        MyGeometry4.Visibility = Visibility.Hidden;
                        MyGeometry3.Visibility = Visibility.Hidden;
                        MyGeometry2.Visibility = Visibility.Hidden;
                        MyGeometry1.Visibility = Visibility.Hidden;
                    }
                    else if (sumFanSpeed >= 65 & sumFanSpeed < 70)//70
                        {
                        // Band [65, 70). Six segments, down to MyGeometry15, are shown.
                        MyGeometry.Visibility = Visibility.Hidden;
                        // MyGeometry14 is the highest hidden element. Readings of 1300 up to just
                        // under 1400 of 2000 land here, and 67.5 gives 19 - 13 = 6 shown.
                        MyGeometry14.Visibility = Visibility.Hidden;
                        MyGeometry20.Visibility = Visibility.Visible;
                        MyGeometry19.Visibility = Visibility.Visible;
                        MyGeometry18.Visibility = Visibility.Visible;
                        MyGeometry17.Visibility = Visibility.Visible;
                        MyGeometry16.Visibility = Visibility.Visible;
                        MyGeometry15.Visibility = Visibility.Visible;
                        MyGeometry13.Visibility = Visibility.Hidden;
                        MyGeometry12.Visibility = Visibility.Hidden;
                        MyGeometry11.Visibility = Visibility.Hidden;
                        MyGeometry10.Visibility = Visibility.Hidden;
                        MyGeometry9.Visibility = Visibility.Hidden;
                        MyGeometry8.Visibility = Visibility.Hidden;
                        MyGeometry7.Visibility = Visibility.Hidden;
                        MyGeometry6.Visibility = Visibility.Hidden;
                        MyGeometry5.Visibility = Visibility.Hidden;
                        MyGeometry4.Visibility = Visibility.Hidden;
                        MyGeometry3.Visibility = Visibility.Hidden;
                        MyGeometry2.Visibility = Visibility.Hidden;
                        MyGeometry1.Visibility = Visibility.Hidden;
                    }
                    else if (sumFanSpeed >= 60 & sumFanSpeed < 65)//65
                        {
                        // Band [60, 65). Seven segments, down to MyGeometry14, are shown. 1234 of
                        // 2000 (61.7) lands here.
                        MyGeometry.Visibility = Visibility.Hidden;
                        // MyGeometry13 and every segment below it are hidden. A value of 64.9
                        // gives 19 - floor(12.98) = 7 shown, but it is sent as 65, the lower edge
                        // of [65, 70).
                        MyGeometry13.Visibility = Visibility.Hidden;
                        MyGeometry20.Visibility = Visibility.Visible;
                        MyGeometry19.Visibility = Visibility.Visible;
                        MyGeometry18.Visibility = Visibility.Visible;
                        MyGeometry17.Visibility = Visibility.Visible;
                        MyGeometry16.Visibility = Visibility.Visible;
                        MyGeometry15.Visibility = Visibility.Visible;
                        MyGeometry14.Visibility = Visibility.Visible;
                        MyGeometry12.Visibility = Visibility.Hidden;
                        MyGeometry11.Visibility = Visibility.Hidden;
                        MyGeometry10.Visibility = Visibility.Hidden;
                        MyGeometry9.Visibility = Visibility.Hidden;
                        MyGeometry8.Visibility = Visibility.Hidden;
                        MyGeometry7.Visibility = Visibility.Hidden;
                        MyGeometry6.Visibility = Visibility.Hidden;
                        MyGeometry5.Visibility = Visibility.Hidden;
                        MyGeometry4.Visibility = Visibility.Hidden;
                        MyGeometry3.Visibility = Visibility.Hidden;
                        MyGeometry2.Visibility = Visibility.Hidden;
                        MyGeometry1.Visibility = Visibility.Hidden;
                    }
                    else if (sumFanSpeed >= 55 & sumFanSpeed < 60)//60
                        {
                        // Band [55, 60). Eight segments, down to MyGeometry13, are shown.
                        MyGeometry.Visibility = Visibility.Hidden;
                        // With a limit of 2000, 1100 up to just under 1200 draws eight segments,
                        // and 57 gives 19 - 11 = 8.
                        MyGeometry12.Visibility = Visibility.Hidden;
                        MyGeometry20.Visibility = Visibility.Visible;
                        MyGeometry19.Visibility = Visibility.Visible;
                        MyGeometry18.Visibility = Visibility.Visible;
                        MyGeometry17.Visibility = Visibility.Visible;
                        MyGeometry16.Visibility = Visibility.Visible;
                        MyGeometry15.Visibility = Visibility.Visible;
                        MyGeometry14.Visibility = Visibility.Visible;
                        MyGeometry13.Visibility = Visibility.Visible;
                        MyGeometry11.Visibility = Visibility.Hidden;
                        MyGeometry10.Visibility = Visibility.Hidden;
                        MyGeometry9.Visibility = Visibility.Hidden;
                        MyGeometry8.Visibility = Visibility.Hidden;
                        MyGeometry7.Visibility = Visibility.Hidden;
                        MyGeometry6.Visibility = Visibility.Hidden;
                        MyGeometry5.Visibility = Visibility.Hidden;
                        MyGeometry4.Visibility = Visibility.Hidden;
                        MyGeometry3.Visibility = Visibility.Hidden;
                        MyGeometry2.Visibility = Visibility.Hidden;
                        // The frame carries 55 to 60 for this band. A value of 59.6 draws eight
                        // segments and sends 60.
                        MyGeometry1.Visibility = Visibility.Hidden;
                    }
                    else if (sumFanSpeed >= 50 & sumFanSpeed < 55)//55
                        {
                        // Band [50, 55). Nine segments, down to MyGeometry12, are shown.
                        MyGeometry.Visibility = Visibility.Hidden;
                        // With a limit of 2000, 1000 up to just under 1100 draws nine segments. A
                        // reading of exactly half the limit gives 50 and lands here, since 50 is
                        // the inclusive lower bound.
                        MyGeometry11.Visibility = Visibility.Hidden;
                        MyGeometry20.Visibility = Visibility.Visible;
                        MyGeometry19.Visibility = Visibility.Visible;
                        MyGeometry18.Visibility = Visibility.Visible;
                        MyGeometry17.Visibility = Visibility.Visible;
                        MyGeometry16.Visibility = Visibility.Visible;
                        MyGeometry15.Visibility = Visibility.Visible;
                        MyGeometry14.Visibility = Visibility.Visible;
                        MyGeometry13.Visibility = Visibility.Visible;
                        MyGeometry12.Visibility = Visibility.Visible;
                        MyGeometry10.Visibility = Visibility.Hidden;
                        MyGeometry9.Visibility = Visibility.Hidden;
                        MyGeometry8.Visibility = Visibility.Hidden;
                        MyGeometry7.Visibility = Visibility.Hidden;
                        MyGeometry6.Visibility = Visibility.Hidden;
                        MyGeometry5.Visibility = Visibility.Hidden;
                        MyGeometry4.Visibility = Visibility.Hidden;
                        MyGeometry3.Visibility = Visibility.Hidden;
                        MyGeometry2.Visibility = Visibility.Hidden;
                        MyGeometry1.Visibility = Visibility.Hidden;
                    }
                    else if (sumFanSpeed >= 45 & sumFanSpeed < 50)//50
                        {
                        // Band [45, 50). Ten segments, down to MyGeometry11, are shown, which is
                        // half the bar.
                        MyGeometry.Visibility = Visibility.Hidden;
                        // 999 of 2000 gives 49.95 and shows ten segments here, yet it is sent as
                        // 50. A reading of 1000 also sends 50 but shows nine.
                        MyGeometry10.Visibility = Visibility.Hidden;
                        MyGeometry20.Visibility = Visibility.Visible;
                        MyGeometry19.Visibility = Visibility.Visible;
                        MyGeometry18.Visibility = Visibility.Visible;
                        MyGeometry17.Visibility = Visibility.Visible;
                        MyGeometry16.Visibility = Visibility.Visible;
                        MyGeometry15.Visibility = Visibility.Visible;
                        MyGeometry14.Visibility = Visibility.Visible;
                        MyGeometry13.Visibility = Visibility.Visible;
                        MyGeometry12.Visibility = Visibility.Visible;
                        MyGeometry11.Visibility = Visibility.Visible;
                        MyGeometry9.Visibility = Visibility.Hidden;
                        MyGeometry8.Visibility = Visibility.Hidden;
                        MyGeometry7.Visibility = Visibility.Hidden;
                        MyGeometry6.Visibility = Visibility.Hidden;
                        MyGeometry5.Visibility = Visibility.Hidden;
                        MyGeometry4.Visibility = Visibility.Hidden;
                        MyGeometry3.Visibility = Visibility.Hidden;
                        MyGeometry2.Visibility = Visibility.Hidden;
                        // In this band exactly half of the twenty numbered segments are hidden,
                        // MyGeometry10 down to MyGeometry1.
                        MyGeometry1.Visibility = Visibility.Hidden;
                    }
                    else if (sumFanSpeed >= 40 & sumFanSpeed < 45)//45
                        {
                        // Band [40, 45). Eleven segments, down to MyGeometry10, are shown.
                        MyGeometry.Visibility = Visibility.Hidden;
                        // Readings from 800 up to just under 900 of 2000 draw eleven segments, and
                        // 44 gives 19 - 8 = 11.
                        MyGeometry9.Visibility = Visibility.Hidden;
                        MyGeometry20.Visibility = Visibility.Visible;
                        MyGeometry19.Visibility = Visibility.Visible;
                        MyGeometry18.Visibility = Visibility.Visible;
                        MyGeometry17.Visibility = Visibility.Visible;
                        MyGeometry16.Visibility = Visibility.Visible;
                        MyGeometry15.Visibility = Visibility.Visible;
                        MyGeometry14.Visibility = Visibility.Visible;
                        MyGeometry13.Visibility = Visibility.Visible;
                        MyGeometry12.Visibility = Visibility.Visible;
                        MyGeometry11.Visibility = Visibility.Visible;
                        MyGeometry10.Visibility = Visibility.Visible;
                        MyGeometry8.Visibility = Visibility.Hidden;
                        MyGeometry7.Visibility = Visibility.Hidden;
                        MyGeometry6.Visibility = Visibility.Hidden;
                        MyGeometry5.Visibility = Visibility.Hidden;
                        MyGeometry4.Visibility = Visibility.Hidden;
                        MyGeometry3.Visibility = Visibility.Hidden;
                        MyGeometry2.Visibility = Visibility.Hidden;
                        MyGeometry1.Visibility = Visibility.Hidden;
                    }
                    else if (sumFanSpeed >= 35 & sumFanSpeed < 40)//40
                        {
                        // Band [35, 40). Twelve segments, down to MyGeometry9, are shown.
                        MyGeometry.Visibility = Visibility.Hidden;
                        // 750 of 2000 gives exactly 37.5, which shows twelve segments here. After
                        // rounding half to even it is sent as 38.
                        MyGeometry8.Visibility = Visibility.Hidden;
                        MyGeometry20.Visibility = Visibility.Visible;
                        MyGeometry19.Visibility = Visibility.Visible;
                        MyGeometry18.Visibility = Visibility.Visible;
                        MyGeometry17.Visibility = Visibility.Visible;
                        MyGeometry16.Visibility = Visibility.Visible;
                        MyGeometry15.Visibility = Visibility.Visible;
                        MyGeometry14.Visibility = Visibility.Visible;
                        MyGeometry13.Visibility = Visibility.Visible;
                        MyGeometry12.Visibility = Visibility.Visible;
                        MyGeometry11.Visibility = Visibility.Visible;
                        MyGeometry10.Visibility = Visibility.Visible;
                        MyGeometry9.Visibility = Visibility.Visible;
                        MyGeometry7.Visibility = Visibility.Hidden;
                        MyGeometry6.Visibility = Visibility.Hidden;
                        MyGeometry5.Visibility = Visibility.Hidden;
                        MyGeometry4.Visibility = Visibility.Hidden;
                        MyGeometry3.Visibility = Visibility.Hidden;
                        MyGeometry2.Visibility = Visibility.Hidden;
                        MyGeometry1.Visibility = Visibility.Hidden;
                    }
                    else if (sumFanSpeed >= 30 & sumFanSpeed < 35)//35
                        {
                        // Band [30, 35). Thirteen segments, down to MyGeometry8, are shown.
                        MyGeometry.Visibility = Visibility.Hidden;
                        // With a limit of 2000, 600 up to just under 700 lands here, and 33 gives
                        // 19 - 6 = 13 shown segments.
                        MyGeometry7.Visibility = Visibility.Hidden;
                        MyGeometry20.Visibility = Visibility.Visible;
                        MyGeometry19.Visibility = Visibility.Visible;
                        MyGeometry18.Visibility = Visibility.Visible;
                        MyGeometry17.Visibility = Visibility.Visible;
                        MyGeometry16.Visibility = Visibility.Visible;
                        MyGeometry15.Visibility = Visibility.Visible;
                        MyGeometry14.Visibility = Visibility.Visible;
                        MyGeometry13.Visibility = Visibility.Visible;
                        MyGeometry12.Visibility = Visibility.Visible;
                        MyGeometry11.Visibility = Visibility.Visible;
                        MyGeometry10.Visibility = Visibility.Visible;
                        MyGeometry9.Visibility = Visibility.Visible;
                        MyGeometry8.Visibility = Visibility.Visible;
                        MyGeometry6.Visibility = Visibility.Hidden;
                        MyGeometry5.Visibility = Visibility.Hidden;
                        MyGeometry4.Visibility = Visibility.Hidden;
                        MyGeometry3.Visibility = Visibility.Hidden;
                        MyGeometry2.Visibility = Visibility.Hidden;
                        MyGeometry1.Visibility = Visibility.Hidden;
                    }
                    else if (sumFanSpeed >= 25 & sumFanSpeed < 30)//30
                        {
                        // Band [25, 30). Fourteen segments, down to MyGeometry7, are shown.
                        MyGeometry.Visibility = Visibility.Hidden;
                        // From this band down, each branch sets MyGeometry20 first and the hidden
                        // segments last, unlike the higher bands that start with one hidden
                        // element. The final states follow the same rule, so 27 gives 19 - 5 = 14
                        // shown.
                        MyGeometry20.Visibility = Visibility.Visible;
                        MyGeometry19.Visibility = Visibility.Visible;
                        MyGeometry18.Visibility = Visibility.Visible;
                        MyGeometry17.Visibility = Visibility.Visible;
                        MyGeometry16.Visibility = Visibility.Visible;
                        MyGeometry15.Visibility = Visibility.Visible;
                        MyGeometry14.Visibility = Visibility.Visible;
                        MyGeometry13.Visibility = Visibility.Visible;
                        MyGeometry12.Visibility = Visibility.Visible;
                        MyGeometry11.Visibility = Visibility.Visible;
                        MyGeometry10.Visibility = Visibility.Visible;
                        MyGeometry9.Visibility = Visibility.Visible;
                        MyGeometry8.Visibility = Visibility.Visible;
                        MyGeometry7.Visibility = Visibility.Visible;
                        // MyGeometry6 to MyGeometry1 are the six hidden segments. A reading of 500
                        // of 2000 gives exactly 25 and lands here, not in [20, 25).
                        MyGeometry6.Visibility = Visibility.Hidden;
                        MyGeometry5.Visibility = Visibility.Hidden;
                        MyGeometry4.Visibility = Visibility.Hidden;
                        MyGeometry3.Visibility = Visibility.Hidden;
                        MyGeometry2.Visibility = Visibility.Hidden;
                        MyGeometry1.Visibility = Visibility.Hidden;
                    }
                    else if (sumFanSpeed >= 20 & sumFanSpeed < 25)//25
                        {
                        // Band [20, 25). Fifteen segments, down to MyGeometry6, are shown.
                        MyGeometry.Visibility = Visibility.Hidden;
                        // With a limit of 3000, a reading of 700 gives about 23.3. It shows
                        // fifteen segments and is sent as 23.
                        MyGeometry20.Visibility = Visibility.Visible;
                        MyGeometry19.Visibility = Visibility.Visible;
                        MyGeometry18.Visibility = Visibility.Visible;
                        MyGeometry17.Visibility = Visibility.Visible;
                        MyGeometry16.Visibility = Visibility.Visible;
                        MyGeometry15.Visibility = Visibility.Visible;
                        MyGeometry14.Visibility = Visibility.Visible;
                        MyGeometry13.Visibility = Visibility.Visible;
                        MyGeometry12.Visibility = Visibility.Visible;
                        MyGeometry11.Visibility = Visibility.Visible;
                        MyGeometry10.Visibility = Visibility.Visible;
                        MyGeometry9.Visibility = Visibility.Visible;
                        MyGeometry8.Visibility = Visibility.Visible;
                        MyGeometry7.Visibility = Visibility.Visible;
                        MyGeometry6.Visibility = Visibility.Visible;
                        MyGeometry5.Visibility = Visibility.Hidden;
                        MyGeometry4.Visibility = Visibility.Hidden;
                        MyGeometry3.Visibility = Visibility.Hidden;
                        MyGeometry2.Visibility = Visibility.Hidden;
                        // With a limit of 2000, 400 up to just under 500 lands here, and the frame
                        // carries 20 to 25.
                        MyGeometry1.Visibility = Visibility.Hidden;
                    }
                    else if (sumFanSpeed >= 15 & sumFanSpeed < 20)//20
                        {
                        // Band [15, 20). Sixteen segments, down to MyGeometry5, are shown.
                        MyGeometry.Visibility = Visibility.Hidden;
                        // With a limit of 2000, 300 up to just under 400 lands here. A value of 17
                        // gives 19 - 3 = 16 shown, leaving MyGeometry4 to MyGeometry1 hidden.
                        MyGeometry20.Visibility = Visibility.Visible;
                        MyGeometry19.Visibility = Visibility.Visible;
                        MyGeometry18.Visibility = Visibility.Visible;
                        MyGeometry17.Visibility = Visibility.Visible;
                        MyGeometry16.Visibility = Visibility.Visible;
                        MyGeometry15.Visibility = Visibility.Visible;
                        MyGeometry14.Visibility = Visibility.Visible;
                        MyGeometry13.Visibility = Visibility.Visible;
                        MyGeometry12.Visibility = Visibility.Visible;
                        MyGeometry11.Visibility = Visibility.Visible;
                        MyGeometry10.Visibility = Visibility.Visible;
                        MyGeometry9.Visibility = Visibility.Visible;
                        MyGeometry8.Visibility = Visibility.Visible;
                        MyGeometry7.Visibility = Visibility.Visible;
                        MyGeometry6.Visibility = Visibility.Visible;
                        MyGeometry5.Visibility = Visibility.Visible;
                        MyGeometry4.Visibility = Visibility.Hidden;
                        MyGeometry3.Visibility = Visibility.Hidden;
                        MyGeometry2.Visibility = Visibility.Hidden;
                        // The frame carries 15 to 20 for this band. For example, 18.3 sends 18.
                        MyGeometry1.Visibility = Visibility.Hidden;
                    }
                    else if (sumFanSpeed >= 10 & sumFanSpeed < 15)//15
                        {
                        // Band [10, 15). Seventeen segments, down to MyGeometry4, are shown.
                        MyGeometry.Visibility = Visibility.Hidden;
                        // MyGeometry3 is set first here, then the visible run, then MyGeometry2
                        // and MyGeometry1. 250 of 2000 gives exactly 12.5, shows seventeen
                        // segments and is sent as 12.
                        MyGeometry3.Visibility = Visibility.Hidden;
                        MyGeometry20.Visibility = Visibility.Visible;
                        MyGeometry19.Visibility = Visibility.Visible;
                        MyGeometry18.Visibility = Visibility.Visible;
                        MyGeometry17.Visibility = Visibility.Visible;
                        MyGeometry16.Visibility = Visibility.Visible;
                        MyGeometry15.Visibility = Visibility.Visible;
                        MyGeometry14.Visibility = Visibility.Visible;
                        MyGeometry13.Visibility = Visibility.Visible;
                        MyGeometry12.Visibility = Visibility.Visible;
                        MyGeometry11.Visibility = Visibility.Visible;
                        MyGeometry10.Visibility = Visibility.Visible;
                        MyGeometry9.Visibility = Visibility.Visible;
                        MyGeometry8.Visibility = Visibility.Visible;
                        MyGeometry7.Visibility = Visibility.Visible;
                        MyGeometry6.Visibility = Visibility.Visible;
                        MyGeometry5.Visibility = Visibility.Visible;
                        MyGeometry4.Visibility = Visibility.Visible;
                        // Readings from 200 up to just under 300 of 2000 draw this
                        // seventeen-segment bar, and the frame carries 10 to 15.
                        MyGeometry2.Visibility = Visibility.Hidden;
                        MyGeometry1.Visibility = Visibility.Hidden;
                    }
                    else if (sumFanSpeed >= 5 & sumFanSpeed < 10)//10
                        {
                        // Band [5, 10). Eighteen segments, down to MyGeometry3, are shown.
                        MyGeometry.Visibility = Visibility.Hidden;
                        // Readings from 100 up to just under 200 of 2000 land here. A value of 7
                        // gives 19 - 1 = 18 shown, with only MyGeometry2 and MyGeometry1 hidden.
                        MyGeometry20.Visibility = Visibility.Visible;
                        MyGeometry19.Visibility = Visibility.Visible;
                        MyGeometry18.Visibility = Visibility.Visible;
                        MyGeometry17.Visibility = Visibility.Visible;
                        MyGeometry16.Visibility = Visibility.Visible;
                        MyGeometry15.Visibility = Visibility.Visible;
                        MyGeometry14.Visibility = Visibility.Visible;
                        MyGeometry13.Visibility = Visibility.Visible;
                        MyGeometry12.Visibility = Visibility.Visible;
                        MyGeometry11.Visibility = Visibility.Visible;
                        MyGeometry10.Visibility = Visibility.Visible;
                        MyGeometry9.Visibility = Visibility.Visible;
                        MyGeometry8.Visibility = Visibility.Visible;
                        MyGeometry7.Visibility = Visibility.Visible;
                        MyGeometry6.Visibility = Visibility.Visible;
                        MyGeometry5.Visibility = Visibility.Visible;
                        MyGeometry4.Visibility = Visibility.Visible;
                        MyGeometry3.Visibility = Visibility.Visible;
                        MyGeometry2.Visibility = Visibility.Hidden;
                        // This is the lowest band where the count rule holds. The branch below
                        // shows twenty segments, two more than here, not nineteen.
                        MyGeometry1.Visibility = Visibility.Hidden;
                    }
                    else
                    {
                        // Under 5, including zero and negative readings, all twenty numbered
                        // segments are shown.
                        MyGeometry.Visibility = Visibility.Hidden;
                        // A drop from 5 to 4.9 percent therefore adds two segments at once.
                        // MyGeometry1 is visible here, although mode 0 hides it for these same
                        // readings.
                        MyGeometry20.Visibility = Visibility.Visible;
                        MyGeometry19.Visibility = Visibility.Visible;
                        MyGeometry18.Visibility = Visibility.Visible;
                        MyGeometry17.Visibility = Visibility.Visible;
                        MyGeometry16.Visibility = Visibility.Visible;
                        MyGeometry15.Visibility = Visibility.Visible;
                        MyGeometry14.Visibility = Visibility.Visible;
                        MyGeometry13.Visibility = Visibility.Visible;
                        MyGeometry12.Visibility = Visibility.Visible;
                        MyGeometry11.Visibility = Visibility.Visible;
                        MyGeometry10.Visibility = Visibility.Visible;
                        MyGeometry9.Visibility = Visibility.Visible;
                        MyGeometry8.Visibility = Visibility.Visible;
                        MyGeometry7.Visibility = Visibility.Visible;
                        MyGeometry6.Visibility = Visibility.Visible;
                        MyGeometry5.Visibility = Visibility.Visible;
                        MyGeometry4.Visibility = Visibility.Visible;
                        MyGeometry3.Visibility = Visibility.Visible;
                        MyGeometry2.Visibility = Visibility.Visible;
                        // Only MyGeometry stays hidden in this branch. A stopped fan, a negative
                        // reading and one just under 5 percent all draw the full bar, while the
                        // frame carries 0, a negative value or 5.
                        MyGeometry1.Visibility = Visibility.Visible;
                    }
                }
            }

            ));
            // This takes the rounded, capped FanSpeedValue, not sumFanSpeed. gaugeBytes must hold
            // at least five bytes, because gaugeBytes[0] to gaugeBytes[4] are copied below. A
            // shorter array throws IndexOutOfRangeException before anything is sent.
            byte[] gaugeBytes = SpeedGaugeBytes(FanSpeedValue);
            // The frame is always 9 bytes. Byte 0 is 0x00, byte 1 is 0x61, bytes 2 to 6 are
            // gaugeBytes[0] to gaugeBytes[4] in order, and bytes 7 and 8 are 0x00. Any byte of
            // gaugeBytes past index 4 is dropped.
            byte[] frame = new byte[9] { 0x00, 0x61, gaugeBytes[0], gaugeBytes[1], gaugeBytes[2], gaugeBytes[3], gaugeBytes[4], 0x00, 0x00 };
                
            // This runs on the calling thread after Invoke has returned, not on the UI thread, so
            // the gauge already shows this reading when the frame goes out.
            classUSBPort.USB_61H(frame);
        }



    }
}
