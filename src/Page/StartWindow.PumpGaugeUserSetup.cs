/*
 * Converts a requested pump speed into a whole-percent share of the configured maximum, redraws a
 * speed text box and a twenty-segment gauge to match, and sends that share to the device over USB.
 * Each call reads usersetup.UserSetup1 afresh, both the maximum speed and the display mode, and
 * copies the mode into the window field VaRpmSwitchImg_InitC. The drawing is held in the
 * Visibility of WhiteGeometry and WhiteGeometry1 to WhiteGeometry20, so every drawing branch
 * rewrites all of them, and a call that matches no branch leaves the previous drawing on screen.
 * Drawing finishes on the dispatcher before the frame built with FromInt32 goes to
 * classUSBPort.USB_62H.
 */
using CYVOTRA.Class;
using Newtonsoft.Json;
using System;
using System.Runtime.CompilerServices;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;
using System.Windows.Forms;
using System.Windows.Media.Animation;
using System.Windows.Threading;

using static CYVOTRA.Class.IEC62053_21;
using static CYVOTRA.Page.MeterInfoPage;
using static CYVOTRA.Page.SettingWindow;

namespace CYVOTRA.Page
{
    public partial class StartWindow : Window
    {

        /// <summary>
        /// Turns a requested speed v into a share of usersetup.UserSetup1.PumpSpeedRPM, then
        /// redraws the speed text and the 20-segment gauge on the dispatcher thread, then sends the
        /// speed command over USB. Nothing is sent until the drawing has finished.
        /// Dispatcher.Invoke passes an exception from the lambda back to the caller, so a failure
        /// while drawing stops the command from going out. Nothing here checks the sign of v.
        /// </summary>
        void ShowPumpSpeed(float v)
        {
            
            // Whole-percent share of the maximum speed. Only this value is sent to the device.
            // Because v is float, the division is floating-point. A zero PumpSpeedRPM therefore
            // gives Infinity, or NaN when v is also zero, rather than a DivideByZeroException.
            // Convert.ToInt32 then throws OverflowException, as it does for any result outside the
            // int range. Convert.ToInt32 rounds to the nearest integer and sends halves to the
            // even neighbour: 62.5 becomes 62 and 63.5 becomes 64. Example: v = 1500 with
            // PumpSpeedRPM = 3000 gives 0.5 * 100 = 50.
            int n = Convert.ToInt32((v / usersetup.UserSetup1.PumpSpeedRPM) * 100);
            // The same ratio, kept unrounded and unclamped. Only the gauge uses it, so the gauge
            // and the command can disagree near a band edge. Example: v = 1512 against 3000 gives
            // 50.4. n rounds to 50, but the gauge draws the band above 50 and up to 55. Float
            // arithmetic can also put a value that ought to be an exact multiple of 5 a hair above
            // it, which moves the gauge up one band.
            float SumPumpSpeed = (v / usersetup.UserSetup1.PumpSpeedRPM) * 100;
            int n2 = Convert.ToInt32(SumPumpSpeed);
            // Caps the commanded value, so the number sent is never above 100. There is no lower
            // bound. A negative v yields a negative n, which goes into the command unchanged.
            // Example: v = 3300 against 3000 gives 110, which is sent as 100.
            if (n >= 100)
            {
                // Reached for any n of 100 or more, so an exact 100 passes through unchanged.
                // Example with PumpSpeedRPM = 1600: v = 1600 gives exactly 100 and stays 100,
                // while v = 1700 gives 106.25, which Convert.ToInt32 makes 106 and this line
                // lowers to 100. The cap works on the already rounded integer. So 100.4 first
                // rounds to 100 and 100.6 first rounds to 101, and both end at 100.
                n = 100;
            }

            // WPF elements may only be touched on the thread that owns them, so all text and
            // segment changes go through the window's Dispatcher. Invoke is synchronous and this
            // method waits for the lambda to finish. That wait is what keeps the gauge update
            // ahead of the USB command at the end of the method.
            this.Dispatcher.Invoke(DispatcherPriority.Normal, (Action)(() =>
            {
                // Shows the requested speed itself, before any clamp, in both display modes. For
                // example, 3300 against a 3000 maximum still shows 3,300. Convert.ToInt32 rounds
                // half to even first, then N0 adds the current culture's group separator with no
                // decimals. So 1234.5 shows as 1,234 and 1235.5 as 1,236.
                TextBoxVaPumpSpeedInputNowNo.Text = string.Format("{0:N0}", Convert.ToInt32(v));

                // The display mode is read from the settings on every call, so a mode change takes
                // effect on the next speed update.
                VaRpmSwitchImg_InitC = usersetup.UserSetup1.Display;//顯示方式

                // A mode of 0 selects percentage mode; any other value selects speed mode. In
                // percentage mode the gauge is a marker: exactly one of WhiteGeometry1 to
                // WhiteGeometry20 is hidden and the other nineteen stay visible. For a value above
                // U - 5 and up to U, the hidden one is WhiteGeometry(U/5). So 50 hides
                // WhiteGeometry10 and 50.4 hides WhiteGeometry11. Every branch sets all 21
                // elements, because each call has to undo whatever the previous call hid.
                if (VaRpmSwitchImg_InitC == 0)//VaRpmSwitchImg_InitC == 0顯示百分比  
                {
                    // Anything above 100 draws the same marker as the band above 95 up to 100,
                    // with WhiteGeometry20 hidden. Example: 110 percent still shows only
                    // WhiteGeometry20 missing.
                    if (SumPumpSpeed > 100)//最大100%
                    {
                        // The lambda captures SumPumpSpeed, so this line writes the method's own
                        // local and the new value is still there after Invoke returns. Because the
                        // tests form one if/else-if chain, none of the lower bands is tested once
                        // this branch matches. Example with PumpSpeedRPM = 1600: v = 1700 gives
                        // 106.25 and enters here. The gauge draws the top-band marker, the text
                        // box still shows 1,700 under an English culture, and the command carries
                        // 100.
                        SumPumpSpeed = 100;
                        // Hidden keeps the element's layout slot, unlike Collapsed, so hiding one
                        // segment never moves its neighbours. WhiteGeometry is hidden in every
                        // percentage branch.
                        WhiteGeometry.Visibility = Visibility.Hidden;
                        // Hiding WhiteGeometry20 puts the marker on the top segment. Any value
                        // above 95 ends with this same drawing, whether it came through the
                        // over-range branch or the band above 95. So 96.875 (v = 1550 of 1600) and
                        // 106.25 (v = 1700 of 1600) draw identical gauges, while their commands
                        // carry 97 and 100.
                        WhiteGeometry20.Visibility = Visibility.Hidden;
                        // WhiteGeometry19 is set Visible explicitly because the previous call may
                        // have hidden it. Example: a call with 93.75 (v = 1500 of 1600) hides
                        // WhiteGeometry19. If the next call is 106.25 and this line were missing,
                        // WhiteGeometry19 and WhiteGeometry20 would both be hidden and the marker
                        // would look two segments wide.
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
                        // All twenty-one assignments run inside one dispatcher call, and WPF does
                        // not render while code is running on its UI thread, so the screen never
                        // shows a half-updated gauge. The order of the assignments within a branch
                        // therefore does not affect what is seen; only the final Visibility of
                        // each element counts.
                        WhiteGeometry1.Visibility = Visibility.Visible;
                    }
                    else if (SumPumpSpeed > 95 & SumPumpSpeed <= 100)
                    {
                        // Band above 95 up to 100: the marker sits on WhiteGeometry20. Each band
                        // test joins two bool comparisons with the non-short-circuit &, which for
                        // bools gives the same result as &&.
                        WhiteGeometry.Visibility = Visibility.Hidden;
                        // Example with PumpSpeedRPM = 1600: v = 1550 gives 96.875, which selects
                        // this band, and n becomes 97. v = 1600 gives exactly 100, which is not
                        // above 100, so it lands here rather than in the over-range branch. Its n
                        // is 100, and the cap leaves that value as it is. Both calls hide
                        // WhiteGeometry20.
                        WhiteGeometry20.Visibility = Visibility.Hidden;
                        // This band sets WhiteGeometry19 down to WhiteGeometry1 Visible. A marker
                        // left on any lower segment by an earlier call, such as WhiteGeometry10
                        // after a 50 percent call, is therefore cleared, and the gauge ends with
                        // exactly one numbered segment hidden.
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
                        WhiteGeometry1.Visibility = Visibility.Visible;
                    }
                    else if (SumPumpSpeed > 90 & SumPumpSpeed <= 95)
                    {
                        // Band above 90 up to 95: the marker moves to WhiteGeometry19, so
                        // WhiteGeometry20 has to be made visible again here. Example: 2800 of 3000
                        // is about 93.3 and hides WhiteGeometry19.
                        WhiteGeometry.Visibility = Visibility.Hidden;
                        // Example with PumpSpeedRPM = 1600: v = 1500 gives 93.75, which is above
                        // 90 and not above 95, so this branch runs and hides WhiteGeometry19.
                        // Convert.ToInt32 turns 93.75 into 94, so the command carries 94 while the
                        // gauge marks WhiteGeometry19.
                        WhiteGeometry19.Visibility = Visibility.Hidden;
                        // WhiteGeometry20 is made Visible straight after the marker is set,
                        // because a call in the top band or in the over-range branch leaves it
                        // hidden. Without this line, 106.25 followed by 93.75 would leave two
                        // adjacent segments hidden.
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
                    else if (SumPumpSpeed > 85 & SumPumpSpeed <= 90)
                    {
                        // Band above 85 up to 90: the marker moves to WhiteGeometry18. Example
                        // with PumpSpeedRPM = 3000: v = 2625 gives exactly 87.5, because 2625 /
                        // 3000 is 0.875 and both that quotient and 87.5 are exact in float.
                        // Convert.ToInt32 sends the half to the even neighbour, so the command
                        // carries 88.
                        WhiteGeometry.Visibility = Visibility.Hidden;
                        WhiteGeometry18.Visibility = Visibility.Hidden;
                        // WhiteGeometry20 and WhiteGeometry19 are both made visible here, because
                        // a previous call in either of the two bands above may have hidden one of
                        // them. The same pattern repeats in every lower band, with the list of
                        // restored segments above the marker growing by one each time.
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
                    else if (SumPumpSpeed > 80 & SumPumpSpeed <= 85)
                    {
                        // Band above 80 up to 85: the marker is WhiteGeometry17. Example with
                        // PumpSpeedRPM = 1600: v = 1300 gives 81.25, so WhiteGeometry17 is hidden
                        // and n is 81. A value of exactly 85 would also land here, since each band
                        // includes its upper edge and excludes its lower one.
                        WhiteGeometry.Visibility = Visibility.Hidden;
                        WhiteGeometry17.Visibility = Visibility.Hidden;
                        // Between two neighbouring bands only two lines differ: the new marker's
                        // line is Hidden and the old marker's line is Visible. Every other element
                        // is set Visible in both. Moving the marker down one band is therefore the
                        // same as swapping those two settings.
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
                    else if (SumPumpSpeed > 75 & SumPumpSpeed <= 80)
                    {
                        // Band above 75 up to 80: WhiteGeometry16 carries the marker. Example with
                        // PumpSpeedRPM = 1600: v = 1250 gives 78.125, which is above 75 and not
                        // above 80, and n rounds it to 78.
                        WhiteGeometry.Visibility = Visibility.Hidden;
                        WhiteGeometry16.Visibility = Visibility.Hidden;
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
                    else if (SumPumpSpeed > 70 & SumPumpSpeed <= 75)
                    {
                        // Band above 70 up to 75: WhiteGeometry15 is hidden. Example with
                        // PumpSpeedRPM = 3000: v = 2250 gives 0.75, which is exact in float, so
                        // SumPumpSpeed is exactly 75. That fails the test for the band above 75
                        // and lands here, at the top of this band, and the command carries 75.
                        WhiteGeometry.Visibility = Visibility.Hidden;
                        WhiteGeometry15.Visibility = Visibility.Hidden;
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
                    else if (SumPumpSpeed > 65 & SumPumpSpeed <= 70)
                    {
                        // Band above 65 up to 70: WhiteGeometry14 is hidden. Example with
                        // PumpSpeedRPM = 1600: v = 1100 gives 68.75, so the marker is
                        // WhiteGeometry14 and n rounds 68.75 up to 69.
                        WhiteGeometry.Visibility = Visibility.Hidden;
                        WhiteGeometry14.Visibility = Visibility.Hidden;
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
                    else if (SumPumpSpeed > 60 & SumPumpSpeed <= 65)
                    {
                        // Band above 60 up to 65: WhiteGeometry13 is hidden. Example with
                        // PumpSpeedRPM = 1600: v = 1000 gives exactly 62.5, so the marker lands
                        // here. The command carries 62, because Convert.ToInt32 sends the half to
                        // the even neighbour.
                        WhiteGeometry.Visibility = Visibility.Hidden;
                        WhiteGeometry13.Visibility = Visibility.Hidden;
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
                    else if (SumPumpSpeed > 55 & SumPumpSpeed <= 60)
                    {
                        // Band above 55 up to 60: WhiteGeometry12 is hidden. Example with
                        // PumpSpeedRPM = 1600: v = 900 gives 56.25 and n is 56.
                        WhiteGeometry.Visibility = Visibility.Hidden;
                        WhiteGeometry12.Visibility = Visibility.Hidden;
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
                    else if (SumPumpSpeed > 50 & SumPumpSpeed <= 55)
                    {
                        // Band above 50 up to 55: WhiteGeometry11 is hidden. Example with
                        // PumpSpeedRPM = 1600: v = 850 gives 53.125 and n is 53. A value a little
                        // above 50, such as the 50.4 from v = 1512 of 3000, also lands here even
                        // though n rounds it down to 50.
                        WhiteGeometry.Visibility = Visibility.Hidden;
                        WhiteGeometry11.Visibility = Visibility.Hidden;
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
                    else if (SumPumpSpeed > 45 & SumPumpSpeed <= 50)
                    {
                        // Band above 45 up to 50: WhiteGeometry10 is hidden. 1500 of 3000 lands
                        // here exactly, because 0.5 * 100 is exact in float. It does not land in
                        // the band above 50.
                        WhiteGeometry.Visibility = Visibility.Hidden;
                        // Example with PumpSpeedRPM = 1600: v = 750 gives 46.875, which lands here
                        // with n = 47. v = 800 gives exactly 50, which also lands here, with n =
                        // 50. Both calls hide WhiteGeometry10.
                        WhiteGeometry10.Visibility = Visibility.Hidden;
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
                    else if (SumPumpSpeed > 40 & SumPumpSpeed <= 45)
                    {
                        // Band above 40 up to 45: WhiteGeometry9 is hidden. Example with
                        // PumpSpeedRPM = 1600: v = 700 gives 43.75, which is above 40 and not
                        // above 45, and n is 44.
                        WhiteGeometry.Visibility = Visibility.Hidden;
                        WhiteGeometry9.Visibility = Visibility.Hidden;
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
                    else if (SumPumpSpeed > 35 & SumPumpSpeed <= 40)
                    {
                        // Band above 35 up to 40: WhiteGeometry8 is hidden. Example with
                        // PumpSpeedRPM = 3000: v = 1125 gives exactly 37.5, because 1125 / 3000 is
                        // 0.375. Convert.ToInt32 sends the half to the even neighbour, so n is 38.
                        WhiteGeometry.Visibility = Visibility.Hidden;
                        WhiteGeometry8.Visibility = Visibility.Hidden;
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
                    else if (SumPumpSpeed > 30 & SumPumpSpeed <= 35)
                    {
                        // Band above 30 up to 35: WhiteGeometry7 is hidden. Example with
                        // PumpSpeedRPM = 1600: v = 500 gives 31.25 and n is 31.
                        WhiteGeometry.Visibility = Visibility.Hidden;
                        WhiteGeometry7.Visibility = Visibility.Hidden;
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
                    else if (SumPumpSpeed > 25 & SumPumpSpeed <= 30)
                    {
                        // Band above 25 up to 30: WhiteGeometry6 is hidden. Example with
                        // PumpSpeedRPM = 1600: v = 450 gives 28.125 and n is 28.
                        WhiteGeometry.Visibility = Visibility.Hidden;
                        WhiteGeometry6.Visibility = Visibility.Hidden;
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
                    else if (SumPumpSpeed > 20 & SumPumpSpeed <= 25)
                    {
                        // Band above 20 up to 25: WhiteGeometry5 is hidden. Example with
                        // PumpSpeedRPM = 3000: v = 750 gives 0.25, which is exact in float, so
                        // SumPumpSpeed is exactly 25. That is not above 25, so it lands here
                        // rather than one band higher, and n is 25.
                        WhiteGeometry.Visibility = Visibility.Hidden;
                        WhiteGeometry5.Visibility = Visibility.Hidden;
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
                    else if (SumPumpSpeed > 15 & SumPumpSpeed <= 20)
                    {
                        // Band above 15 up to 20: WhiteGeometry4 is hidden. Example with
                        // PumpSpeedRPM = 1600: v = 300 gives 18.75 and n rounds up to 19.
                        WhiteGeometry.Visibility = Visibility.Hidden;
                        WhiteGeometry4.Visibility = Visibility.Hidden;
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
                    else if (SumPumpSpeed > 10 & SumPumpSpeed <= 15)
                    {
                        // Band above 10 up to 15: WhiteGeometry3 is hidden. Example with
                        // PumpSpeedRPM = 3000: v = 375 gives exactly 12.5, because 375 / 3000 is
                        // 0.125. n is 12 after the half is rounded to the even neighbour.
                        WhiteGeometry.Visibility = Visibility.Hidden;
                        WhiteGeometry3.Visibility = Visibility.Hidden;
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
                    else if (SumPumpSpeed > 5 & SumPumpSpeed <= 10)
                    {
                        // Band above 5 up to 10: WhiteGeometry2 is hidden. Example: 240 of 3000
                        // gives 8.
                        WhiteGeometry.Visibility = Visibility.Hidden;
                        // Example with PumpSpeedRPM = 1600: v = 100 gives 6.25, so this band hides
                        // WhiteGeometry2 and n is 6.
                        WhiteGeometry2.Visibility = Visibility.Hidden;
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
                    else if (SumPumpSpeed > 0 & SumPumpSpeed <= 5)
                    {
                        // Lowest band, above 0 up to 5: WhiteGeometry1 is hidden. The chain has no
                        // final else, so zero, a negative value or NaN matches no branch. In that
                        // case every segment keeps the visibility left by the previous call. A
                        // speed of 0 therefore still shows the old marker, while the command below
                        // is sent with n = 0.
                        WhiteGeometry.Visibility = Visibility.Hidden;
                        // Example with PumpSpeedRPM = 1600: v = 50 gives 3.125, which hides
                        // WhiteGeometry1 with n = 3. Any positive result counts, however small. v
                        // = 1 against 3000 gives about 0.033, which is above 0 and lands here,
                        // while n rounds it to 0. The gauge then marks the lowest segment while
                        // the command carries 0.
                        WhiteGeometry1.Visibility = Visibility.Hidden;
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
                        // This branch sets WhiteGeometry20 down to WhiteGeometry2 Visible and
                        // skips WhiteGeometry1, which it hid above. All twenty-one elements are
                        // still written exactly once.
                        WhiteGeometry2.Visibility = Visibility.Visible;
                    }
                }
                else //轉速模式
                {
                    // Speed mode fills the gauge instead of marking it, and the number of visible
                    // segments falls as the speed rises. For a value above U - 5 and up to U,
                    // WhiteGeometry1 to WhiteGeometry(U/5) are hidden. WhiteGeometry(U/5 + 1) to
                    // WhiteGeometry20 are visible, which is 20 - U/5 segments. Example: 50 percent
                    // hides WhiteGeometry1 to WhiteGeometry10 and shows WhiteGeometry11 to
                    // WhiteGeometry20.
                    if (SumPumpSpeed > 100)//最大100%
                    {
                        // Speed mode lowers the captured local to 100 in the same way as
                        // percentage mode. The gauge is drawn as for the top band. Example with
                        // PumpSpeedRPM = 1600: v = 1700 gives 106.25, all segments end hidden, the
                        // text box shows 1,700 under an English culture, and the command carries
                        // 100.
                        SumPumpSpeed = 100;

                        // Above 100 is drawn the same as the top band, with all 21 elements hidden
                        // and no segment visible.
                        WhiteGeometry.Visibility = Visibility.Hidden;
                        // Every element from WhiteGeometry20 down to WhiteGeometry1 is set Hidden,
                        // which undoes any visible segments left by a lower-speed call. After a
                        // switch from percentage mode, where nineteen segments were visible, this
                        // branch also ends with none showing.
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
                        // This run of Hidden settings matches the one in the branch for the band
                        // above 95. The over-range case adds only the lowering of the captured
                        // local.
                        WhiteGeometry1.Visibility = Visibility.Hidden;
                    }
                    else if (SumPumpSpeed > 95 & SumPumpSpeed <= 100)
                    {
                        // Band above 95 up to 100: U/5 is 20, so all twenty segments are hidden.
                        WhiteGeometry.Visibility = Visibility.Hidden;
                        // Example with PumpSpeedRPM = 1600: v = 1600 gives exactly 100, which is
                        // not above 100 and so lands here. The drawing matches the over-range
                        // branch, so in speed mode 100 and 106.25 look the same on the gauge. The
                        // text box, showing 1,600 or 1,700, tells them apart.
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
                        WhiteGeometry1.Visibility = Visibility.Hidden;
                    }
                    else if (SumPumpSpeed > 90 & SumPumpSpeed <= 95)
                    {
                        // Band above 90 up to 95: only WhiteGeometry20 stays visible. Example:
                        // 2800 of 3000, about 93.3, leaves one segment showing.
                        WhiteGeometry.Visibility = Visibility.Hidden;
                        // WhiteGeometry20 is the one numbered segment set Visible in this band. It
                        // has to be set explicitly because a call in the top band or the
                        // over-range branch hid it. Example with PumpSpeedRPM = 1600: v = 1500
                        // gives 93.75, so the gauge shows one segment and the command carries 94.
                        WhiteGeometry20.Visibility = Visibility.Visible;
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
                    else if (SumPumpSpeed > 85 & SumPumpSpeed <= 90)
                    {
                        // Band above 85 up to 90: two segments are visible, WhiteGeometry19 and
                        // WhiteGeometry20. Example with PumpSpeedRPM = 3000: v = 2625 gives
                        // exactly 87.5, so two segments show and n is 88. As in percentage mode,
                        // WhiteGeometry is set Hidden in every speed branch, and no branch in this
                        // method sets it Visible.
                        WhiteGeometry.Visibility = Visibility.Hidden;
                        WhiteGeometry20.Visibility = Visibility.Visible;
                        WhiteGeometry19.Visibility = Visibility.Visible;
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
                    else if (SumPumpSpeed > 80 & SumPumpSpeed <= 85)
                    {
                        // Band above 80 up to 85: three segments are visible, WhiteGeometry18 to
                        // WhiteGeometry20. Example with PumpSpeedRPM = 1600: v = 1300 gives 81.25
                        // and n is 81.
                        WhiteGeometry.Visibility = Visibility.Hidden;
                        WhiteGeometry20.Visibility = Visibility.Visible;
                        WhiteGeometry19.Visibility = Visibility.Visible;
                        WhiteGeometry18.Visibility = Visibility.Visible;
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
                    else if (SumPumpSpeed > 75 & SumPumpSpeed <= 80)
                    {
                        // Band above 75 up to 80: four segments are visible, WhiteGeometry17 to
                        // WhiteGeometry20. Example: 2340 of 3000 gives 78.
                        WhiteGeometry.Visibility = Visibility.Hidden;
                        // Example with PumpSpeedRPM = 1600: v = 1250 gives 78.125, so these four
                        // segments are visible and n is 78. Each step down one band adds one more
                        // visible segment at the low end of the run. In the band above 70 that
                        // extra segment is WhiteGeometry16.
                        WhiteGeometry20.Visibility = Visibility.Visible;
                        WhiteGeometry19.Visibility = Visibility.Visible;
                        WhiteGeometry18.Visibility = Visibility.Visible;
                        WhiteGeometry17.Visibility = Visibility.Visible;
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
                    else if (SumPumpSpeed > 70 & SumPumpSpeed <= 75)
                    {
                        // Band above 70 up to 75: five segments are visible, WhiteGeometry16 to
                        // WhiteGeometry20. Example with PumpSpeedRPM = 3000: v = 2250 gives
                        // exactly 75, which is not above 75 and so lands here, with n = 75.
                        WhiteGeometry.Visibility = Visibility.Hidden;
                        WhiteGeometry20.Visibility = Visibility.Visible;
                        WhiteGeometry19.Visibility = Visibility.Visible;
                        WhiteGeometry18.Visibility = Visibility.Visible;
                        WhiteGeometry17.Visibility = Visibility.Visible;
                        WhiteGeometry16.Visibility = Visibility.Visible;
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
                    else if (SumPumpSpeed > 65 & SumPumpSpeed <= 70)
                    {
                        // Band above 65 up to 70: six segments are visible, WhiteGeometry15 to
                        // WhiteGeometry20. Example with PumpSpeedRPM = 1600: v = 1100 gives 68.75
                        // and n is 69.
                        WhiteGeometry.Visibility = Visibility.Hidden;
                        WhiteGeometry20.Visibility = Visibility.Visible;
                        WhiteGeometry19.Visibility = Visibility.Visible;
                        WhiteGeometry18.Visibility = Visibility.Visible;
                        WhiteGeometry17.Visibility = Visibility.Visible;
                        WhiteGeometry16.Visibility = Visibility.Visible;
                        WhiteGeometry15.Visibility = Visibility.Visible;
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
                    else if (SumPumpSpeed > 60 & SumPumpSpeed <= 65)
                    {
                        // Band above 60 up to 65: seven segments are visible, WhiteGeometry14 to
                        // WhiteGeometry20. Example with PumpSpeedRPM = 1600: v = 1000 gives 62.5
                        // and n is 62.
                        WhiteGeometry.Visibility = Visibility.Hidden;
                        WhiteGeometry20.Visibility = Visibility.Visible;
                        WhiteGeometry19.Visibility = Visibility.Visible;
                        WhiteGeometry18.Visibility = Visibility.Visible;
                        WhiteGeometry17.Visibility = Visibility.Visible;
                        WhiteGeometry16.Visibility = Visibility.Visible;
                        WhiteGeometry15.Visibility = Visibility.Visible;
                        WhiteGeometry14.Visibility = Visibility.Visible;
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
                    else if (SumPumpSpeed > 55 & SumPumpSpeed <= 60)
                    {
                        // Band above 55 up to 60: eight segments are visible, WhiteGeometry13 to
                        // WhiteGeometry20. Example with PumpSpeedRPM = 1600: v = 900 gives 56.25
                        // and n is 56.
                        WhiteGeometry.Visibility = Visibility.Hidden;
                        WhiteGeometry20.Visibility = Visibility.Visible;
                        WhiteGeometry19.Visibility = Visibility.Visible;
                        WhiteGeometry18.Visibility = Visibility.Visible;
                        WhiteGeometry17.Visibility = Visibility.Visible;
                        WhiteGeometry16.Visibility = Visibility.Visible;
                        WhiteGeometry15.Visibility = Visibility.Visible;
                        WhiteGeometry14.Visibility = Visibility.Visible;
                        WhiteGeometry13.Visibility = Visibility.Visible;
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
                    else if (SumPumpSpeed > 50 & SumPumpSpeed <= 55)
                    {
                        // Band above 50 up to 55: nine segments are visible, WhiteGeometry12 to
                        // WhiteGeometry20. The 50.4 from v = 1512 of 3000 lands here. The command
                        // carries 50, yet the gauge shows nine segments, one fewer than the ten
                        // that an exact 50 shows.
                        WhiteGeometry.Visibility = Visibility.Hidden;
                        WhiteGeometry20.Visibility = Visibility.Visible;
                        WhiteGeometry19.Visibility = Visibility.Visible;
                        WhiteGeometry18.Visibility = Visibility.Visible;
                        WhiteGeometry17.Visibility = Visibility.Visible;
                        WhiteGeometry16.Visibility = Visibility.Visible;
                        WhiteGeometry15.Visibility = Visibility.Visible;
                        WhiteGeometry14.Visibility = Visibility.Visible;
                        WhiteGeometry13.Visibility = Visibility.Visible;
                        WhiteGeometry12.Visibility = Visibility.Visible;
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
                    else if (SumPumpSpeed > 45 & SumPumpSpeed <= 50)
                    {
                        // Band above 45 up to 50: ten segments are visible, WhiteGeometry11 to
                        // WhiteGeometry20. 1500 of 3000 lands here exactly.
                        WhiteGeometry.Visibility = Visibility.Hidden;
                        // Example with PumpSpeedRPM = 1600: v = 800 gives exactly 50 and v = 750
                        // gives 46.875. Both show these ten segments, and their commands carry 50
                        // and 47.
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
                    else if (SumPumpSpeed > 40 & SumPumpSpeed <= 45)
                    {
                        // Band above 40 up to 45: eleven segments are visible, WhiteGeometry10 to
                        // WhiteGeometry20. Example with PumpSpeedRPM = 1600: v = 700 gives 43.75
                        // and n is 44.
                        WhiteGeometry.Visibility = Visibility.Hidden;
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
                    else if (SumPumpSpeed > 35 & SumPumpSpeed <= 40)
                    {
                        // Band above 35 up to 40: twelve segments are visible, WhiteGeometry9 to
                        // WhiteGeometry20. Example with PumpSpeedRPM = 3000: v = 1125 gives
                        // exactly 37.5 and n is 38.
                        WhiteGeometry.Visibility = Visibility.Hidden;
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
                        WhiteGeometry8.Visibility = Visibility.Hidden;
                        WhiteGeometry7.Visibility = Visibility.Hidden;
                        WhiteGeometry6.Visibility = Visibility.Hidden;
                        WhiteGeometry5.Visibility = Visibility.Hidden;
                        WhiteGeometry4.Visibility = Visibility.Hidden;
                        WhiteGeometry3.Visibility = Visibility.Hidden;
                        WhiteGeometry2.Visibility = Visibility.Hidden;
                        WhiteGeometry1.Visibility = Visibility.Hidden;
                    }
                    else if (SumPumpSpeed > 30 & SumPumpSpeed <= 35)
                    {
                        // Band above 30 up to 35: thirteen segments are visible, WhiteGeometry8 to
                        // WhiteGeometry20. Example with PumpSpeedRPM = 1600: v = 500 gives 31.25
                        // and n is 31.
                        WhiteGeometry.Visibility = Visibility.Hidden;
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
                        WhiteGeometry7.Visibility = Visibility.Hidden;
                        WhiteGeometry6.Visibility = Visibility.Hidden;
                        WhiteGeometry5.Visibility = Visibility.Hidden;
                        WhiteGeometry4.Visibility = Visibility.Hidden;
                        WhiteGeometry3.Visibility = Visibility.Hidden;
                        WhiteGeometry2.Visibility = Visibility.Hidden;
                        WhiteGeometry1.Visibility = Visibility.Hidden;
                    }
                    else if (SumPumpSpeed > 25 & SumPumpSpeed <= 30)
                    {
                        // Band above 25 up to 30: fourteen segments are visible, WhiteGeometry7 to
                        // WhiteGeometry20. Example: 840 of 3000 gives 28.
                        WhiteGeometry.Visibility = Visibility.Hidden;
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
                        // In this band the split between Visible and Hidden falls between
                        // WhiteGeometry7 and WhiteGeometry6, and each lower band moves it down by
                        // one element. Example with PumpSpeedRPM = 1600: v = 450 gives 28.125 and
                        // n is 28, and WhiteGeometry6 to WhiteGeometry1 stay hidden.
                        WhiteGeometry6.Visibility = Visibility.Hidden;
                        WhiteGeometry5.Visibility = Visibility.Hidden;
                        WhiteGeometry4.Visibility = Visibility.Hidden;
                        WhiteGeometry3.Visibility = Visibility.Hidden;
                        WhiteGeometry2.Visibility = Visibility.Hidden;
                        WhiteGeometry1.Visibility = Visibility.Hidden;
                    }
                    else if (SumPumpSpeed > 20 & SumPumpSpeed <= 25)
                    {
                        // Band above 20 up to 25: fifteen segments are visible, WhiteGeometry6 to
                        // WhiteGeometry20. Example with PumpSpeedRPM = 3000: v = 750 gives exactly
                        // 25, which is not above 25 and so lands here, with n = 25.
                        WhiteGeometry.Visibility = Visibility.Hidden;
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
                        WhiteGeometry5.Visibility = Visibility.Hidden;
                        WhiteGeometry4.Visibility = Visibility.Hidden;
                        WhiteGeometry3.Visibility = Visibility.Hidden;
                        WhiteGeometry2.Visibility = Visibility.Hidden;
                        WhiteGeometry1.Visibility = Visibility.Hidden;
                    }
                    else if (SumPumpSpeed > 15 & SumPumpSpeed <= 20)
                    {
                        // Band above 15 up to 20: sixteen segments are visible, WhiteGeometry5 to
                        // WhiteGeometry20.
                        WhiteGeometry.Visibility = Visibility.Hidden;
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
                        // Example with PumpSpeedRPM = 1600: v = 300 gives 18.75, so WhiteGeometry4
                        // to WhiteGeometry1 are hidden and n is 19.
                        WhiteGeometry4.Visibility = Visibility.Hidden;
                        WhiteGeometry3.Visibility = Visibility.Hidden;
                        WhiteGeometry2.Visibility = Visibility.Hidden;
                        WhiteGeometry1.Visibility = Visibility.Hidden;
                    }
                    else if (SumPumpSpeed > 10 & SumPumpSpeed <= 15)
                    {
                        // Band above 10 up to 15: seventeen segments are visible, WhiteGeometry4
                        // to WhiteGeometry20. Example with PumpSpeedRPM = 3000: v = 375 gives
                        // exactly 12.5 and n is 12.
                        WhiteGeometry.Visibility = Visibility.Hidden;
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
                        WhiteGeometry3.Visibility = Visibility.Hidden;
                        WhiteGeometry2.Visibility = Visibility.Hidden;
                        WhiteGeometry1.Visibility = Visibility.Hidden;
                    }
                    else if (SumPumpSpeed > 5 & SumPumpSpeed <= 10)
                    {
                        // Band above 5 up to 10: eighteen segments are visible, WhiteGeometry3 to
                        // WhiteGeometry20.
                        WhiteGeometry.Visibility = Visibility.Hidden;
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
                        // Example with PumpSpeedRPM = 1600: v = 100 gives 6.25, so WhiteGeometry2
                        // and WhiteGeometry1 are hidden and n is 6.
                        WhiteGeometry2.Visibility = Visibility.Hidden;
                        WhiteGeometry1.Visibility = Visibility.Hidden;
                    }
                    else if (SumPumpSpeed > 0 & SumPumpSpeed <= 5)
                    {
                        // Lowest band: nineteen segments are visible and only WhiteGeometry1 is
                        // hidden. As in percentage mode, zero, negative and NaN values match no
                        // branch and leave the previous drawing in place.
                        WhiteGeometry.Visibility = Visibility.Hidden;
                        // Example with PumpSpeedRPM = 1600: v = 50 gives 3.125 and n is 3. With a
                        // 3000 maximum, v = 1 gives about 0.033, which still lands here and shows
                        // nineteen segments while n rounds to 0.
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
                        // Once the chain ends, the lambda returns and the method goes on to build
                        // the command. Example of a call that matches no branch: after v = 1600
                        // against 1600 has hidden every segment, a call with v = -800 gives
                        // exactly -50. The gauge stays with no segment showing, the text box shows
                        // -800, and n = -50 goes into the command unchanged.
                        WhiteGeometry1.Visibility = Visibility.Hidden;
                    }
                }
            }));

            // Uses the clamped, rounded n, never SumPumpSpeed, so the command carries at most 100
            // whatever the gauge shows. The frame below reads ba[0] to ba[4]. FromInt32 therefore
            // has to return at least five bytes, or the indexing throws IndexOutOfRangeException
            // before anything is sent.
            byte[] ba = FromInt32(n);
            // Nine-byte frame: 0x00, then 0x62, then the five bytes of ba in their returned order,
            // then two 0x00 bytes. Any change to the length or to the byte positions changes what
            // is handed to USB_62H.
            byte[] arg = new byte[] { 0x00, 0x62, ba[0], ba[1], ba[2], ba[3], ba[4], 0x00, 0x00 };
            // Runs on the calling thread once Invoke has returned, so the text and gauge are
            // already set when the command goes out. The command is sent on every call, including
            // calls where no gauge branch matched.
            byte[] ReadMeterIDData = classUSBPort.USB_62H(arg);
        }
    }
}
