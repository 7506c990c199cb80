/*
 * Turns one pump speed sample into three outputs that stay in step: a whole-number readout, a bar
 * of twenty numbered segments plus the unnumbered WhiteGeometry element, and a nine-byte frame for
 * the USB device. The bar and the frame both start from the ratio of v to user.c.PumpSpeedRPM. The
 * bar picks a 5% band from the raw float, while the frame uses a rounded integer clamped at the
 * top. user.c.Display, copied into VaRpmSwitchImg_InitC on every sample, chooses how segments are
 * hidden. Visibility is never reset between samples, and the UI writes finish on the dispatcher
 * thread before the frame is sent from the caller's thread.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using CYVOTRA.Class;
using Newtonsoft.Json;
using System.Security.Cryptography;
using System.Windows.Threading;
using System.IO.Ports;
using System.Threading;
using System.Windows.Media.Animation;
using System.Windows.Forms;
using System.Windows.Interop;


namespace CYVOTRA.Page
{
    /// <summary>
    /// StartWindow.xaml의 상호 작용 논리
    /// </summary>
    public partial class StartWindow
    {
        #region UserControl_Update
        /// <summary>
        /// Takes one speed sample v and updates the numeric readout and the 20-segment bar. It then
        /// sends the speed to the USB device as a whole percentage of user.c.PumpSpeedRPM. The UI
        /// work is marshalled through the window's Dispatcher. The USB send runs afterwards on the
        /// calling thread.
        /// </summary>
        private void ShowPumpSpeed(float v)
        {
            // This is the percentage sent to the device. Convert.ToInt32 rounds to the nearest
            // integer, and a tie goes to the even value. With a rated speed of 1500, v = 1450 gives
            // 96.67, so PumpSpeedValue = 97; an exact 62.5 gives 62. A rated speed of zero makes
            // the ratio infinite, or NaN when v is also zero. Convert.ToInt32 then throws
            // OverflowException before the readout or the bar is touched.
            var PumpSpeedValue = Convert.ToInt32((v / user.c.PumpSpeedRPM) * 100);
            // The bar bands are chosen from this unrounded value, not from PumpSpeedValue. So the
            // bar and the device can disagree near a 5% edge: 1428 of 1500 is 95.2%, which selects
            // the 95–100 band while PumpSpeedValue is 95.
            var sumPumpSpeed = (v / user.c.PumpSpeedRPM) * 100;
            // Only the upper end is clamped. Any speed at or above rated speed sends 100: v = 1800
            // of 1500 gives 120, sent as 100. A negative v gives a negative PumpSpeedValue, and
            // that reaches SpeedGaugeBytes unchanged.
            if (PumpSpeedValue >= 100)
            {
                // The clamp runs after rounding, so a speed just under rated speed can already
                // reach 100 on its own: 1494 of 1500 is 99.6%, which rounds to 100. Only results
                // above 100 are changed here. sumPumpSpeed is left alone, so the bar still sees
                // the raw ratio.
                PumpSpeedValue = 100;
            }
            // Dispatcher.Invoke is synchronous, so the USB send below waits until this delegate
            // has finished. An exception thrown inside the delegate propagates to the caller of
            // ShowPumpSpeed, and nothing is sent for that sample.
            this.Dispatcher.Invoke(DispatcherPriority.Normal, (ThreadStart)(() =>
            {
                // Whole-number readout with the current culture's group separator: 1234.6 shows as
                // "1,235" under en-US. Convert.ToInt32 throws OverflowException when v is NaN or
                // outside the int range.
                TextBoxVaPumpSpeedInputNowNo.Text = string.Format("{0:N0}", Convert.ToInt32(v));
                // The display setting is read again on every sample, so a change takes effect on
                // the next update without any separate refresh.
                VaRpmSwitchImg_InitC = user.c.Display;
                // Display 0 hides exactly one numbered segment and makes the other nineteen
                // Visible. The hidden one belongs to the band that holds the speed, numbered as
                // the percentage divided by 5 and rounded up. For example, 62% lies in the 60–65
                // band and hides WhiteGeometry13. In this mode every band also hides
                // WhiteGeometry.
                if (VaRpmSwitchImg_InitC == 0)
                {
                    // A speed above rated speed is drawn exactly like the 95–100 band, with
                    // WhiteGeometry20 as the hidden segment. For example, 1650 of 1500 is 110%.
                    if (sumPumpSpeed > 100.0f)
                    {
                        sumPumpSpeed = 100.0f;
                        // Every band sets WhiteGeometry and all twenty numbered segments. A band
                        // that left one out would keep whatever state the previous sample gave it,
                        // so any band added or split must set all twenty-one.
                        WhiteGeometry.Visibility = Visibility.Hidden;
                        // Visibility.Hidden keeps each segment's layout slot. Hiding
                        // WhiteGeometry20 therefore leaves a gap in its place instead of sliding
                        // the other segments along, and the same holds for every Hidden write
                        // below. Here the gap sits in the top slot for any ratio over 100%,
                        // whether it is 101% or 300%.
                        WhiteGeometry20.Visibility = Visibility.Hidden;
                        // The nineteen Visible writes run from WhiteGeometry19 down to
                        // WhiteGeometry1. WPF lays out and renders at dispatcher priorities lower
                        // than Normal, so the bar is redrawn only after this whole delegate
                        // returns. The order of writes within a band never shows on screen; only
                        // the final set of twenty-one values matters.
                        WhiteGeometry19.Visibility = Visibility.Visible;
                        WhiteGeometry18.Visibility = Visibility.Visible;
                        WhiteGeometry17.Visibility = Visibility.Visible;
                        WhiteGeometry16.Visibility = Visibility.Visible;
                        WhiteGeometry15.Visibility = Visibility.Visible;
                        WhiteGeometry14.Visibility = Visibility.Visible;
                        WhiteGeometry13.Visibility = Visibility.Visible;
                        WhiteGeometry12.Visibility = Visibility.Visible;
                        WhiteGeometry11.Visibility = Visibility.Visible;
                        WhiteGeometry10.Visibility = Visibility.Visible;
                        WhiteGeometry9.Visibility = Visibility.Visible;
                        WhiteGeometry8.Visibility = Visibility.Visible;
                        WhiteGeometry7.Visibility = Visibility.Visible;
                        WhiteGeometry6.Visibility = Visibility.Visible;
                        WhiteGeometry5.Visibility = Visibility.Visible;
                        WhiteGeometry4.Visibility = Visibility.Visible;
                        WhiteGeometry3.Visibility = Visibility.Visible;
                        WhiteGeometry2.Visibility = Visibility.Visible;
                        // This is the last write of the over-rated branch. Control then leaves the
                        // else-if chain, skips the other display mode and returns from the
                        // delegate, so the frame is sent with PumpSpeedValue already clamped to
                        // 100.
                        WhiteGeometry1.Visibility = Visibility.Visible;
                    }

                    else if (sumPumpSpeed > 95.0f & sumPumpSpeed <= 100.0f)
                    {
                        // Bands are open at the lower edge and closed at the upper edge, because
                        // the tests use > below and <= above. Exactly 100.0 lands here and exactly
                        // 95.0 falls into the 90–95 band. For example, 1470 of 1500 is 98% and
                        // hides WhiteGeometry20.
                        WhiteGeometry.Visibility = Visibility.Hidden;
                        // The picture is identical to the over-rated branch above, so crossing
                        // rated speed in either direction changes only the readout and the frame,
                        // not the bar. Near the lower edge, 1436 of 1500 is 95.73%, which lands
                        // here and sends 96.
                        WhiteGeometry20.Visibility = Visibility.Hidden;
                        // Moving down from this band to 90–95 flips exactly two segments:
                        // WhiteGeometry20 becomes Visible and WhiteGeometry19 becomes Hidden.
                        // Every neighbouring pair of bands in this mode differs by the same kind
                        // of two-segment swap.
                        WhiteGeometry19.Visibility = Visibility.Visible;
                        WhiteGeometry18.Visibility = Visibility.Visible;
                        WhiteGeometry17.Visibility = Visibility.Visible;
                        WhiteGeometry16.Visibility = Visibility.Visible;
                        WhiteGeometry15.Visibility = Visibility.Visible;
                        WhiteGeometry14.Visibility = Visibility.Visible;
                        WhiteGeometry13.Visibility = Visibility.Visible;
                        WhiteGeometry12.Visibility = Visibility.Visible;
                        WhiteGeometry11.Visibility = Visibility.Visible;
                        WhiteGeometry10.Visibility = Visibility.Visible;
                        WhiteGeometry9.Visibility = Visibility.Visible;
                        WhiteGeometry8.Visibility = Visibility.Visible;
                        WhiteGeometry7.Visibility = Visibility.Visible;
                        WhiteGeometry6.Visibility = Visibility.Visible;
                        WhiteGeometry5.Visibility = Visibility.Visible;
                        WhiteGeometry4.Visibility = Visibility.Visible;
                        WhiteGeometry3.Visibility = Visibility.Visible;
                        WhiteGeometry2.Visibility = Visibility.Visible;
                        // End of the 95–100 band. A sample of exactly 1500 of 1500 is drawn here,
                        // and PumpSpeedValue is 100 without needing the clamp.
                        WhiteGeometry1.Visibility = Visibility.Visible;
                    }

                    else if (sumPumpSpeed > 90.0f & sumPumpSpeed <= 95.0f)
                    {
                        // 90–95% band, with segment 19 as the gap. For example, 1400 of 1500 is
                        // 93.3%.
                        WhiteGeometry.Visibility = Visibility.Hidden;
                        // Just above the lower edge, 1351 of 1500 is 90.07%. The bar hides
                        // WhiteGeometry19, while PumpSpeedValue rounds to 90, which is the value
                        // the device receives.
                        WhiteGeometry19.Visibility = Visibility.Hidden;
                        // WhiteGeometry20 is written Visible first because it is the segment the
                        // band above hides. The other eighteen follow from 18 down to 1, with 19
                        // skipped.
                        WhiteGeometry20.Visibility = Visibility.Visible;
                        WhiteGeometry18.Visibility = Visibility.Visible;
                        WhiteGeometry17.Visibility = Visibility.Visible;
                        WhiteGeometry16.Visibility = Visibility.Visible;
                        WhiteGeometry15.Visibility = Visibility.Visible;
                        WhiteGeometry14.Visibility = Visibility.Visible;
                        WhiteGeometry13.Visibility = Visibility.Visible;
                        WhiteGeometry12.Visibility = Visibility.Visible;
                        WhiteGeometry11.Visibility = Visibility.Visible;
                        WhiteGeometry10.Visibility = Visibility.Visible;
                        WhiteGeometry9.Visibility = Visibility.Visible;
                        WhiteGeometry8.Visibility = Visibility.Visible;
                        WhiteGeometry7.Visibility = Visibility.Visible;
                        WhiteGeometry6.Visibility = Visibility.Visible;
                        WhiteGeometry5.Visibility = Visibility.Visible;
                        WhiteGeometry4.Visibility = Visibility.Visible;
                        WhiteGeometry3.Visibility = Visibility.Visible;
                        WhiteGeometry2.Visibility = Visibility.Visible;
                        WhiteGeometry1.Visibility = Visibility.Visible;
                    }

                    else if (sumPumpSpeed > 85.0f & sumPumpSpeed <= 90.0f)
                    {
                        // 85–90% band, with segment 18 as the gap. For example, 1305 of 1500 is
                        // 87%.
                        WhiteGeometry.Visibility = Visibility.Hidden;
                        // 1276 of 1500 is 85.07%, which hides WhiteGeometry18 and sends 85. The
                        // band number 18 comes from 85.07 divided by 5, which is 17.01, rounded
                        // up.
                        WhiteGeometry18.Visibility = Visibility.Hidden;
                        // Compared with the 90–95 band, these writes differ only in which of 19
                        // and 18 is Hidden. 1349 of 1500 (89.93%) lands here and sends 90, the
                        // same value that 1351 sends from the band above.
                        WhiteGeometry20.Visibility = Visibility.Visible;
                        WhiteGeometry19.Visibility = Visibility.Visible;
                        WhiteGeometry17.Visibility = Visibility.Visible;
                        WhiteGeometry16.Visibility = Visibility.Visible;
                        WhiteGeometry15.Visibility = Visibility.Visible;
                        WhiteGeometry14.Visibility = Visibility.Visible;
                        WhiteGeometry13.Visibility = Visibility.Visible;
                        WhiteGeometry12.Visibility = Visibility.Visible;
                        WhiteGeometry11.Visibility = Visibility.Visible;
                        WhiteGeometry10.Visibility = Visibility.Visible;
                        WhiteGeometry9.Visibility = Visibility.Visible;
                        WhiteGeometry8.Visibility = Visibility.Visible;
                        WhiteGeometry7.Visibility = Visibility.Visible;
                        WhiteGeometry6.Visibility = Visibility.Visible;
                        WhiteGeometry5.Visibility = Visibility.Visible;
                        WhiteGeometry4.Visibility = Visibility.Visible;
                        WhiteGeometry3.Visibility = Visibility.Visible;
                        WhiteGeometry2.Visibility = Visibility.Visible;
                        WhiteGeometry1.Visibility = Visibility.Visible;
                    }

                    else if (sumPumpSpeed > 80.0f & sumPumpSpeed <= 85.0f)
                    {
                        // 80–85% band, with segment 17 as the gap. For example, 1230 of 1500 is
                        // 82%.
                        WhiteGeometry.Visibility = Visibility.Hidden;
                        // 1201 of 1500 is 80.07%, so the bar hides WhiteGeometry17 and the frame
                        // carries 80. A sample of 1274 (84.93%) also hides 17 but sends 85.
                        WhiteGeometry17.Visibility = Visibility.Hidden;
                        // From here down to WhiteGeometry1, every segment except 17 is Visible. A
                        // drop from the 85–90 band therefore shows WhiteGeometry18 again, which
                        // the previous sample may have hidden.
                        WhiteGeometry20.Visibility = Visibility.Visible;
                        WhiteGeometry19.Visibility = Visibility.Visible;
                        WhiteGeometry18.Visibility = Visibility.Visible;
                        WhiteGeometry16.Visibility = Visibility.Visible;
                        WhiteGeometry15.Visibility = Visibility.Visible;
                        WhiteGeometry14.Visibility = Visibility.Visible;
                        WhiteGeometry13.Visibility = Visibility.Visible;
                        WhiteGeometry12.Visibility = Visibility.Visible;
                        WhiteGeometry11.Visibility = Visibility.Visible;
                        WhiteGeometry10.Visibility = Visibility.Visible;
                        WhiteGeometry9.Visibility = Visibility.Visible;
                        WhiteGeometry8.Visibility = Visibility.Visible;
                        WhiteGeometry7.Visibility = Visibility.Visible;
                        WhiteGeometry6.Visibility = Visibility.Visible;
                        WhiteGeometry5.Visibility = Visibility.Visible;
                        WhiteGeometry4.Visibility = Visibility.Visible;
                        WhiteGeometry3.Visibility = Visibility.Visible;
                        WhiteGeometry2.Visibility = Visibility.Visible;
                        WhiteGeometry1.Visibility = Visibility.Visible;
                    }

                    else if (sumPumpSpeed > 75.0f & sumPumpSpeed <= 80.0f)
                    {
                        // 75–80% band, with segment 16 as the gap. Exactly 80.0% (1200 of 1500)
                        // lands here, not in 80–85.
                        WhiteGeometry.Visibility = Visibility.Hidden;
                        // 1126 of 1500 is 75.07%, with the gap at 16 and a device value of 75.
                        // Band 16 comes from 75.07 / 5 = 15.01, rounded up.
                        WhiteGeometry16.Visibility = Visibility.Hidden;
                        // With a rated speed of 1500, each band spans 75 rpm. The gap stays here
                        // for any sample from just above 1125 up to 1200. The readout changes on
                        // every sample, but the bar changes only when a 75 rpm edge is crossed.
                        WhiteGeometry20.Visibility = Visibility.Visible;
                        WhiteGeometry19.Visibility = Visibility.Visible;
                        WhiteGeometry18.Visibility = Visibility.Visible;
                        WhiteGeometry17.Visibility = Visibility.Visible;
                        WhiteGeometry15.Visibility = Visibility.Visible;
                        WhiteGeometry14.Visibility = Visibility.Visible;
                        WhiteGeometry13.Visibility = Visibility.Visible;
                        WhiteGeometry12.Visibility = Visibility.Visible;
                        WhiteGeometry11.Visibility = Visibility.Visible;
                        WhiteGeometry10.Visibility = Visibility.Visible;
                        WhiteGeometry9.Visibility = Visibility.Visible;
                        WhiteGeometry8.Visibility = Visibility.Visible;
                        WhiteGeometry7.Visibility = Visibility.Visible;
                        WhiteGeometry6.Visibility = Visibility.Visible;
                        WhiteGeometry5.Visibility = Visibility.Visible;
                        WhiteGeometry4.Visibility = Visibility.Visible;
                        WhiteGeometry3.Visibility = Visibility.Visible;
                        WhiteGeometry2.Visibility = Visibility.Visible;
                        WhiteGeometry1.Visibility = Visibility.Visible;
                    }

                    else if (sumPumpSpeed > 70.0f & sumPumpSpeed <= 75.0f)
                    {
                        // 70–75% band, with segment 15 as the gap. For example, 1080 of 1500 is
                        // 72%.
                        WhiteGeometry.Visibility = Visibility.Hidden;
                        // 1124 of 1500 is 74.93%. The bar hides WhiteGeometry15, while
                        // PumpSpeedValue rounds up to 75, the same value that 1126 sends from the
                        // 75–80 band.
                        WhiteGeometry15.Visibility = Visibility.Hidden;
                        // Segments 20 to 16 are written Visible first, and then 14 down to 1. A
                        // sample falling from any higher band therefore clears that band's gap
                        // within this one delegate run.
                        WhiteGeometry20.Visibility = Visibility.Visible;
                        WhiteGeometry19.Visibility = Visibility.Visible;
                        WhiteGeometry18.Visibility = Visibility.Visible;
                        WhiteGeometry17.Visibility = Visibility.Visible;
                        WhiteGeometry16.Visibility = Visibility.Visible;
                        WhiteGeometry14.Visibility = Visibility.Visible;
                        WhiteGeometry13.Visibility = Visibility.Visible;
                        WhiteGeometry12.Visibility = Visibility.Visible;
                        WhiteGeometry11.Visibility = Visibility.Visible;
                        WhiteGeometry10.Visibility = Visibility.Visible;
                        WhiteGeometry9.Visibility = Visibility.Visible;
                        WhiteGeometry8.Visibility = Visibility.Visible;
                        WhiteGeometry7.Visibility = Visibility.Visible;
                        WhiteGeometry6.Visibility = Visibility.Visible;
                        WhiteGeometry5.Visibility = Visibility.Visible;
                        WhiteGeometry4.Visibility = Visibility.Visible;
                        WhiteGeometry3.Visibility = Visibility.Visible;
                        WhiteGeometry2.Visibility = Visibility.Visible;
                        WhiteGeometry1.Visibility = Visibility.Visible;
                    }

                    else if (sumPumpSpeed > 65.0f & sumPumpSpeed <= 70.0f)
                    {
                        // 65–70% band, with segment 14 as the gap. For example, 1005 of 1500 is
                        // 67%.
                        WhiteGeometry.Visibility = Visibility.Hidden;
                        // 976 of 1500 is 65.07%, with the gap at 14 and a device value of 65. With
                        // a rated speed of 1000, v = 680 would also land here, since 68% lies
                        // between 65 and 70; only the ratio decides the band.
                        WhiteGeometry14.Visibility = Visibility.Hidden;
                        // Rising from 60–65 into this band hides 14 and shows 13 again. Those are
                        // the only two segments whose value actually changes.
                        WhiteGeometry20.Visibility = Visibility.Visible;
                        WhiteGeometry19.Visibility = Visibility.Visible;
                        WhiteGeometry18.Visibility = Visibility.Visible;
                        WhiteGeometry17.Visibility = Visibility.Visible;
                        WhiteGeometry16.Visibility = Visibility.Visible;
                        WhiteGeometry15.Visibility = Visibility.Visible;
                        WhiteGeometry13.Visibility = Visibility.Visible;
                        WhiteGeometry12.Visibility = Visibility.Visible;
                        WhiteGeometry11.Visibility = Visibility.Visible;
                        WhiteGeometry10.Visibility = Visibility.Visible;
                        WhiteGeometry9.Visibility = Visibility.Visible;
                        WhiteGeometry8.Visibility = Visibility.Visible;
                        WhiteGeometry7.Visibility = Visibility.Visible;
                        WhiteGeometry6.Visibility = Visibility.Visible;
                        WhiteGeometry5.Visibility = Visibility.Visible;
                        WhiteGeometry4.Visibility = Visibility.Visible;
                        WhiteGeometry3.Visibility = Visibility.Visible;
                        WhiteGeometry2.Visibility = Visibility.Visible;
                        WhiteGeometry1.Visibility = Visibility.Visible;
                    }
                    else if (sumPumpSpeed > 60.0f & sumPumpSpeed <= 65.0f)
                    {
                        // 60–65% band, with segment 13 as the gap. For example, 930 of 1500 is
                        // 62%.
                        WhiteGeometry.Visibility = Visibility.Hidden;
                        // 974 of 1500 is 64.93%, so the gap is at 13 and the frame gets 65. A
                        // sample of 976 sends the same 65 while the bar shows the 65–70 gap at 14.
                        WhiteGeometry13.Visibility = Visibility.Hidden;
                        // Segments 20 to 14 come first, then 12 down to 1. The skipped name, 13,
                        // is the only numbered segment this band hides.
                        WhiteGeometry20.Visibility = Visibility.Visible;
                        WhiteGeometry19.Visibility = Visibility.Visible;
                        WhiteGeometry18.Visibility = Visibility.Visible;
                        WhiteGeometry17.Visibility = Visibility.Visible;
                        WhiteGeometry16.Visibility = Visibility.Visible;
                        WhiteGeometry15.Visibility = Visibility.Visible;
                        WhiteGeometry14.Visibility = Visibility.Visible;
                        WhiteGeometry12.Visibility = Visibility.Visible;
                        WhiteGeometry11.Visibility = Visibility.Visible;
                        WhiteGeometry10.Visibility = Visibility.Visible;
                        WhiteGeometry9.Visibility = Visibility.Visible;
                        WhiteGeometry8.Visibility = Visibility.Visible;
                        WhiteGeometry7.Visibility = Visibility.Visible;
                        WhiteGeometry6.Visibility = Visibility.Visible;
                        WhiteGeometry5.Visibility = Visibility.Visible;
                        WhiteGeometry4.Visibility = Visibility.Visible;
                        WhiteGeometry3.Visibility = Visibility.Visible;
                        WhiteGeometry2.Visibility = Visibility.Visible;
                        WhiteGeometry1.Visibility = Visibility.Visible;
                    }
                    else if (sumPumpSpeed > 55.0f & sumPumpSpeed <= 60.0f)
                    {
                        // 55–60% band, with segment 12 as the gap. For example, 870 of 1500 is
                        // 58%.
                        WhiteGeometry.Visibility = Visibility.Hidden;
                        // 899 of 1500 is 59.93%, with the gap at 12 and a frame value of 60. A
                        // sample of 901 (60.07%) would move the gap to 13 and still send 60.
                        WhiteGeometry12.Visibility = Visibility.Hidden;
                        // Falling from 60–65 into this band flips 13 to Visible and 12 to Hidden.
                        // The readout text, set before this chain, has already changed by then.
                        WhiteGeometry20.Visibility = Visibility.Visible;
                        WhiteGeometry19.Visibility = Visibility.Visible;
                        WhiteGeometry18.Visibility = Visibility.Visible;
                        WhiteGeometry17.Visibility = Visibility.Visible;
                        WhiteGeometry16.Visibility = Visibility.Visible;
                        WhiteGeometry15.Visibility = Visibility.Visible;
                        WhiteGeometry14.Visibility = Visibility.Visible;
                        WhiteGeometry13.Visibility = Visibility.Visible;
                        WhiteGeometry11.Visibility = Visibility.Visible;
                        WhiteGeometry10.Visibility = Visibility.Visible;
                        WhiteGeometry9.Visibility = Visibility.Visible;
                        WhiteGeometry8.Visibility = Visibility.Visible;
                        WhiteGeometry7.Visibility = Visibility.Visible;
                        WhiteGeometry6.Visibility = Visibility.Visible;
                        WhiteGeometry5.Visibility = Visibility.Visible;
                        WhiteGeometry4.Visibility = Visibility.Visible;
                        WhiteGeometry3.Visibility = Visibility.Visible;
                        WhiteGeometry2.Visibility = Visibility.Visible;
                        WhiteGeometry1.Visibility = Visibility.Visible;
                    }
                    else if (sumPumpSpeed > 50.0f & sumPumpSpeed <= 55.0f)
                    {
                        // 50–55% band, with segment 11 as the gap. For example, 780 of 1500 is
                        // 52%.
                        WhiteGeometry.Visibility = Visibility.Hidden;
                        // 824 of 1500 is 54.93%, so the gap is at 11 and PumpSpeedValue is 55. A
                        // sample of 826 is 55.07%, which belongs to 55–60 with the gap at 12, yet
                        // it also sends 55.
                        WhiteGeometry11.Visibility = Visibility.Hidden;
                        // After this write, segments 20 down to 12 are Visible. The list then
                        // resumes at 10, leaving 11 as the only numbered segment that is Hidden.
                        WhiteGeometry20.Visibility = Visibility.Visible;
                        WhiteGeometry19.Visibility = Visibility.Visible;
                        WhiteGeometry18.Visibility = Visibility.Visible;
                        WhiteGeometry17.Visibility = Visibility.Visible;
                        WhiteGeometry16.Visibility = Visibility.Visible;
                        WhiteGeometry15.Visibility = Visibility.Visible;
                        WhiteGeometry14.Visibility = Visibility.Visible;
                        WhiteGeometry13.Visibility = Visibility.Visible;
                        WhiteGeometry12.Visibility = Visibility.Visible;
                        WhiteGeometry10.Visibility = Visibility.Visible;
                        WhiteGeometry9.Visibility = Visibility.Visible;
                        WhiteGeometry8.Visibility = Visibility.Visible;
                        WhiteGeometry7.Visibility = Visibility.Visible;
                        WhiteGeometry6.Visibility = Visibility.Visible;
                        WhiteGeometry5.Visibility = Visibility.Visible;
                        WhiteGeometry4.Visibility = Visibility.Visible;
                        WhiteGeometry3.Visibility = Visibility.Visible;
                        WhiteGeometry2.Visibility = Visibility.Visible;
                        WhiteGeometry1.Visibility = Visibility.Visible;
                    }
                    else if (sumPumpSpeed > 45.0f & sumPumpSpeed <= 50.0f)
                    {
                        // 45–50% band, with segment 10 as the gap. Exactly half of rated speed
                        // (750 of 1500) lands here.
                        WhiteGeometry.Visibility = Visibility.Hidden;
                        // 676 of 1500 is 45.07%, with the gap at 10 and a frame value of 45. Band
                        // 10 comes from 45.07 / 5 = 9.01, rounded up.
                        WhiteGeometry10.Visibility = Visibility.Hidden;
                        // Halfway down the bar the pattern is unchanged. Every numbered segment
                        // except this band's own is Visible, so the bar shows nineteen segments
                        // whenever a band matches.
                        WhiteGeometry20.Visibility = Visibility.Visible;
                        WhiteGeometry19.Visibility = Visibility.Visible;
                        WhiteGeometry18.Visibility = Visibility.Visible;
                        WhiteGeometry17.Visibility = Visibility.Visible;
                        WhiteGeometry16.Visibility = Visibility.Visible;
                        WhiteGeometry15.Visibility = Visibility.Visible;
                        WhiteGeometry14.Visibility = Visibility.Visible;
                        WhiteGeometry13.Visibility = Visibility.Visible;
                        WhiteGeometry12.Visibility = Visibility.Visible;
                        WhiteGeometry11.Visibility = Visibility.Visible;
                        WhiteGeometry9.Visibility = Visibility.Visible;
                        WhiteGeometry8.Visibility = Visibility.Visible;
                        WhiteGeometry7.Visibility = Visibility.Visible;
                        WhiteGeometry6.Visibility = Visibility.Visible;
                        WhiteGeometry5.Visibility = Visibility.Visible;
                        WhiteGeometry4.Visibility = Visibility.Visible;
                        WhiteGeometry3.Visibility = Visibility.Visible;
                        WhiteGeometry2.Visibility = Visibility.Visible;
                        WhiteGeometry1.Visibility = Visibility.Visible;
                    }

                    else if (sumPumpSpeed > 40.0f & sumPumpSpeed <= 45.0f)
                    {
                        // 40–45% band, with segment 9 as the gap. For example, 630 of 1500 is 42%.
                        WhiteGeometry.Visibility = Visibility.Hidden;
                        // 674 of 1500 is 44.93%, with the gap at 9 and a device value of 45. That
                        // is the same value 676 sends while its gap is at 10.
                        WhiteGeometry9.Visibility = Visibility.Hidden;
                        // WhiteGeometry10, hidden by the band just above, is among the Visible
                        // writes that follow. A speed sliding from 46% to 44% therefore moves the
                        // gap down by one slot.
                        WhiteGeometry20.Visibility = Visibility.Visible;
                        WhiteGeometry19.Visibility = Visibility.Visible;
                        WhiteGeometry18.Visibility = Visibility.Visible;
                        WhiteGeometry17.Visibility = Visibility.Visible;
                        WhiteGeometry16.Visibility = Visibility.Visible;
                        WhiteGeometry15.Visibility = Visibility.Visible;
                        WhiteGeometry14.Visibility = Visibility.Visible;
                        WhiteGeometry13.Visibility = Visibility.Visible;
                        WhiteGeometry12.Visibility = Visibility.Visible;
                        WhiteGeometry11.Visibility = Visibility.Visible;
                        WhiteGeometry10.Visibility = Visibility.Visible;
                        WhiteGeometry8.Visibility = Visibility.Visible;
                        WhiteGeometry7.Visibility = Visibility.Visible;
                        WhiteGeometry6.Visibility = Visibility.Visible;
                        WhiteGeometry5.Visibility = Visibility.Visible;
                        WhiteGeometry4.Visibility = Visibility.Visible;
                        WhiteGeometry3.Visibility = Visibility.Visible;
                        WhiteGeometry2.Visibility = Visibility.Visible;
                        WhiteGeometry1.Visibility = Visibility.Visible;
                    }

                    else if (sumPumpSpeed > 35.0f & sumPumpSpeed <= 40.0f)
                    {
                        // 35–40% band, with segment 8 as the gap. For example, 555 of 1500 is 37%.
                        WhiteGeometry.Visibility = Visibility.Hidden;
                        // 526 of 1500 is 35.07%, with the gap at 8 and a frame value of 35.
                        WhiteGeometry8.Visibility = Visibility.Hidden;
                        // With a rated speed of 3000, a sample of 1060 gives 35.33% and lands here
                        // as well. The band depends only on the ratio, not on the absolute speed.
                        WhiteGeometry20.Visibility = Visibility.Visible;
                        WhiteGeometry19.Visibility = Visibility.Visible;
                        WhiteGeometry18.Visibility = Visibility.Visible;
                        WhiteGeometry17.Visibility = Visibility.Visible;
                        WhiteGeometry16.Visibility = Visibility.Visible;
                        WhiteGeometry15.Visibility = Visibility.Visible;
                        WhiteGeometry14.Visibility = Visibility.Visible;
                        WhiteGeometry13.Visibility = Visibility.Visible;
                        WhiteGeometry12.Visibility = Visibility.Visible;
                        WhiteGeometry11.Visibility = Visibility.Visible;
                        WhiteGeometry10.Visibility = Visibility.Visible;
                        WhiteGeometry9.Visibility = Visibility.Visible;
                        WhiteGeometry7.Visibility = Visibility.Visible;
                        WhiteGeometry6.Visibility = Visibility.Visible;
                        WhiteGeometry5.Visibility = Visibility.Visible;
                        WhiteGeometry4.Visibility = Visibility.Visible;
                        WhiteGeometry3.Visibility = Visibility.Visible;
                        WhiteGeometry2.Visibility = Visibility.Visible;
                        WhiteGeometry1.Visibility = Visibility.Visible;
                    }

                    else if (sumPumpSpeed > 30.0f & sumPumpSpeed <= 35.0f)
                    {
                        // 30–35% band, with segment 7 as the gap. For example, 495 of 1500 is 33%.
                        WhiteGeometry.Visibility = Visibility.Hidden;
                        // 524 of 1500 is 34.93%, with the gap at 7 and a device value of 35.
                        WhiteGeometry7.Visibility = Visibility.Hidden;
                        // Rising from 25–30 into this band shows WhiteGeometry6 again and hides 7.
                        // Near that edge, 451 of 1500 is 30.07%, which hides 7 but sends only 30.
                        WhiteGeometry20.Visibility = Visibility.Visible;
                        WhiteGeometry19.Visibility = Visibility.Visible;
                        WhiteGeometry18.Visibility = Visibility.Visible;
                        WhiteGeometry17.Visibility = Visibility.Visible;
                        WhiteGeometry16.Visibility = Visibility.Visible;
                        WhiteGeometry15.Visibility = Visibility.Visible;
                        WhiteGeometry14.Visibility = Visibility.Visible;
                        WhiteGeometry13.Visibility = Visibility.Visible;
                        WhiteGeometry12.Visibility = Visibility.Visible;
                        WhiteGeometry11.Visibility = Visibility.Visible;
                        WhiteGeometry10.Visibility = Visibility.Visible;
                        WhiteGeometry9.Visibility = Visibility.Visible;
                        WhiteGeometry8.Visibility = Visibility.Visible;
                        WhiteGeometry6.Visibility = Visibility.Visible;
                        WhiteGeometry5.Visibility = Visibility.Visible;
                        WhiteGeometry4.Visibility = Visibility.Visible;
                        WhiteGeometry3.Visibility = Visibility.Visible;
                        WhiteGeometry2.Visibility = Visibility.Visible;
                        WhiteGeometry1.Visibility = Visibility.Visible;
                    }

                    else if (sumPumpSpeed > 25.0f & sumPumpSpeed <= 30.0f)
                    {
                        // 25–30% band, with segment 6 as the gap. For example, 420 of 1500 is 28%.
                        WhiteGeometry.Visibility = Visibility.Hidden;
                        // 376 of 1500 is 25.07%, with the gap at 6 and a frame value of 25.
                        WhiteGeometry6.Visibility = Visibility.Hidden;
                        // Segments 20 to 7 are shown before 5 to 1. A sample of 449 (29.93%) also
                        // lands here and sends 30, the same value that 451 sends from the band
                        // above.
                        WhiteGeometry20.Visibility = Visibility.Visible;
                        WhiteGeometry19.Visibility = Visibility.Visible;
                        WhiteGeometry18.Visibility = Visibility.Visible;
                        WhiteGeometry17.Visibility = Visibility.Visible;
                        WhiteGeometry16.Visibility = Visibility.Visible;
                        WhiteGeometry15.Visibility = Visibility.Visible;
                        WhiteGeometry14.Visibility = Visibility.Visible;
                        WhiteGeometry13.Visibility = Visibility.Visible;
                        WhiteGeometry12.Visibility = Visibility.Visible;
                        WhiteGeometry11.Visibility = Visibility.Visible;
                        WhiteGeometry10.Visibility = Visibility.Visible;
                        WhiteGeometry9.Visibility = Visibility.Visible;
                        WhiteGeometry8.Visibility = Visibility.Visible;
                        WhiteGeometry7.Visibility = Visibility.Visible;
                        WhiteGeometry5.Visibility = Visibility.Visible;
                        WhiteGeometry4.Visibility = Visibility.Visible;
                        WhiteGeometry3.Visibility = Visibility.Visible;
                        WhiteGeometry2.Visibility = Visibility.Visible;
                        WhiteGeometry1.Visibility = Visibility.Visible;
                    }

                    else if (sumPumpSpeed > 20.0f & sumPumpSpeed <= 25.0f)
                    {
                        // 20–25% band, with segment 5 as the gap. For example, 330 of 1500 is 22%.
                        WhiteGeometry.Visibility = Visibility.Hidden;
                        // 374 of 1500 is 24.93%, with the gap at 5 and a device value of 25.
                        WhiteGeometry5.Visibility = Visibility.Hidden;
                        // The band number for 24.93% is 24.93 / 5 = 4.99, rounded up to 5, which
                        // matches this gap. The readout for the same sample shows 374.
                        WhiteGeometry20.Visibility = Visibility.Visible;
                        WhiteGeometry19.Visibility = Visibility.Visible;
                        WhiteGeometry18.Visibility = Visibility.Visible;
                        WhiteGeometry17.Visibility = Visibility.Visible;
                        WhiteGeometry16.Visibility = Visibility.Visible;
                        WhiteGeometry15.Visibility = Visibility.Visible;
                        WhiteGeometry14.Visibility = Visibility.Visible;
                        WhiteGeometry13.Visibility = Visibility.Visible;
                        WhiteGeometry12.Visibility = Visibility.Visible;
                        WhiteGeometry11.Visibility = Visibility.Visible;
                        WhiteGeometry10.Visibility = Visibility.Visible;
                        WhiteGeometry9.Visibility = Visibility.Visible;
                        WhiteGeometry8.Visibility = Visibility.Visible;
                        WhiteGeometry7.Visibility = Visibility.Visible;
                        WhiteGeometry6.Visibility = Visibility.Visible;
                        WhiteGeometry4.Visibility = Visibility.Visible;
                        WhiteGeometry3.Visibility = Visibility.Visible;
                        WhiteGeometry2.Visibility = Visibility.Visible;
                        WhiteGeometry1.Visibility = Visibility.Visible;
                    }

                    else if (sumPumpSpeed > 15.0f & sumPumpSpeed <= 20.0f)
                    {
                        // 15–20% band, with segment 4 as the gap. For example, 270 of 1500 is 18%.
                        WhiteGeometry.Visibility = Visibility.Hidden;
                        // 226 of 1500 is 15.07%, with the gap at 4 and a frame value of 15.
                        WhiteGeometry4.Visibility = Visibility.Hidden;
                        // Only 4 is skipped in the Visible run that follows. Segment 5, hidden by
                        // the band above, is shown again here.
                        WhiteGeometry20.Visibility = Visibility.Visible;
                        WhiteGeometry19.Visibility = Visibility.Visible;
                        WhiteGeometry18.Visibility = Visibility.Visible;
                        WhiteGeometry17.Visibility = Visibility.Visible;
                        WhiteGeometry16.Visibility = Visibility.Visible;
                        WhiteGeometry15.Visibility = Visibility.Visible;
                        WhiteGeometry14.Visibility = Visibility.Visible;
                        WhiteGeometry13.Visibility = Visibility.Visible;
                        WhiteGeometry12.Visibility = Visibility.Visible;
                        WhiteGeometry11.Visibility = Visibility.Visible;
                        WhiteGeometry10.Visibility = Visibility.Visible;
                        WhiteGeometry9.Visibility = Visibility.Visible;
                        WhiteGeometry8.Visibility = Visibility.Visible;
                        WhiteGeometry7.Visibility = Visibility.Visible;
                        WhiteGeometry6.Visibility = Visibility.Visible;
                        WhiteGeometry5.Visibility = Visibility.Visible;
                        WhiteGeometry3.Visibility = Visibility.Visible;
                        WhiteGeometry2.Visibility = Visibility.Visible;
                        WhiteGeometry1.Visibility = Visibility.Visible;
                    }

                    else if (sumPumpSpeed > 10.0f & sumPumpSpeed <= 15.0f)
                    {
                        // 10–15% band, with segment 3 as the gap. For example, 180 of 1500 is 12%.
                        WhiteGeometry.Visibility = Visibility.Hidden;
                        // 224 of 1500 is 14.93%, with the gap at 3 and a frame value of 15.
                        WhiteGeometry3.Visibility = Visibility.Hidden;
                        // At a rated speed of 1500, this band covers samples from 151 to 225. The
                        // readout can move across that whole span without the gap leaving
                        // WhiteGeometry3.
                        WhiteGeometry20.Visibility = Visibility.Visible;
                        WhiteGeometry19.Visibility = Visibility.Visible;
                        WhiteGeometry18.Visibility = Visibility.Visible;
                        WhiteGeometry17.Visibility = Visibility.Visible;
                        WhiteGeometry16.Visibility = Visibility.Visible;
                        WhiteGeometry15.Visibility = Visibility.Visible;
                        WhiteGeometry14.Visibility = Visibility.Visible;
                        WhiteGeometry13.Visibility = Visibility.Visible;
                        WhiteGeometry12.Visibility = Visibility.Visible;
                        WhiteGeometry11.Visibility = Visibility.Visible;
                        WhiteGeometry10.Visibility = Visibility.Visible;
                        WhiteGeometry9.Visibility = Visibility.Visible;
                        WhiteGeometry8.Visibility = Visibility.Visible;
                        WhiteGeometry7.Visibility = Visibility.Visible;
                        WhiteGeometry6.Visibility = Visibility.Visible;
                        WhiteGeometry5.Visibility = Visibility.Visible;
                        WhiteGeometry4.Visibility = Visibility.Visible;
                        WhiteGeometry2.Visibility = Visibility.Visible;
                        WhiteGeometry1.Visibility = Visibility.Visible;
                    }

                    else if (sumPumpSpeed > 5.0f & sumPumpSpeed <= 10.0f)
                    {
                        // 5–10% band, with segment 2 as the gap. For example, 120 of 1500 is 8%.
                        WhiteGeometry.Visibility = Visibility.Hidden;
                        // 76 of 1500 is 5.07%, so the gap is at 2 and PumpSpeedValue is 5.
                        WhiteGeometry2.Visibility = Visibility.Hidden;
                        // WhiteGeometry1 is the last Visible write in this band. That write is
                        // what clears the gap left by the 0–5 band when the speed rises.
                        WhiteGeometry20.Visibility = Visibility.Visible;
                        WhiteGeometry19.Visibility = Visibility.Visible;
                        WhiteGeometry18.Visibility = Visibility.Visible;
                        WhiteGeometry17.Visibility = Visibility.Visible;
                        WhiteGeometry16.Visibility = Visibility.Visible;
                        WhiteGeometry15.Visibility = Visibility.Visible;
                        WhiteGeometry14.Visibility = Visibility.Visible;
                        WhiteGeometry13.Visibility = Visibility.Visible;
                        WhiteGeometry12.Visibility = Visibility.Visible;
                        WhiteGeometry11.Visibility = Visibility.Visible;
                        WhiteGeometry10.Visibility = Visibility.Visible;
                        WhiteGeometry9.Visibility = Visibility.Visible;
                        WhiteGeometry8.Visibility = Visibility.Visible;
                        WhiteGeometry7.Visibility = Visibility.Visible;
                        WhiteGeometry6.Visibility = Visibility.Visible;
                        WhiteGeometry5.Visibility = Visibility.Visible;
                        WhiteGeometry4.Visibility = Visibility.Visible;
                        WhiteGeometry3.Visibility = Visibility.Visible;
                        WhiteGeometry1.Visibility = Visibility.Visible;
                    }

                    else if (sumPumpSpeed > 0.0f & sumPumpSpeed <= 5.0f)
                    {
                        // The lowest band starts just above zero, so any positive speed, however
                        // small, hides WhiteGeometry1. A speed of exactly 0, or a negative one,
                        // matches no band at all. The bar then keeps the segments left by the
                        // previous sample; only the readout changes.
                        WhiteGeometry.Visibility = Visibility.Hidden;
                        // 1 of 1500 is 0.07%, so the gap moves to WhiteGeometry1 while
                        // PumpSpeedValue rounds to 0. The device is sent 0 even though the bar
                        // shows the lowest band. Samples up to 7 of 1500 (0.47%) send 0, and 8
                        // (0.53%) sends 1.
                        WhiteGeometry1.Visibility = Visibility.Hidden;
                        // This block writes WhiteGeometry20 down to WhiteGeometry2 as Visible and
                        // has no Visible write for WhiteGeometry1, since that segment is the gap.
                        WhiteGeometry20.Visibility = Visibility.Visible;
                        WhiteGeometry19.Visibility = Visibility.Visible;
                        WhiteGeometry18.Visibility = Visibility.Visible;
                        WhiteGeometry17.Visibility = Visibility.Visible;
                        WhiteGeometry16.Visibility = Visibility.Visible;
                        WhiteGeometry15.Visibility = Visibility.Visible;
                        WhiteGeometry14.Visibility = Visibility.Visible;
                        WhiteGeometry13.Visibility = Visibility.Visible;
                        WhiteGeometry12.Visibility = Visibility.Visible;
                        WhiteGeometry11.Visibility = Visibility.Visible;
                        WhiteGeometry10.Visibility = Visibility.Visible;
                        WhiteGeometry9.Visibility = Visibility.Visible;
                        WhiteGeometry8.Visibility = Visibility.Visible;
                        WhiteGeometry7.Visibility = Visibility.Visible;
                        WhiteGeometry6.Visibility = Visibility.Visible;
                        WhiteGeometry5.Visibility = Visibility.Visible;
                        WhiteGeometry4.Visibility = Visibility.Visible;
                        WhiteGeometry3.Visibility = Visibility.Visible;
                        // Last write of the Display 0 chain. A sample of exactly 0 skips every
                        // branch, so any gap the previous sample left, such as WhiteGeometry13
                        // after a 62% sample, is still shown next to a readout of 0.
                        WhiteGeometry2.Visibility = Visibility.Visible;
                    }
                }

                else
                {
                    // Any Display value other than 0 uses this mode, negative values included.
                    // Segments 1 to N are hidden and segments N+1 to 20 are Visible, where N is
                    // the band number from the percentage divided by 5 and rounded up. At 62%, N
                    // is 13, so WhiteGeometry1–13 are hidden and 14–20 are shown. The 95–100 band
                    // hides all twenty, and the 0–5 band hides only WhiteGeometry1.
                    if (sumPumpSpeed > 100.0f)
                    {
                        // The frame for such a sample still carries 100 from the earlier clamp on
                        // PumpSpeedValue. In this mode both the bar and the device value stop
                        // changing above rated speed.
                        sumPumpSpeed = 100.0f;
                        // Above rated speed, every segment is hidden, which is the same state as a
                        // full 95–100 band.
                        WhiteGeometry.Visibility = Visibility.Hidden;
                        // In this mode the number of Hidden numbered segments equals the band
                        // number. It grows from 1 in the lowest band to all twenty here.
                        WhiteGeometry20.Visibility = Visibility.Hidden;
                        WhiteGeometry19.Visibility = Visibility.Hidden;
                        WhiteGeometry18.Visibility = Visibility.Hidden;
                        WhiteGeometry17.Visibility = Visibility.Hidden;
                        WhiteGeometry16.Visibility = Visibility.Hidden;
                        WhiteGeometry15.Visibility = Visibility.Hidden;
                        WhiteGeometry14.Visibility = Visibility.Hidden;
                        WhiteGeometry13.Visibility = Visibility.Hidden;
                        WhiteGeometry12.Visibility = Visibility.Hidden;
                        WhiteGeometry11.Visibility = Visibility.Hidden;
                        WhiteGeometry10.Visibility = Visibility.Hidden;
                        WhiteGeometry9.Visibility = Visibility.Hidden;
                        WhiteGeometry8.Visibility = Visibility.Hidden;
                        WhiteGeometry7.Visibility = Visibility.Hidden;
                        WhiteGeometry6.Visibility = Visibility.Hidden;
                        WhiteGeometry5.Visibility = Visibility.Hidden;
                        WhiteGeometry4.Visibility = Visibility.Hidden;
                        WhiteGeometry3.Visibility = Visibility.Hidden;
                        WhiteGeometry2.Visibility = Visibility.Hidden;
                        // Control falls through to the next test instead of leaving the branch,
                        // because that test is a separate if and not part of an else chain.
                        WhiteGeometry1.Visibility = Visibility.Hidden;
                    }

                    // This test is a separate if, not an else-if. After the clamp above sets
                    // 100.0, it is also true, so a speed over rated speed passes through both
                    // blocks. Both write the same all-hidden state, so the result matches a single
                    // block. Exactly 100.0 and anything down to just above 95.0 arrive here
                    // directly.
                    if (sumPumpSpeed > 95.0f & sumPumpSpeed <= 100.0f)
                    {
                        // 1436 of 1500 (95.73%) enters here directly with PumpSpeedValue 96, and
                        // 1494 (99.6%) enters with 100. The Hidden count is 20, the band number
                        // from 95.73 / 5 = 19.15, rounded up.
                        WhiteGeometry.Visibility = Visibility.Hidden;
                        // All twenty-one elements are set Hidden. The single-gap mode never
                        // reaches this state; there, nineteen segments are shown whenever a band
                        // matches.
                        WhiteGeometry20.Visibility = Visibility.Hidden;
                        WhiteGeometry19.Visibility = Visibility.Hidden;
                        WhiteGeometry18.Visibility = Visibility.Hidden;
                        WhiteGeometry17.Visibility = Visibility.Hidden;
                        WhiteGeometry16.Visibility = Visibility.Hidden;
                        WhiteGeometry15.Visibility = Visibility.Hidden;
                        WhiteGeometry14.Visibility = Visibility.Hidden;
                        WhiteGeometry13.Visibility = Visibility.Hidden;
                        WhiteGeometry12.Visibility = Visibility.Hidden;
                        WhiteGeometry11.Visibility = Visibility.Hidden;
                        WhiteGeometry10.Visibility = Visibility.Hidden;
                        WhiteGeometry9.Visibility = Visibility.Hidden;
                        WhiteGeometry8.Visibility = Visibility.Hidden;
                        WhiteGeometry7.Visibility = Visibility.Hidden;
                        WhiteGeometry6.Visibility = Visibility.Hidden;
                        WhiteGeometry5.Visibility = Visibility.Hidden;
                        WhiteGeometry4.Visibility = Visibility.Hidden;
                        WhiteGeometry3.Visibility = Visibility.Hidden;
                        WhiteGeometry2.Visibility = Visibility.Hidden;
                        // Last write of this block. For an over-rated sample, this is the second
                        // time each element has been set Hidden within the same delegate run.
                        WhiteGeometry1.Visibility = Visibility.Hidden;
                    }

                    else if (sumPumpSpeed > 90.0f & sumPumpSpeed <= 95.0f)
                    {
                        // 90–95% band: only WhiteGeometry20 stays visible. For example, 1400 of
                        // 1500 is 93.3%.
                        WhiteGeometry.Visibility = Visibility.Hidden;
                        // 1351 of 1500 (90.07%) hides 19 segments and sends 90. Going down from
                        // 95–100 to this band changes only WhiteGeometry20, from Hidden to
                        // Visible.
                        WhiteGeometry20.Visibility = Visibility.Visible;
                        // Nineteen Hidden writes follow, from 19 down to 1. The band number 19
                        // comes from 90.07 / 5 = 18.01, rounded up.
                        WhiteGeometry19.Visibility = Visibility.Hidden;
                        WhiteGeometry18.Visibility = Visibility.Hidden;
                        WhiteGeometry17.Visibility = Visibility.Hidden;
                        WhiteGeometry16.Visibility = Visibility.Hidden;
                        WhiteGeometry15.Visibility = Visibility.Hidden;
                        WhiteGeometry14.Visibility = Visibility.Hidden;
                        WhiteGeometry13.Visibility = Visibility.Hidden;
                        WhiteGeometry12.Visibility = Visibility.Hidden;
                        WhiteGeometry11.Visibility = Visibility.Hidden;
                        WhiteGeometry10.Visibility = Visibility.Hidden;
                        WhiteGeometry9.Visibility = Visibility.Hidden;
                        WhiteGeometry8.Visibility = Visibility.Hidden;
                        WhiteGeometry7.Visibility = Visibility.Hidden;
                        WhiteGeometry6.Visibility = Visibility.Hidden;
                        WhiteGeometry5.Visibility = Visibility.Hidden;
                        WhiteGeometry4.Visibility = Visibility.Hidden;
                        WhiteGeometry3.Visibility = Visibility.Hidden;
                        WhiteGeometry2.Visibility = Visibility.Hidden;
                        WhiteGeometry1.Visibility = Visibility.Hidden;
                    }

                    else if (sumPumpSpeed > 85.0f & sumPumpSpeed <= 90.0f)
                    {
                        // 85–90% band: segments 19 and 20 stay visible. For example, 1305 of 1500
                        // is 87%.
                        WhiteGeometry.Visibility = Visibility.Hidden;
                        // 1276 of 1500 (85.07%) hides 18 segments and sends 85. A sample of 1349
                        // (89.93%) also lands here and sends 90.
                        WhiteGeometry20.Visibility = Visibility.Visible;
                        WhiteGeometry19.Visibility = Visibility.Visible;
                        // From here down, all eighteen writes are Hidden. The only change from the
                        // 90–95 band is WhiteGeometry19 turning Visible.
                        WhiteGeometry18.Visibility = Visibility.Hidden;
                        WhiteGeometry17.Visibility = Visibility.Hidden;
                        WhiteGeometry16.Visibility = Visibility.Hidden;
                        WhiteGeometry15.Visibility = Visibility.Hidden;
                        WhiteGeometry14.Visibility = Visibility.Hidden;
                        WhiteGeometry13.Visibility = Visibility.Hidden;
                        WhiteGeometry12.Visibility = Visibility.Hidden;
                        WhiteGeometry11.Visibility = Visibility.Hidden;
                        WhiteGeometry10.Visibility = Visibility.Hidden;
                        WhiteGeometry9.Visibility = Visibility.Hidden;
                        WhiteGeometry8.Visibility = Visibility.Hidden;
                        WhiteGeometry7.Visibility = Visibility.Hidden;
                        WhiteGeometry6.Visibility = Visibility.Hidden;
                        WhiteGeometry5.Visibility = Visibility.Hidden;
                        WhiteGeometry4.Visibility = Visibility.Hidden;
                        WhiteGeometry3.Visibility = Visibility.Hidden;
                        WhiteGeometry2.Visibility = Visibility.Hidden;
                        WhiteGeometry1.Visibility = Visibility.Hidden;
                    }

                    else if (sumPumpSpeed > 80.0f & sumPumpSpeed <= 85.0f)
                    {
                        // 80–85% band: segments 18 to 20 stay visible. For example, 1230 of 1500
                        // is 82%.
                        WhiteGeometry.Visibility = Visibility.Hidden;
                        // 1201 of 1500 (80.07%) hides 17 segments and sends 80. A sample of 1274
                        // (84.93%) hides the same 17 and sends 85.
                        WhiteGeometry20.Visibility = Visibility.Visible;
                        WhiteGeometry19.Visibility = Visibility.Visible;
                        WhiteGeometry18.Visibility = Visibility.Visible;
                        // The split between Visible and Hidden moves by one segment for every 5%.
                        // In this band it falls between 18 and 17.
                        WhiteGeometry17.Visibility = Visibility.Hidden;
                        WhiteGeometry16.Visibility = Visibility.Hidden;
                        WhiteGeometry15.Visibility = Visibility.Hidden;
                        WhiteGeometry14.Visibility = Visibility.Hidden;
                        WhiteGeometry13.Visibility = Visibility.Hidden;
                        WhiteGeometry12.Visibility = Visibility.Hidden;
                        WhiteGeometry11.Visibility = Visibility.Hidden;
                        WhiteGeometry10.Visibility = Visibility.Hidden;
                        WhiteGeometry9.Visibility = Visibility.Hidden;
                        WhiteGeometry8.Visibility = Visibility.Hidden;
                        WhiteGeometry7.Visibility = Visibility.Hidden;
                        WhiteGeometry6.Visibility = Visibility.Hidden;
                        WhiteGeometry5.Visibility = Visibility.Hidden;
                        WhiteGeometry4.Visibility = Visibility.Hidden;
                        WhiteGeometry3.Visibility = Visibility.Hidden;
                        WhiteGeometry2.Visibility = Visibility.Hidden;
                        WhiteGeometry1.Visibility = Visibility.Hidden;
                    }

                    else if (sumPumpSpeed > 75.0f & sumPumpSpeed <= 80.0f)
                    {
                        // 75–80% band: segments 17 to 20 stay visible. Exactly 80.0% lands here.
                        WhiteGeometry.Visibility = Visibility.Hidden;
                        // 1126 of 1500 (75.07%) hides 16 segments and sends 75. Rising into 80–85
                        // would also hide WhiteGeometry17, the only element that changes.
                        WhiteGeometry20.Visibility = Visibility.Visible;
                        WhiteGeometry19.Visibility = Visibility.Visible;
                        WhiteGeometry18.Visibility = Visibility.Visible;
                        WhiteGeometry17.Visibility = Visibility.Visible;
                        // Sixteen Hidden writes, from 16 down to 1, end the block, while 17 to 20
                        // above stay Visible.
                        WhiteGeometry16.Visibility = Visibility.Hidden;
                        WhiteGeometry15.Visibility = Visibility.Hidden;
                        WhiteGeometry14.Visibility = Visibility.Hidden;
                        WhiteGeometry13.Visibility = Visibility.Hidden;
                        WhiteGeometry12.Visibility = Visibility.Hidden;
                        WhiteGeometry11.Visibility = Visibility.Hidden;
                        WhiteGeometry10.Visibility = Visibility.Hidden;
                        WhiteGeometry9.Visibility = Visibility.Hidden;
                        WhiteGeometry8.Visibility = Visibility.Hidden;
                        WhiteGeometry7.Visibility = Visibility.Hidden;
                        WhiteGeometry6.Visibility = Visibility.Hidden;
                        WhiteGeometry5.Visibility = Visibility.Hidden;
                        WhiteGeometry4.Visibility = Visibility.Hidden;
                        WhiteGeometry3.Visibility = Visibility.Hidden;
                        WhiteGeometry2.Visibility = Visibility.Hidden;
                        WhiteGeometry1.Visibility = Visibility.Hidden;
                    }

                    else if (sumPumpSpeed > 70.0f & sumPumpSpeed <= 75.0f)
                    {
                        // 70–75% band: segments 16 to 20 stay visible. For example, 1080 of 1500
                        // is 72%.
                        WhiteGeometry.Visibility = Visibility.Hidden;
                        // 1124 of 1500 (74.93%) hides 15 segments and sends 75. That is the same
                        // value as 1126 in the band above, which hides 16.
                        WhiteGeometry20.Visibility = Visibility.Visible;
                        WhiteGeometry19.Visibility = Visibility.Visible;
                        WhiteGeometry18.Visibility = Visibility.Visible;
                        WhiteGeometry17.Visibility = Visibility.Visible;
                        WhiteGeometry16.Visibility = Visibility.Visible;
                        // The number of Visible segments, five here, is 20 minus the band number
                        // 15.
                        WhiteGeometry15.Visibility = Visibility.Hidden;
                        WhiteGeometry14.Visibility = Visibility.Hidden;
                        WhiteGeometry13.Visibility = Visibility.Hidden;
                        WhiteGeometry12.Visibility = Visibility.Hidden;
                        WhiteGeometry11.Visibility = Visibility.Hidden;
                        WhiteGeometry10.Visibility = Visibility.Hidden;
                        WhiteGeometry9.Visibility = Visibility.Hidden;
                        WhiteGeometry8.Visibility = Visibility.Hidden;
                        WhiteGeometry7.Visibility = Visibility.Hidden;
                        WhiteGeometry6.Visibility = Visibility.Hidden;
                        WhiteGeometry5.Visibility = Visibility.Hidden;
                        WhiteGeometry4.Visibility = Visibility.Hidden;
                        WhiteGeometry3.Visibility = Visibility.Hidden;
                        WhiteGeometry2.Visibility = Visibility.Hidden;
                        WhiteGeometry1.Visibility = Visibility.Hidden;
                    }
                    else if (sumPumpSpeed > 65.0f & sumPumpSpeed <= 70.0f)
                    {
                        // 65–70% band: segments 15 to 20 stay visible. For example, 1005 of 1500
                        // is 67%.
                        WhiteGeometry.Visibility = Visibility.Hidden;
                        // 976 of 1500 (65.07%) hides 14 segments and sends 65.
                        WhiteGeometry20.Visibility = Visibility.Visible;
                        WhiteGeometry19.Visibility = Visibility.Visible;
                        WhiteGeometry18.Visibility = Visibility.Visible;
                        WhiteGeometry17.Visibility = Visibility.Visible;
                        WhiteGeometry16.Visibility = Visibility.Visible;
                        WhiteGeometry15.Visibility = Visibility.Visible;
                        // Band 14 comes from 65.07 / 5 = 13.01, rounded up. Six segments, 15 to
                        // 20, remain Visible.
                        WhiteGeometry14.Visibility = Visibility.Hidden;
                        WhiteGeometry13.Visibility = Visibility.Hidden;
                        WhiteGeometry12.Visibility = Visibility.Hidden;
                        WhiteGeometry11.Visibility = Visibility.Hidden;
                        WhiteGeometry10.Visibility = Visibility.Hidden;
                        WhiteGeometry9.Visibility = Visibility.Hidden;
                        WhiteGeometry8.Visibility = Visibility.Hidden;
                        WhiteGeometry7.Visibility = Visibility.Hidden;
                        WhiteGeometry6.Visibility = Visibility.Hidden;
                        WhiteGeometry5.Visibility = Visibility.Hidden;
                        WhiteGeometry4.Visibility = Visibility.Hidden;
                        WhiteGeometry3.Visibility = Visibility.Hidden;
                        WhiteGeometry2.Visibility = Visibility.Hidden;
                        WhiteGeometry1.Visibility = Visibility.Hidden;
                    }
                    else if (sumPumpSpeed > 60.0f & sumPumpSpeed <= 65.0f)
                    {
                        // 60–65% band: segments 14 to 20 stay visible. For example, 930 of 1500 is
                        // 62%.
                        WhiteGeometry.Visibility = Visibility.Hidden;
                        // 974 of 1500 (64.93%) hides 13 segments and sends 65. In the Display 0
                        // mode, the same sample hides only WhiteGeometry13 among the numbered
                        // segments.
                        WhiteGeometry20.Visibility = Visibility.Visible;
                        WhiteGeometry19.Visibility = Visibility.Visible;
                        WhiteGeometry18.Visibility = Visibility.Visible;
                        WhiteGeometry17.Visibility = Visibility.Visible;
                        WhiteGeometry16.Visibility = Visibility.Visible;
                        WhiteGeometry15.Visibility = Visibility.Visible;
                        WhiteGeometry14.Visibility = Visibility.Visible;
                        // Seven segments, 14 to 20, are Visible, then thirteen are Hidden. Moving
                        // down from 65–70 into this band shows only segment 14 again.
                        WhiteGeometry13.Visibility = Visibility.Hidden;
                        WhiteGeometry12.Visibility = Visibility.Hidden;
                        WhiteGeometry11.Visibility = Visibility.Hidden;
                        WhiteGeometry10.Visibility = Visibility.Hidden;
                        WhiteGeometry9.Visibility = Visibility.Hidden;
                        WhiteGeometry8.Visibility = Visibility.Hidden;
                        WhiteGeometry7.Visibility = Visibility.Hidden;
                        WhiteGeometry6.Visibility = Visibility.Hidden;
                        WhiteGeometry5.Visibility = Visibility.Hidden;
                        WhiteGeometry4.Visibility = Visibility.Hidden;
                        WhiteGeometry3.Visibility = Visibility.Hidden;
                        WhiteGeometry2.Visibility = Visibility.Hidden;
                        WhiteGeometry1.Visibility = Visibility.Hidden;
                    }
                    else if (sumPumpSpeed > 55.0f & sumPumpSpeed <= 60.0f)
                    {
                        // 55–60% band: segments 13 to 20 stay visible. For example, 870 of 1500 is
                        // 58%.
                        WhiteGeometry.Visibility = Visibility.Hidden;
                        // 899 of 1500 (59.93%) hides 12 segments and sends 60. A sample of 901
                        // (60.07%) belongs to the band above and also sends 60.
                        WhiteGeometry20.Visibility = Visibility.Visible;
                        WhiteGeometry19.Visibility = Visibility.Visible;
                        WhiteGeometry18.Visibility = Visibility.Visible;
                        WhiteGeometry17.Visibility = Visibility.Visible;
                        WhiteGeometry16.Visibility = Visibility.Visible;
                        WhiteGeometry15.Visibility = Visibility.Visible;
                        WhiteGeometry14.Visibility = Visibility.Visible;
                        WhiteGeometry13.Visibility = Visibility.Visible;
                        // Eight segments, 13 to 20, are Visible, then twelve are Hidden. The
                        // boundary sits one slot lower than in the 60–65 band.
                        WhiteGeometry12.Visibility = Visibility.Hidden;
                        WhiteGeometry11.Visibility = Visibility.Hidden;
                        WhiteGeometry10.Visibility = Visibility.Hidden;
                        WhiteGeometry9.Visibility = Visibility.Hidden;
                        WhiteGeometry8.Visibility = Visibility.Hidden;
                        WhiteGeometry7.Visibility = Visibility.Hidden;
                        WhiteGeometry6.Visibility = Visibility.Hidden;
                        WhiteGeometry5.Visibility = Visibility.Hidden;
                        WhiteGeometry4.Visibility = Visibility.Hidden;
                        WhiteGeometry3.Visibility = Visibility.Hidden;
                        WhiteGeometry2.Visibility = Visibility.Hidden;
                        WhiteGeometry1.Visibility = Visibility.Hidden;
                    }
                    else if (sumPumpSpeed > 50.0f & sumPumpSpeed <= 55.0f)
                    {
                        // 50–55% band: segments 12 to 20 stay visible. For example, 780 of 1500 is
                        // 52%.
                        WhiteGeometry.Visibility = Visibility.Hidden;
                        // 824 of 1500 (54.93%) hides 11 segments and sends 55.
                        WhiteGeometry20.Visibility = Visibility.Visible;
                        WhiteGeometry19.Visibility = Visibility.Visible;
                        WhiteGeometry18.Visibility = Visibility.Visible;
                        WhiteGeometry17.Visibility = Visibility.Visible;
                        WhiteGeometry16.Visibility = Visibility.Visible;
                        WhiteGeometry15.Visibility = Visibility.Visible;
                        WhiteGeometry14.Visibility = Visibility.Visible;
                        WhiteGeometry13.Visibility = Visibility.Visible;
                        WhiteGeometry12.Visibility = Visibility.Visible;
                        // From this write down, eleven segments are Hidden, and the nine from 12
                        // to 20 are Visible. Rising past 55% flips only segment 12.
                        WhiteGeometry11.Visibility = Visibility.Hidden;
                        WhiteGeometry10.Visibility = Visibility.Hidden;
                        WhiteGeometry9.Visibility = Visibility.Hidden;
                        WhiteGeometry8.Visibility = Visibility.Hidden;
                        WhiteGeometry7.Visibility = Visibility.Hidden;
                        WhiteGeometry6.Visibility = Visibility.Hidden;
                        WhiteGeometry5.Visibility = Visibility.Hidden;
                        WhiteGeometry4.Visibility = Visibility.Hidden;
                        WhiteGeometry3.Visibility = Visibility.Hidden;
                        WhiteGeometry2.Visibility = Visibility.Hidden;
                        WhiteGeometry1.Visibility = Visibility.Hidden;
                    }
                    else if (sumPumpSpeed > 45.0f & sumPumpSpeed <= 50.0f)
                    {
                        // 45–50% band: segments 11 to 20 stay visible. Exactly half of rated speed
                        // lands here.
                        WhiteGeometry.Visibility = Visibility.Hidden;
                        // 676 of 1500 (45.07%) hides 10 segments and sends 45. Here the Visible
                        // and Hidden sets split evenly, ten each.
                        WhiteGeometry20.Visibility = Visibility.Visible;
                        WhiteGeometry19.Visibility = Visibility.Visible;
                        WhiteGeometry18.Visibility = Visibility.Visible;
                        WhiteGeometry17.Visibility = Visibility.Visible;
                        WhiteGeometry16.Visibility = Visibility.Visible;
                        WhiteGeometry15.Visibility = Visibility.Visible;
                        WhiteGeometry14.Visibility = Visibility.Visible;
                        WhiteGeometry13.Visibility = Visibility.Visible;
                        WhiteGeometry12.Visibility = Visibility.Visible;
                        WhiteGeometry11.Visibility = Visibility.Visible;
                        // Band 10 comes from 45.07 / 5 = 9.01, rounded up. A fall below 45% shows
                        // only WhiteGeometry10 again.
                        WhiteGeometry10.Visibility = Visibility.Hidden;
                        WhiteGeometry9.Visibility = Visibility.Hidden;
                        WhiteGeometry8.Visibility = Visibility.Hidden;
                        WhiteGeometry7.Visibility = Visibility.Hidden;
                        WhiteGeometry6.Visibility = Visibility.Hidden;
                        WhiteGeometry5.Visibility = Visibility.Hidden;
                        WhiteGeometry4.Visibility = Visibility.Hidden;
                        WhiteGeometry3.Visibility = Visibility.Hidden;
                        WhiteGeometry2.Visibility = Visibility.Hidden;
                        WhiteGeometry1.Visibility = Visibility.Hidden;
                    }

                    else if (sumPumpSpeed > 40.0f & sumPumpSpeed <= 45.0f)
                    {
                        // 40–45% band: segments 10 to 20 stay visible. For example, 630 of 1500 is
                        // 42%.
                        WhiteGeometry.Visibility = Visibility.Hidden;
                        // 674 of 1500 (44.93%) hides 9 segments and sends 45, the same value as
                        // 676 in the band above, which hides 10.
                        WhiteGeometry20.Visibility = Visibility.Visible;
                        WhiteGeometry19.Visibility = Visibility.Visible;
                        WhiteGeometry18.Visibility = Visibility.Visible;
                        WhiteGeometry17.Visibility = Visibility.Visible;
                        WhiteGeometry16.Visibility = Visibility.Visible;
                        WhiteGeometry15.Visibility = Visibility.Visible;
                        WhiteGeometry14.Visibility = Visibility.Visible;
                        WhiteGeometry13.Visibility = Visibility.Visible;
                        WhiteGeometry12.Visibility = Visibility.Visible;
                        WhiteGeometry11.Visibility = Visibility.Visible;
                        WhiteGeometry10.Visibility = Visibility.Visible;
                        // Eleven segments, 10 to 20, are Visible, then nine are Hidden from 9 down
                        // to 1.
                        WhiteGeometry9.Visibility = Visibility.Hidden;
                        WhiteGeometry8.Visibility = Visibility.Hidden;
                        WhiteGeometry7.Visibility = Visibility.Hidden;
                        WhiteGeometry6.Visibility = Visibility.Hidden;
                        WhiteGeometry5.Visibility = Visibility.Hidden;
                        WhiteGeometry4.Visibility = Visibility.Hidden;
                        WhiteGeometry3.Visibility = Visibility.Hidden;
                        WhiteGeometry2.Visibility = Visibility.Hidden;
                        WhiteGeometry1.Visibility = Visibility.Hidden;
                    }

                    else if (sumPumpSpeed > 35.0f & sumPumpSpeed <= 40.0f)
                    {
                        // 35–40% band: segments 9 to 20 stay visible. For example, 555 of 1500 is
                        // 37%.
                        WhiteGeometry.Visibility = Visibility.Hidden;
                        // 526 of 1500 (35.07%) hides 8 segments and sends 35.
                        WhiteGeometry20.Visibility = Visibility.Visible;
                        WhiteGeometry19.Visibility = Visibility.Visible;
                        WhiteGeometry18.Visibility = Visibility.Visible;
                        WhiteGeometry17.Visibility = Visibility.Visible;
                        WhiteGeometry16.Visibility = Visibility.Visible;
                        WhiteGeometry15.Visibility = Visibility.Visible;
                        WhiteGeometry14.Visibility = Visibility.Visible;
                        WhiteGeometry13.Visibility = Visibility.Visible;
                        WhiteGeometry12.Visibility = Visibility.Visible;
                        WhiteGeometry11.Visibility = Visibility.Visible;
                        WhiteGeometry10.Visibility = Visibility.Visible;
                        WhiteGeometry9.Visibility = Visibility.Visible;
                        // With a rated speed of 3000, this band would cover samples above 1050 up
                        // to 1200. Only the ratio picks the branch.
                        WhiteGeometry8.Visibility = Visibility.Hidden;
                        WhiteGeometry7.Visibility = Visibility.Hidden;
                        WhiteGeometry6.Visibility = Visibility.Hidden;
                        WhiteGeometry5.Visibility = Visibility.Hidden;
                        WhiteGeometry4.Visibility = Visibility.Hidden;
                        WhiteGeometry3.Visibility = Visibility.Hidden;
                        WhiteGeometry2.Visibility = Visibility.Hidden;
                        WhiteGeometry1.Visibility = Visibility.Hidden;
                    }

                    else if (sumPumpSpeed > 30.0f & sumPumpSpeed <= 35.0f)
                    {
                        // 30–35% band: segments 8 to 20 stay visible. For example, 495 of 1500 is
                        // 33%.
                        WhiteGeometry.Visibility = Visibility.Hidden;
                        // 524 of 1500 (34.93%) hides 7 segments and sends 35. A sample of 451
                        // (30.07%) also hides 7 and sends 30.
                        WhiteGeometry20.Visibility = Visibility.Visible;
                        WhiteGeometry19.Visibility = Visibility.Visible;
                        WhiteGeometry18.Visibility = Visibility.Visible;
                        WhiteGeometry17.Visibility = Visibility.Visible;
                        WhiteGeometry16.Visibility = Visibility.Visible;
                        WhiteGeometry15.Visibility = Visibility.Visible;
                        WhiteGeometry14.Visibility = Visibility.Visible;
                        WhiteGeometry13.Visibility = Visibility.Visible;
                        WhiteGeometry12.Visibility = Visibility.Visible;
                        WhiteGeometry11.Visibility = Visibility.Visible;
                        WhiteGeometry10.Visibility = Visibility.Visible;
                        WhiteGeometry9.Visibility = Visibility.Visible;
                        WhiteGeometry8.Visibility = Visibility.Visible;
                        // Thirteen segments, 8 to 20, are Visible, then seven are Hidden.
                        WhiteGeometry7.Visibility = Visibility.Hidden;
                        WhiteGeometry6.Visibility = Visibility.Hidden;
                        WhiteGeometry5.Visibility = Visibility.Hidden;
                        WhiteGeometry4.Visibility = Visibility.Hidden;
                        WhiteGeometry3.Visibility = Visibility.Hidden;
                        WhiteGeometry2.Visibility = Visibility.Hidden;
                        WhiteGeometry1.Visibility = Visibility.Hidden;
                    }

                    else if (sumPumpSpeed > 25.0f & sumPumpSpeed <= 30.0f)
                    {
                        // 25–30% band: segments 7 to 20 stay visible. For example, 420 of 1500 is
                        // 28%.
                        WhiteGeometry.Visibility = Visibility.Hidden;
                        // 376 of 1500 (25.07%) hides 6 segments and sends 25.
                        WhiteGeometry20.Visibility = Visibility.Visible;
                        WhiteGeometry19.Visibility = Visibility.Visible;
                        WhiteGeometry18.Visibility = Visibility.Visible;
                        WhiteGeometry17.Visibility = Visibility.Visible;
                        WhiteGeometry16.Visibility = Visibility.Visible;
                        WhiteGeometry15.Visibility = Visibility.Visible;
                        WhiteGeometry14.Visibility = Visibility.Visible;
                        WhiteGeometry13.Visibility = Visibility.Visible;
                        WhiteGeometry12.Visibility = Visibility.Visible;
                        WhiteGeometry11.Visibility = Visibility.Visible;
                        WhiteGeometry10.Visibility = Visibility.Visible;
                        WhiteGeometry9.Visibility = Visibility.Visible;
                        WhiteGeometry8.Visibility = Visibility.Visible;
                        WhiteGeometry7.Visibility = Visibility.Visible;
                        // Band 6 comes from 25.07 / 5 = 5.01, rounded up. Rising into 30–35 would
                        // add only WhiteGeometry7 to the Hidden set.
                        WhiteGeometry6.Visibility = Visibility.Hidden;
                        WhiteGeometry5.Visibility = Visibility.Hidden;
                        WhiteGeometry4.Visibility = Visibility.Hidden;
                        WhiteGeometry3.Visibility = Visibility.Hidden;
                        WhiteGeometry2.Visibility = Visibility.Hidden;
                        WhiteGeometry1.Visibility = Visibility.Hidden;
                    }

                    else if (sumPumpSpeed > 20.0f & sumPumpSpeed <= 25.0f)
                    {
                        // 20–25% band: segments 6 to 20 stay visible. For example, 330 of 1500 is
                        // 22%.
                        WhiteGeometry.Visibility = Visibility.Hidden;
                        // 374 of 1500 (24.93%) hides 5 segments and sends 25.
                        WhiteGeometry20.Visibility = Visibility.Visible;
                        WhiteGeometry19.Visibility = Visibility.Visible;
                        WhiteGeometry18.Visibility = Visibility.Visible;
                        WhiteGeometry17.Visibility = Visibility.Visible;
                        WhiteGeometry16.Visibility = Visibility.Visible;
                        WhiteGeometry15.Visibility = Visibility.Visible;
                        WhiteGeometry14.Visibility = Visibility.Visible;
                        WhiteGeometry13.Visibility = Visibility.Visible;
                        WhiteGeometry12.Visibility = Visibility.Visible;
                        WhiteGeometry11.Visibility = Visibility.Visible;
                        WhiteGeometry10.Visibility = Visibility.Visible;
                        WhiteGeometry9.Visibility = Visibility.Visible;
                        WhiteGeometry8.Visibility = Visibility.Visible;
                        WhiteGeometry7.Visibility = Visibility.Visible;
                        WhiteGeometry6.Visibility = Visibility.Visible;
                        // Fifteen segments, 6 to 20, are Visible, then five are Hidden from 5 down
                        // to 1.
                        WhiteGeometry5.Visibility = Visibility.Hidden;
                        WhiteGeometry4.Visibility = Visibility.Hidden;
                        WhiteGeometry3.Visibility = Visibility.Hidden;
                        WhiteGeometry2.Visibility = Visibility.Hidden;
                        WhiteGeometry1.Visibility = Visibility.Hidden;
                    }

                    else if (sumPumpSpeed > 15.0f & sumPumpSpeed <= 20.0f)
                    {
                        // 15–20% band: segments 5 to 20 stay visible. For example, 270 of 1500 is
                        // 18%.
                        WhiteGeometry.Visibility = Visibility.Hidden;
                        // 226 of 1500 (15.07%) hides 4 segments and sends 15.
                        WhiteGeometry20.Visibility = Visibility.Visible;
                        WhiteGeometry19.Visibility = Visibility.Visible;
                        WhiteGeometry18.Visibility = Visibility.Visible;
                        WhiteGeometry17.Visibility = Visibility.Visible;
                        WhiteGeometry16.Visibility = Visibility.Visible;
                        WhiteGeometry15.Visibility = Visibility.Visible;
                        WhiteGeometry14.Visibility = Visibility.Visible;
                        WhiteGeometry13.Visibility = Visibility.Visible;
                        WhiteGeometry12.Visibility = Visibility.Visible;
                        WhiteGeometry11.Visibility = Visibility.Visible;
                        WhiteGeometry10.Visibility = Visibility.Visible;
                        WhiteGeometry9.Visibility = Visibility.Visible;
                        WhiteGeometry8.Visibility = Visibility.Visible;
                        WhiteGeometry7.Visibility = Visibility.Visible;
                        WhiteGeometry6.Visibility = Visibility.Visible;
                        WhiteGeometry5.Visibility = Visibility.Visible;
                        // Sixteen segments are Visible, then four are Hidden. Falling into 10–15
                        // shows only WhiteGeometry4 again.
                        WhiteGeometry4.Visibility = Visibility.Hidden;
                        WhiteGeometry3.Visibility = Visibility.Hidden;
                        WhiteGeometry2.Visibility = Visibility.Hidden;
                        WhiteGeometry1.Visibility = Visibility.Hidden;
                    }

                    else if (sumPumpSpeed > 10.0f & sumPumpSpeed <= 15.0f)
                    {
                        // 224 of 1500 (14.93%) enters this band and sends 15. A sample of 151
                        // (10.07%) also lands here and sends 10.
                        WhiteGeometry.Visibility = Visibility.Hidden;
                        // The Visible writes run from 20 down to 4 before the three Hidden ones.
                        // Every band in this mode uses the same two-part order.
                        WhiteGeometry20.Visibility = Visibility.Visible;
                        WhiteGeometry19.Visibility = Visibility.Visible;
                        WhiteGeometry18.Visibility = Visibility.Visible;
                        WhiteGeometry17.Visibility = Visibility.Visible;
                        WhiteGeometry16.Visibility = Visibility.Visible;
                        WhiteGeometry15.Visibility = Visibility.Visible;
                        WhiteGeometry14.Visibility = Visibility.Visible;
                        WhiteGeometry13.Visibility = Visibility.Visible;
                        WhiteGeometry12.Visibility = Visibility.Visible;
                        WhiteGeometry11.Visibility = Visibility.Visible;
                        WhiteGeometry10.Visibility = Visibility.Visible;
                        WhiteGeometry9.Visibility = Visibility.Visible;
                        WhiteGeometry8.Visibility = Visibility.Visible;
                        WhiteGeometry7.Visibility = Visibility.Visible;
                        WhiteGeometry6.Visibility = Visibility.Visible;
                        WhiteGeometry5.Visibility = Visibility.Visible;
                        WhiteGeometry4.Visibility = Visibility.Visible;
                        // 10–15% band: segments 1 to 3 are hidden and segments 4 to 20 are shown.
                        // For example, 180 of 1500 is 12%.
                        WhiteGeometry3.Visibility = Visibility.Hidden;
                        WhiteGeometry2.Visibility = Visibility.Hidden;
                        WhiteGeometry1.Visibility = Visibility.Hidden;
                    }

                    else if (sumPumpSpeed > 5.0f & sumPumpSpeed <= 10.0f)
                    {
                        // 5–10% band: only segments 1 and 2 are hidden. For example, 120 of 1500
                        // is 8%.
                        WhiteGeometry.Visibility = Visibility.Hidden;
                        // 76 of 1500 (5.07%) hides 2 segments and sends 5. A sample of 149 (9.93%)
                        // hides the same two and sends 10.
                        WhiteGeometry20.Visibility = Visibility.Visible;
                        WhiteGeometry19.Visibility = Visibility.Visible;
                        WhiteGeometry18.Visibility = Visibility.Visible;
                        WhiteGeometry17.Visibility = Visibility.Visible;
                        WhiteGeometry16.Visibility = Visibility.Visible;
                        WhiteGeometry15.Visibility = Visibility.Visible;
                        WhiteGeometry14.Visibility = Visibility.Visible;
                        WhiteGeometry13.Visibility = Visibility.Visible;
                        WhiteGeometry12.Visibility = Visibility.Visible;
                        WhiteGeometry11.Visibility = Visibility.Visible;
                        WhiteGeometry10.Visibility = Visibility.Visible;
                        WhiteGeometry9.Visibility = Visibility.Visible;
                        WhiteGeometry8.Visibility = Visibility.Visible;
                        WhiteGeometry7.Visibility = Visibility.Visible;
                        WhiteGeometry6.Visibility = Visibility.Visible;
                        WhiteGeometry5.Visibility = Visibility.Visible;
                        WhiteGeometry4.Visibility = Visibility.Visible;
                        WhiteGeometry3.Visibility = Visibility.Visible;
                        // Only two Hidden writes close the block. Dropping into 0–5 turns
                        // WhiteGeometry2 Visible and leaves 1 Hidden.
                        WhiteGeometry2.Visibility = Visibility.Hidden;
                        WhiteGeometry1.Visibility = Visibility.Hidden;
                    }

                    else if (sumPumpSpeed > 0.0f & sumPumpSpeed <= 5.0f)
                    {
                        // 0–5% band: only WhiteGeometry1 is hidden. As in the other mode, a zero
                        // or negative speed matches no band, and the bar keeps its previous state.
                        WhiteGeometry.Visibility = Visibility.Hidden;
                        // 1 of 1500 (0.07%) still enters this band and sends 0. Any positive
                        // sample below 8 rpm shows this band while the device receives 0.
                        WhiteGeometry20.Visibility = Visibility.Visible;
                        WhiteGeometry19.Visibility = Visibility.Visible;
                        WhiteGeometry18.Visibility = Visibility.Visible;
                        WhiteGeometry17.Visibility = Visibility.Visible;
                        WhiteGeometry16.Visibility = Visibility.Visible;
                        WhiteGeometry15.Visibility = Visibility.Visible;
                        WhiteGeometry14.Visibility = Visibility.Visible;
                        WhiteGeometry13.Visibility = Visibility.Visible;
                        WhiteGeometry12.Visibility = Visibility.Visible;
                        WhiteGeometry11.Visibility = Visibility.Visible;
                        WhiteGeometry10.Visibility = Visibility.Visible;
                        WhiteGeometry9.Visibility = Visibility.Visible;
                        WhiteGeometry8.Visibility = Visibility.Visible;
                        WhiteGeometry7.Visibility = Visibility.Visible;
                        WhiteGeometry6.Visibility = Visibility.Visible;
                        WhiteGeometry5.Visibility = Visibility.Visible;
                        WhiteGeometry4.Visibility = Visibility.Visible;
                        WhiteGeometry3.Visibility = Visibility.Visible;
                        WhiteGeometry2.Visibility = Visibility.Visible;
                        // Last write of this display mode. After it the delegate returns,
                        // Dispatcher.Invoke unblocks, and ShowPumpSpeed goes on to build the
                        // frame; an exception thrown by any write above would skip that step.
                        WhiteGeometry1.Visibility = Visibility.Hidden;
                    }
                }
            }));

            // SpeedGaugeBytes receives the clamped, rounded percentage PumpSpeedValue, not the
            // value the bar used. Its result is read at indexes 0 to 4, so it must hold at least
            // five items, or the next line throws IndexOutOfRangeException.
            var gaugeBytes = SpeedGaugeBytes(PumpSpeedValue);
            // Nine-byte packet. Byte 0 is 0 and byte 1 is 0x62, matching USB_62H in the method
            // name. Bytes 2 to 6 are gaugeBytes[0] to gaugeBytes[4], and bytes 7 and 8 are 0.
            var frame = new byte[] { 0, 0x62, gaugeBytes[0], gaugeBytes[1], gaugeBytes[2], gaugeBytes[3], gaugeBytes[4], 0, 0 };
            // Sent on every call in both display modes, only after the UI delegate has completed.
            // It runs on the calling thread, outside the dispatcher delegate.
            classUSBPort.USB_62H(frame);
        }
        #endregion
    }
}
