/*
 * Takes a fan reading, works out its share of user.c.FanSpeedRPM, redraws a gauge on the start
 * window and then sends the share to the device as a whole number capped at 100. ShowFanSpeed
 * computes a rounded value c and an unrounded ratio on the calling thread. It then hands one
 * delegate to the window's dispatcher, which writes the reading into TextBoxVaFanSpeedInputNowNo
 * and sets the visibility of MyGeometry and MyGeometry1 to MyGeometry20 in one of two styles
 * chosen by user.c.Display. Only after that delegate returns does it ask SpeedGaugeBytes for five
 * bytes and pass a nine-byte frame built around them to classUSBPort.USB_61H. The twenty-one
 * geometry elements keep their visibility from one call to the next, and the member
 * VaRpmSwitchImg_InitC keeps the last style used, so each call redraws the whole gauge rather than
 * only what changed.
 */
using System;
using System.Windows;
using System.Windows.Media.Effects;
using System.Windows.Media.Animation;
using System.Timers;
using classFRM;
using classPublicDeclaration;
using classUSBPort;
using classFrmSend;
using classReadWriteEeprom;
using classCommandInformation;
using classProfileReadWrite;
using Generals.Controls;
using classMessageDisplay;
using classLogFile;
using classFanCurveSettingS;


namespace CYVOTRA
{
	namespace Page
	{
		public partial class StartWindow : Window, System.Windows.Markup.IComponentConnector
		{
			/// <summary>
			/// Takes a reading v and compares it with user.c.FanSpeedRPM as a percentage. It shows
			/// v as a whole number and as a row of 20 segments, MyGeometry1 to MyGeometry20, on the
			/// UI thread. Then it sends the rounded, capped percentage c to the device. Because
			/// Dispatcher.Invoke waits for its delegate to finish, the screen update always
			/// completes before the send starts. user.c.Display picks one of two styles: 0 marks
			/// the level by hiding a single segment, and any other value hides a run of segments
			/// starting at MyGeometry1 that grows as the percentage rises.
			/// </summary>
			void ShowFanSpeed(float v)
			{
                // user.c.FanSpeedRPM must not be 0. With 0, v / 0 gives infinity, or NaN when v is
                // also 0. Convert.ToInt32 throws OverflowException for both, so nothing is shown
                // and nothing is sent. This line runs before sumFanSpeed is used, so the band
                // tests below only ever see finite numbers. Convert.ToInt32 rounds to the nearest
                // whole number and sends an exact half to the even neighbour. With FanSpeedRPM at
                // 2000, a reading of 1234 gives 61.7 and c = 62, while 1250 gives exactly 62.5 and
                // c = 62.
                int c = Convert.ToInt32(v / user.c.FanSpeedRPM * 100);
                // This is the same ratio left unrounded. Only the display bands use it, and only c
                // goes to the device, so the two can fall on different sides of a band edge. Take
                // 1892 of 2000, which is 94.6: the row shows the 90 to 95 band, but c rounds to
                // 95.
                float sumFanSpeed = v / user.c.FanSpeedRPM * 100;

                // The cap applies only from above. A reading beyond FanSpeedRPM still sends 100:
                // 2300 of 2000 is 115 and becomes 100. A ratio that rounds up to exactly 100, such
                // as 99.6, passes through unchanged. There is no lower bound, so a negative v
                // would give a negative c.
                if (c >= 100)
                {
                    // With FanSpeedRPM at 2000, a reading of 2011 gives 100.55, which
                    // Convert.ToInt32 rounds to 101, and this assignment brings it back to 100. A
                    // ratio that rounds to exactly 100 also enters here and stays 100. This clamp
                    // runs before the display delegate and before SpeedGaugeBytes, so the value
                    // later passed to SpeedGaugeBytes is at most 100, whichever style or band the
                    // gauge picks.
                    c = 100;
                }

                // WPF elements may only be touched on the thread that owns them, so the whole
                // display update is handed to the window's dispatcher. Invoke blocks the calling
                // thread until the delegate has run. If the delegate throws, the exception comes
                // back out here and the send at the end of ShowFanSpeed does not happen. Every
                // return inside this delegate leaves only the delegate, not ShowFanSpeed, so the
                // send below still runs whichever band was chosen.
                Dispatcher.Invoke(System.Windows.Threading.DispatcherPriority.Normal, new Action(delegate
			    { 
                    // This code already runs on the dispatcher thread, and
                    // Dispatcher.Invoke(Action) uses Send priority. So this call and every nested
                    // Invoke below run at once, in place, rather than being queued. The N0 format
                    // drops decimals and adds the current culture's group separators: 1234.6 is
                    // rounded to 1235 and shows as 1,235 under an English culture. The text is set
                    // before the style branch, so it updates in both styles.
                    Dispatcher.Invoke((Action)delegate { this.TextBoxVaFanSpeedInputNowNo.Text = $"{Convert.ToInt32(v):N0}"; });

                    // This is read again on every call, so a change to user.c.Display takes effect
                    // with the next reading. The value 0 selects the single-gap style. Every other
                    // value, negatives included, goes to the else-if chain that follows this if.
                    VaRpmSwitchImg_InitC = user.c.Display;

                    // In style 0, exactly one of MyGeometry1 to MyGeometry20 is hidden and the
                    // other nineteen are shown; the gap marks the band. For 5 ≤ p < 95 the hidden
                    // index is floor(p / 5) + 1, so 47 percent hides MyGeometry10 and 92 percent
                    // hides MyGeometry19. From 95 percent up MyGeometry20 is hidden, and under 5
                    // percent MyGeometry1 is. Every band sets all 21 elements because Visibility
                    // persists between calls. A segment left out of a band would keep whatever the
                    // previous reading gave it.
                    if (VaRpmSwitchImg_InitC == 0)
                    {
                        // This test is >= 100, as is the other style's top test.
                        // The picture is the same as in the 95 to 100 band below: MyGeometry20
                        // hidden and MyGeometry1 to 19 shown. With FanSpeedRPM at 2000, any
                        // reading of 2000 or more ends here, and c is 100.
                        if (sumFanSpeed >= 100f)
                        {
                            sumFanSpeed = 100f;

                            // MyGeometry is hidden on every path in both styles; this method never
                            // makes it visible.
                            Dispatcher.Invoke((Action)delegate { MyGeometry.Visibility = Visibility.Hidden; });
                            // In style 0 this top band and the 95-to-100 band below write the same
                            // values. A reading that climbs from 1960 to 2040 of 2000 therefore
                            // leaves the row unchanged, while c moves from 98 to 102, which is
                            // capped to 100, so the device sees a change that the gauge does not
                            // show.
                            Dispatcher.Invoke((Action)delegate { MyGeometry20.Visibility = Visibility.Hidden; });
                            // MyGeometry19 down to MyGeometry1 are all shown, so the only gap in
                            // the numbered row is at MyGeometry20.
                            Dispatcher.Invoke((Action)delegate { MyGeometry19.Visibility = Visibility.Visible; });
                            // From MyGeometry19 down to MyGeometry1, every line in this band
                            // writes Visible. If the previous call was 60 of 2000, style 0 left
                            // MyGeometry1 hidden, and only the write to MyGeometry1 at the end of
                            // this band closes that old gap when the next reading is 2000.
                            Dispatcher.Invoke((Action)delegate { MyGeometry18.Visibility = Visibility.Visible; });
                            Dispatcher.Invoke((Action)delegate { MyGeometry17.Visibility = Visibility.Visible; });
                            Dispatcher.Invoke((Action)delegate { MyGeometry16.Visibility = Visibility.Visible; });
                            Dispatcher.Invoke((Action)delegate { MyGeometry15.Visibility = Visibility.Visible; });
                            Dispatcher.Invoke((Action)delegate { MyGeometry14.Visibility = Visibility.Visible; });
                            Dispatcher.Invoke((Action)delegate { MyGeometry13.Visibility = Visibility.Visible; });
                            Dispatcher.Invoke((Action)delegate { MyGeometry12.Visibility = Visibility.Visible; });
                            Dispatcher.Invoke((Action)delegate { MyGeometry11.Visibility = Visibility.Visible; });
                            Dispatcher.Invoke((Action)delegate { MyGeometry10.Visibility = Visibility.Visible; });
                            Dispatcher.Invoke((Action)delegate { MyGeometry9.Visibility = Visibility.Visible; });
                            Dispatcher.Invoke((Action)delegate { MyGeometry8.Visibility = Visibility.Visible; });
                            Dispatcher.Invoke((Action)delegate { MyGeometry7.Visibility = Visibility.Visible; });
                            Dispatcher.Invoke((Action)delegate { MyGeometry6.Visibility = Visibility.Visible; });
                            Dispatcher.Invoke((Action)delegate { MyGeometry5.Visibility = Visibility.Visible; });
                            Dispatcher.Invoke((Action)delegate { MyGeometry4.Visibility = Visibility.Visible; });
                            Dispatcher.Invoke((Action)delegate { MyGeometry3.Visibility = Visibility.Visible; });
                            Dispatcher.Invoke((Action)delegate { MyGeometry2.Visibility = Visibility.Visible; });
                            Dispatcher.Invoke((Action)delegate { MyGeometry1.Visibility = Visibility.Visible; });
							// The band tests in style 0 are separate if statements, not an else-if
							// chain, so this return is what ends the work for a value of 100 or
							// more. Without it, 105 would fail every later test and reach the
							// closing block of this style, which hides MyGeometry1 and shows
							// MyGeometry20, moving the gap to the wrong end. Control goes back to
							// the outer Invoke and then on to SpeedGaugeBytes.
							return;
						}
						// This band covers the half-open range 95 up to but not including 100.
						// Applied to two bools, & evaluates both sides but gives the same result
						// as &&. Each lower edge belongs to its own band and each upper edge to
						// the band above. So 1900 of 2000 (exactly 95) lands here, while 1899
						// (94.95) drops to the next band. c for 1960 of 2000 is 98.
						if (sumFanSpeed >= 95f & sumFanSpeed < 100f)
						{
                            // A reading of 1999 of 2000 gives 99.95, which this band catches. c
                            // rounds to 100 for it, so the device gets the same value as from the
                            // top band, and the row shows the same picture too.
                            Dispatcher.Invoke((Action)delegate { MyGeometry.Visibility = Visibility.Hidden; });
                            // floor(p / 5) + 1 also gives 20 for 95 ≤ p < 100. For 97 that is 19 +
                            // 1 = 20, so this band follows the same rule as the bands below it,
                            // and only the top band, at 100 and above, keeps 20 where the rule
                            // would give 21.
                            Dispatcher.Invoke((Action)delegate { MyGeometry20.Visibility = Visibility.Hidden; });
                            Dispatcher.Invoke((Action)delegate { MyGeometry19.Visibility = Visibility.Visible; });
                            Dispatcher.Invoke((Action)delegate { MyGeometry18.Visibility = Visibility.Visible; });
                            Dispatcher.Invoke((Action)delegate { MyGeometry17.Visibility = Visibility.Visible; });
                            Dispatcher.Invoke((Action)delegate { MyGeometry16.Visibility = Visibility.Visible; });
                            Dispatcher.Invoke((Action)delegate { MyGeometry15.Visibility = Visibility.Visible; });
                            Dispatcher.Invoke((Action)delegate { MyGeometry14.Visibility = Visibility.Visible; });
                            Dispatcher.Invoke((Action)delegate { MyGeometry13.Visibility = Visibility.Visible; });
                            Dispatcher.Invoke((Action)delegate { MyGeometry12.Visibility = Visibility.Visible; });
                            Dispatcher.Invoke((Action)delegate { MyGeometry11.Visibility = Visibility.Visible; });
                            Dispatcher.Invoke((Action)delegate { MyGeometry10.Visibility = Visibility.Visible; });
                            Dispatcher.Invoke((Action)delegate { MyGeometry9.Visibility = Visibility.Visible; });
                            Dispatcher.Invoke((Action)delegate { MyGeometry8.Visibility = Visibility.Visible; });
                            Dispatcher.Invoke((Action)delegate { MyGeometry7.Visibility = Visibility.Visible; });
                            Dispatcher.Invoke((Action)delegate { MyGeometry6.Visibility = Visibility.Visible; });
                            Dispatcher.Invoke((Action)delegate { MyGeometry5.Visibility = Visibility.Visible; });
                            Dispatcher.Invoke((Action)delegate { MyGeometry4.Visibility = Visibility.Visible; });
                            Dispatcher.Invoke((Action)delegate { MyGeometry3.Visibility = Visibility.Visible; });
                            Dispatcher.Invoke((Action)delegate { MyGeometry2.Visibility = Visibility.Visible; });
                            Dispatcher.Invoke((Action)delegate { MyGeometry1.Visibility = Visibility.Visible; });
							// As in the top band, this return stops 97 from going on through the
							// later if tests. None of them would match, so 97 would reach the
							// closing block of style 0 and end up with MyGeometry1 hidden instead
							// of MyGeometry20.
							return;
						}
						// For 90 up to 95, the gap moves one step down: MyGeometry19 is hidden and
						// MyGeometry20 comes back. With FanSpeedRPM at 2000, 1840 gives 92 and c =
						// 92, and a reading as high as 1899 still shows this gap.
						if (sumFanSpeed >= 90f & sumFanSpeed < 95f)
						{
                            Dispatcher.Invoke((Action)delegate { MyGeometry.Visibility = Visibility.Hidden; });
                            // 1860 of 2000 is 93, and floor(93 / 5) + 1 = 19 picks the segment
                            // hidden on this line. c is 93. The lower edge is inclusive and the
                            // upper edge exclusive, so the band covers 18 whole-number percentages
                            // of c only through rounding, not by design of the tests, which use
                            // the unrounded ratio.
                            Dispatcher.Invoke((Action)delegate { MyGeometry19.Visibility = Visibility.Hidden; });
                            // MyGeometry20 has to be written Visible here because the band above
                            // may have hidden it on the previous reading. Going from 1960 to 1840
                            // of 2000 moves the gap from MyGeometry20 to MyGeometry19 only because
                            // of this line. Without it, both would stay hidden.
                            Dispatcher.Invoke((Action)delegate { MyGeometry20.Visibility = Visibility.Visible; });
                            Dispatcher.Invoke((Action)delegate { MyGeometry18.Visibility = Visibility.Visible; });
                            Dispatcher.Invoke((Action)delegate { MyGeometry17.Visibility = Visibility.Visible; });
                            Dispatcher.Invoke((Action)delegate { MyGeometry16.Visibility = Visibility.Visible; });
                            Dispatcher.Invoke((Action)delegate { MyGeometry15.Visibility = Visibility.Visible; });
                            Dispatcher.Invoke((Action)delegate { MyGeometry14.Visibility = Visibility.Visible; });
                            Dispatcher.Invoke((Action)delegate { MyGeometry13.Visibility = Visibility.Visible; });
                            Dispatcher.Invoke((Action)delegate { MyGeometry12.Visibility = Visibility.Visible; });
                            Dispatcher.Invoke((Action)delegate { MyGeometry11.Visibility = Visibility.Visible; });
                            Dispatcher.Invoke((Action)delegate { MyGeometry10.Visibility = Visibility.Visible; });
                            Dispatcher.Invoke((Action)delegate { MyGeometry9.Visibility = Visibility.Visible; });
                            Dispatcher.Invoke((Action)delegate { MyGeometry8.Visibility = Visibility.Visible; });
                            Dispatcher.Invoke((Action)delegate { MyGeometry7.Visibility = Visibility.Visible; });
                            Dispatcher.Invoke((Action)delegate { MyGeometry6.Visibility = Visibility.Visible; });
                            Dispatcher.Invoke((Action)delegate { MyGeometry5.Visibility = Visibility.Visible; });
                            Dispatcher.Invoke((Action)delegate { MyGeometry4.Visibility = Visibility.Visible; });
                            Dispatcher.Invoke((Action)delegate { MyGeometry3.Visibility = Visibility.Visible; });
                            Dispatcher.Invoke((Action)delegate { MyGeometry2.Visibility = Visibility.Visible; });
                            Dispatcher.Invoke((Action)delegate { MyGeometry1.Visibility = Visibility.Visible; });
							// Without this return, 92 would test false against every later band
							// and drop into the closing block of style 0. That block would show
							// MyGeometry19 again and hide MyGeometry1 instead.
							return;
						}
						// For 85 up to 90, the gap sits at MyGeometry18, and MyGeometry19 and 20
						// are shown. 1760 of 2000 is 88, so c = 88; floor(88 / 5) + 1 = 18 matches
						// the hidden index.
						if (sumFanSpeed >= 85f & sumFanSpeed < 90f)
						{
                            Dispatcher.Invoke((Action)delegate { MyGeometry.Visibility = Visibility.Hidden; });
                            // 1799 of 2000 is 89.95, so the row shows the gap at MyGeometry18,
                            // while c rounds to 90, the value whose own band would hide
                            // MyGeometry19. The gauge and the value sent can therefore sit one
                            // band apart near an edge.
                            Dispatcher.Invoke((Action)delegate { MyGeometry18.Visibility = Visibility.Hidden; });
                            // MyGeometry19 and MyGeometry20 both come back here. After two
                            // readings, 1900 and then 1700 of 2000, the gap moves from
                            // MyGeometry20 to MyGeometry18 in a single call, with no moment where
                            // both are hidden once the delegate returns.
                            Dispatcher.Invoke((Action)delegate { MyGeometry20.Visibility = Visibility.Visible; });
                            Dispatcher.Invoke((Action)delegate { MyGeometry19.Visibility = Visibility.Visible; });
                            Dispatcher.Invoke((Action)delegate { MyGeometry17.Visibility = Visibility.Visible; });
                            Dispatcher.Invoke((Action)delegate { MyGeometry16.Visibility = Visibility.Visible; });
                            Dispatcher.Invoke((Action)delegate { MyGeometry15.Visibility = Visibility.Visible; });
                            Dispatcher.Invoke((Action)delegate { MyGeometry14.Visibility = Visibility.Visible; });
                            Dispatcher.Invoke((Action)delegate { MyGeometry13.Visibility = Visibility.Visible; });
                            Dispatcher.Invoke((Action)delegate { MyGeometry12.Visibility = Visibility.Visible; });
                            Dispatcher.Invoke((Action)delegate { MyGeometry11.Visibility = Visibility.Visible; });
                            Dispatcher.Invoke((Action)delegate { MyGeometry10.Visibility = Visibility.Visible; });
                            Dispatcher.Invoke((Action)delegate { MyGeometry9.Visibility = Visibility.Visible; });
                            Dispatcher.Invoke((Action)delegate { MyGeometry8.Visibility = Visibility.Visible; });
                            Dispatcher.Invoke((Action)delegate { MyGeometry7.Visibility = Visibility.Visible; });
                            Dispatcher.Invoke((Action)delegate { MyGeometry6.Visibility = Visibility.Visible; });
                            Dispatcher.Invoke((Action)delegate { MyGeometry5.Visibility = Visibility.Visible; });
                            Dispatcher.Invoke((Action)delegate { MyGeometry4.Visibility = Visibility.Visible; });
                            Dispatcher.Invoke((Action)delegate { MyGeometry3.Visibility = Visibility.Visible; });
                            Dispatcher.Invoke((Action)delegate { MyGeometry2.Visibility = Visibility.Visible; });
                            Dispatcher.Invoke((Action)delegate { MyGeometry1.Visibility = Visibility.Visible; });
							// Leaving here keeps 88 from reaching the closing block of style 0,
							// whose writes would replace the gap at MyGeometry18 with one at
							// MyGeometry1.
							return;
						}
						// For 80 up to 85, the gap sits at MyGeometry17. 1640 of 2000 is 82, and c
						// = 82. A reading of 1600 (exactly 80) belongs here, not to the band
						// below.
						if (sumFanSpeed >= 80f & sumFanSpeed < 85f)
						{
                            Dispatcher.Invoke((Action)delegate { MyGeometry.Visibility = Visibility.Hidden; });
                            // 1699 of 2000 is 84.95, which is still this band, so MyGeometry17 is
                            // the gap while c rounds up to 85, the lowest value of the band above.
                            Dispatcher.Invoke((Action)delegate { MyGeometry17.Visibility = Visibility.Hidden; });
                            // MyGeometry20, 19 and 18 are set Visible here even when they already
                            // are. A steady reading repeats the same writes on every call and the
                            // picture stays the same, while a change from any other band gets
                            // every element corrected.
                            Dispatcher.Invoke((Action)delegate { MyGeometry20.Visibility = Visibility.Visible; });
                            Dispatcher.Invoke((Action)delegate { MyGeometry19.Visibility = Visibility.Visible; });
                            Dispatcher.Invoke((Action)delegate { MyGeometry18.Visibility = Visibility.Visible; });
                            Dispatcher.Invoke((Action)delegate { MyGeometry16.Visibility = Visibility.Visible; });
                            Dispatcher.Invoke((Action)delegate { MyGeometry15.Visibility = Visibility.Visible; });
                            Dispatcher.Invoke((Action)delegate { MyGeometry14.Visibility = Visibility.Visible; });
                            Dispatcher.Invoke((Action)delegate { MyGeometry13.Visibility = Visibility.Visible; });
                            Dispatcher.Invoke((Action)delegate { MyGeometry12.Visibility = Visibility.Visible; });
                            Dispatcher.Invoke((Action)delegate { MyGeometry11.Visibility = Visibility.Visible; });
                            Dispatcher.Invoke((Action)delegate { MyGeometry10.Visibility = Visibility.Visible; });
                            Dispatcher.Invoke((Action)delegate { MyGeometry9.Visibility = Visibility.Visible; });
                            Dispatcher.Invoke((Action)delegate { MyGeometry8.Visibility = Visibility.Visible; });
                            Dispatcher.Invoke((Action)delegate { MyGeometry7.Visibility = Visibility.Visible; });
                            Dispatcher.Invoke((Action)delegate { MyGeometry6.Visibility = Visibility.Visible; });
                            Dispatcher.Invoke((Action)delegate { MyGeometry5.Visibility = Visibility.Visible; });
                            Dispatcher.Invoke((Action)delegate { MyGeometry4.Visibility = Visibility.Visible; });
                            Dispatcher.Invoke((Action)delegate { MyGeometry3.Visibility = Visibility.Visible; });
                            Dispatcher.Invoke((Action)delegate { MyGeometry2.Visibility = Visibility.Visible; });
                            Dispatcher.Invoke((Action)delegate { MyGeometry1.Visibility = Visibility.Visible; });
							// This return keeps 82 from falling through to the closing block of
							// style 0, which would leave MyGeometry17 shown and hide MyGeometry1.
							return;
						}
						// For 75 up to 80, the gap sits at MyGeometry16. 1560 of 2000 is 78, and
						// floor(78 / 5) + 1 = 16.
						if (sumFanSpeed >= 75f & sumFanSpeed < 80f)
						{
                            Dispatcher.Invoke((Action)delegate { MyGeometry.Visibility = Visibility.Hidden; });
                            // 1500 of 2000 is exactly 75 in binary arithmetic, the lowest value in
                            // this band, with c = 75. 1499 gives 74.95 and drops to the 70-to-75
                            // band with its gap at MyGeometry15, while c still rounds to 75.
                            Dispatcher.Invoke((Action)delegate { MyGeometry16.Visibility = Visibility.Hidden; });
                            Dispatcher.Invoke((Action)delegate { MyGeometry20.Visibility = Visibility.Visible; });
                            Dispatcher.Invoke((Action)delegate { MyGeometry19.Visibility = Visibility.Visible; });
                            Dispatcher.Invoke((Action)delegate { MyGeometry18.Visibility = Visibility.Visible; });
                            Dispatcher.Invoke((Action)delegate { MyGeometry17.Visibility = Visibility.Visible; });
                            Dispatcher.Invoke((Action)delegate { MyGeometry15.Visibility = Visibility.Visible; });
                            Dispatcher.Invoke((Action)delegate { MyGeometry14.Visibility = Visibility.Visible; });
                            Dispatcher.Invoke((Action)delegate { MyGeometry13.Visibility = Visibility.Visible; });
                            Dispatcher.Invoke((Action)delegate { MyGeometry12.Visibility = Visibility.Visible; });
                            Dispatcher.Invoke((Action)delegate { MyGeometry11.Visibility = Visibility.Visible; });
                            Dispatcher.Invoke((Action)delegate { MyGeometry10.Visibility = Visibility.Visible; });
                            Dispatcher.Invoke((Action)delegate { MyGeometry9.Visibility = Visibility.Visible; });
                            Dispatcher.Invoke((Action)delegate { MyGeometry8.Visibility = Visibility.Visible; });
                            Dispatcher.Invoke((Action)delegate { MyGeometry7.Visibility = Visibility.Visible; });
                            Dispatcher.Invoke((Action)delegate { MyGeometry6.Visibility = Visibility.Visible; });
                            Dispatcher.Invoke((Action)delegate { MyGeometry5.Visibility = Visibility.Visible; });
                            Dispatcher.Invoke((Action)delegate { MyGeometry4.Visibility = Visibility.Visible; });
                            Dispatcher.Invoke((Action)delegate { MyGeometry3.Visibility = Visibility.Visible; });
                            Dispatcher.Invoke((Action)delegate { MyGeometry2.Visibility = Visibility.Visible; });
                            Dispatcher.Invoke((Action)delegate { MyGeometry1.Visibility = Visibility.Visible; });
							return;
						}
						// For 70 up to 75, the gap sits at MyGeometry15. 1440 of 2000 is 72, and c
						// = 72.
						if (sumFanSpeed >= 70f & sumFanSpeed < 75f)
						{
                            Dispatcher.Invoke((Action)delegate { MyGeometry.Visibility = Visibility.Hidden; });
                            // The band depends on the ratio, not on the raw reading. With
                            // FanSpeedRPM at 3000, 2130 gives 71, so MyGeometry15 is hidden here,
                            // and c = 71, just as 1420 of 2000 would give.
                            Dispatcher.Invoke((Action)delegate { MyGeometry15.Visibility = Visibility.Hidden; });
                            Dispatcher.Invoke((Action)delegate { MyGeometry20.Visibility = Visibility.Visible; });
                            Dispatcher.Invoke((Action)delegate { MyGeometry19.Visibility = Visibility.Visible; });
                            Dispatcher.Invoke((Action)delegate { MyGeometry18.Visibility = Visibility.Visible; });
                            Dispatcher.Invoke((Action)delegate { MyGeometry17.Visibility = Visibility.Visible; });
                            Dispatcher.Invoke((Action)delegate { MyGeometry16.Visibility = Visibility.Visible; });
                            Dispatcher.Invoke((Action)delegate { MyGeometry14.Visibility = Visibility.Visible; });
                            Dispatcher.Invoke((Action)delegate { MyGeometry13.Visibility = Visibility.Visible; });
                            Dispatcher.Invoke((Action)delegate { MyGeometry12.Visibility = Visibility.Visible; });
                            Dispatcher.Invoke((Action)delegate { MyGeometry11.Visibility = Visibility.Visible; });
                            Dispatcher.Invoke((Action)delegate { MyGeometry10.Visibility = Visibility.Visible; });
                            Dispatcher.Invoke((Action)delegate { MyGeometry9.Visibility = Visibility.Visible; });
                            Dispatcher.Invoke((Action)delegate { MyGeometry8.Visibility = Visibility.Visible; });
                            Dispatcher.Invoke((Action)delegate { MyGeometry7.Visibility = Visibility.Visible; });
                            Dispatcher.Invoke((Action)delegate { MyGeometry6.Visibility = Visibility.Visible; });
                            Dispatcher.Invoke((Action)delegate { MyGeometry5.Visibility = Visibility.Visible; });
                            Dispatcher.Invoke((Action)delegate { MyGeometry4.Visibility = Visibility.Visible; });
                            Dispatcher.Invoke((Action)delegate { MyGeometry3.Visibility = Visibility.Visible; });
                            Dispatcher.Invoke((Action)delegate { MyGeometry2.Visibility = Visibility.Visible; });
                            Dispatcher.Invoke((Action)delegate { MyGeometry1.Visibility = Visibility.Visible; });
							return;
						}
						// For 65 up to 70, the gap sits at MyGeometry14. 1360 of 2000 is 68, and
						// floor(68 / 5) + 1 = 14.
						if (sumFanSpeed >= 65f & sumFanSpeed < 70f)
						{
                            Dispatcher.Invoke((Action)delegate { MyGeometry.Visibility = Visibility.Hidden; });
                            // A smaller FanSpeedRPM moves the same bands down to smaller readings.
                            // 1000 of 1500 is 66.67, so this band hides MyGeometry14, and c rounds
                            // to 67.
                            Dispatcher.Invoke((Action)delegate { MyGeometry14.Visibility = Visibility.Hidden; });
                            Dispatcher.Invoke((Action)delegate { MyGeometry20.Visibility = Visibility.Visible; });
                            Dispatcher.Invoke((Action)delegate { MyGeometry19.Visibility = Visibility.Visible; });
                            Dispatcher.Invoke((Action)delegate { MyGeometry18.Visibility = Visibility.Visible; });
                            Dispatcher.Invoke((Action)delegate { MyGeometry17.Visibility = Visibility.Visible; });
                            Dispatcher.Invoke((Action)delegate { MyGeometry16.Visibility = Visibility.Visible; });
                            Dispatcher.Invoke((Action)delegate { MyGeometry15.Visibility = Visibility.Visible; });
                            Dispatcher.Invoke((Action)delegate { MyGeometry13.Visibility = Visibility.Visible; });
                            Dispatcher.Invoke((Action)delegate { MyGeometry12.Visibility = Visibility.Visible; });
                            Dispatcher.Invoke((Action)delegate { MyGeometry11.Visibility = Visibility.Visible; });
                            Dispatcher.Invoke((Action)delegate { MyGeometry10.Visibility = Visibility.Visible; });
                            Dispatcher.Invoke((Action)delegate { MyGeometry9.Visibility = Visibility.Visible; });
                            Dispatcher.Invoke((Action)delegate { MyGeometry8.Visibility = Visibility.Visible; });
                            Dispatcher.Invoke((Action)delegate { MyGeometry7.Visibility = Visibility.Visible; });
                            Dispatcher.Invoke((Action)delegate { MyGeometry6.Visibility = Visibility.Visible; });
                            Dispatcher.Invoke((Action)delegate { MyGeometry5.Visibility = Visibility.Visible; });
                            Dispatcher.Invoke((Action)delegate { MyGeometry4.Visibility = Visibility.Visible; });
                            Dispatcher.Invoke((Action)delegate { MyGeometry3.Visibility = Visibility.Visible; });
                            Dispatcher.Invoke((Action)delegate { MyGeometry2.Visibility = Visibility.Visible; });
                            Dispatcher.Invoke((Action)delegate { MyGeometry1.Visibility = Visibility.Visible; });
							// Returning here stops 68 from reaching the closing block, where
							// MyGeometry14 would be shown again and the gap would jump to
							// MyGeometry1.
							return;
						}
						// For 60 up to 65, the gap sits at MyGeometry13. 1240 of 2000 is 62, and c
						// = 62.
						if (sumFanSpeed >= 60f & sumFanSpeed < 65f)
						{
                            Dispatcher.Invoke((Action)delegate { MyGeometry.Visibility = Visibility.Hidden; });
                            // 1299 of 2000 is 64.95. MyGeometry13 is the gap, while c rounds up to
                            // 65, a value whose own band would draw the gap one step higher at
                            // MyGeometry14.
                            Dispatcher.Invoke((Action)delegate { MyGeometry13.Visibility = Visibility.Hidden; });
                            Dispatcher.Invoke((Action)delegate { MyGeometry20.Visibility = Visibility.Visible; });
                            Dispatcher.Invoke((Action)delegate { MyGeometry19.Visibility = Visibility.Visible; });
                            Dispatcher.Invoke((Action)delegate { MyGeometry18.Visibility = Visibility.Visible; });
                            Dispatcher.Invoke((Action)delegate { MyGeometry17.Visibility = Visibility.Visible; });
                            Dispatcher.Invoke((Action)delegate { MyGeometry16.Visibility = Visibility.Visible; });
                            Dispatcher.Invoke((Action)delegate { MyGeometry15.Visibility = Visibility.Visible; });
                            Dispatcher.Invoke((Action)delegate { MyGeometry14.Visibility = Visibility.Visible; });
                            Dispatcher.Invoke((Action)delegate { MyGeometry12.Visibility = Visibility.Visible; });
                            Dispatcher.Invoke((Action)delegate { MyGeometry11.Visibility = Visibility.Visible; });
                            Dispatcher.Invoke((Action)delegate { MyGeometry10.Visibility = Visibility.Visible; });
                            Dispatcher.Invoke((Action)delegate { MyGeometry9.Visibility = Visibility.Visible; });
                            Dispatcher.Invoke((Action)delegate { MyGeometry8.Visibility = Visibility.Visible; });
                            Dispatcher.Invoke((Action)delegate { MyGeometry7.Visibility = Visibility.Visible; });
                            Dispatcher.Invoke((Action)delegate { MyGeometry6.Visibility = Visibility.Visible; });
                            Dispatcher.Invoke((Action)delegate { MyGeometry5.Visibility = Visibility.Visible; });
                            Dispatcher.Invoke((Action)delegate { MyGeometry4.Visibility = Visibility.Visible; });
                            Dispatcher.Invoke((Action)delegate { MyGeometry3.Visibility = Visibility.Visible; });
                            Dispatcher.Invoke((Action)delegate { MyGeometry2.Visibility = Visibility.Visible; });
                            Dispatcher.Invoke((Action)delegate { MyGeometry1.Visibility = Visibility.Visible; });
							return;
						}
						// For 55 up to 60, the gap sits at MyGeometry12. 1160 of 2000 is 58, and
						// floor(58 / 5) + 1 = 12.
						if (sumFanSpeed >= 55f & sumFanSpeed < 60f)
						{
                            Dispatcher.Invoke((Action)delegate { MyGeometry.Visibility = Visibility.Hidden; });
                            // With FanSpeedRPM at 2500, 1400 gives 56. floor(56 / 5) + 1 = 12
                            // matches the segment hidden on this line, and c = 56.
                            Dispatcher.Invoke((Action)delegate { MyGeometry12.Visibility = Visibility.Hidden; });
                            Dispatcher.Invoke((Action)delegate { MyGeometry20.Visibility = Visibility.Visible; });
                            Dispatcher.Invoke((Action)delegate { MyGeometry19.Visibility = Visibility.Visible; });
                            Dispatcher.Invoke((Action)delegate { MyGeometry18.Visibility = Visibility.Visible; });
                            Dispatcher.Invoke((Action)delegate { MyGeometry17.Visibility = Visibility.Visible; });
                            Dispatcher.Invoke((Action)delegate { MyGeometry16.Visibility = Visibility.Visible; });
                            Dispatcher.Invoke((Action)delegate { MyGeometry15.Visibility = Visibility.Visible; });
                            Dispatcher.Invoke((Action)delegate { MyGeometry14.Visibility = Visibility.Visible; });
                            Dispatcher.Invoke((Action)delegate { MyGeometry13.Visibility = Visibility.Visible; });
                            Dispatcher.Invoke((Action)delegate { MyGeometry11.Visibility = Visibility.Visible; });
                            Dispatcher.Invoke((Action)delegate { MyGeometry10.Visibility = Visibility.Visible; });
                            Dispatcher.Invoke((Action)delegate { MyGeometry9.Visibility = Visibility.Visible; });
                            Dispatcher.Invoke((Action)delegate { MyGeometry8.Visibility = Visibility.Visible; });
                            Dispatcher.Invoke((Action)delegate { MyGeometry7.Visibility = Visibility.Visible; });
                            Dispatcher.Invoke((Action)delegate { MyGeometry6.Visibility = Visibility.Visible; });
                            Dispatcher.Invoke((Action)delegate { MyGeometry5.Visibility = Visibility.Visible; });
                            Dispatcher.Invoke((Action)delegate { MyGeometry4.Visibility = Visibility.Visible; });
                            Dispatcher.Invoke((Action)delegate { MyGeometry3.Visibility = Visibility.Visible; });
                            Dispatcher.Invoke((Action)delegate { MyGeometry2.Visibility = Visibility.Visible; });
                            Dispatcher.Invoke((Action)delegate { MyGeometry1.Visibility = Visibility.Visible; });
							return;
						}
						// For 50 up to 55, the gap sits at MyGeometry11. 1040 of 2000 is 52, and c
						// = 52. Exactly half speed, 1000 of 2000, also lands here.
						if (sumFanSpeed >= 50f & sumFanSpeed < 55f)
						{
                            Dispatcher.Invoke((Action)delegate { MyGeometry.Visibility = Visibility.Hidden; });
                            Dispatcher.Invoke((Action)delegate { MyGeometry11.Visibility = Visibility.Hidden; });
                            Dispatcher.Invoke((Action)delegate { MyGeometry20.Visibility = Visibility.Visible; });
                            Dispatcher.Invoke((Action)delegate { MyGeometry19.Visibility = Visibility.Visible; });
                            Dispatcher.Invoke((Action)delegate { MyGeometry18.Visibility = Visibility.Visible; });
                            Dispatcher.Invoke((Action)delegate { MyGeometry17.Visibility = Visibility.Visible; });
                            Dispatcher.Invoke((Action)delegate { MyGeometry16.Visibility = Visibility.Visible; });
                            Dispatcher.Invoke((Action)delegate { MyGeometry15.Visibility = Visibility.Visible; });
                            Dispatcher.Invoke((Action)delegate { MyGeometry14.Visibility = Visibility.Visible; });
                            Dispatcher.Invoke((Action)delegate { MyGeometry13.Visibility = Visibility.Visible; });
                            Dispatcher.Invoke((Action)delegate { MyGeometry12.Visibility = Visibility.Visible; });
                            // MyGeometry10 is switched back on in this band. Going from 940 to
                            // 1040 of 2000 moves the gap from MyGeometry10 to MyGeometry11, and
                            // this write is what brings MyGeometry10 back.
                            Dispatcher.Invoke((Action)delegate { MyGeometry10.Visibility = Visibility.Visible; });
                            Dispatcher.Invoke((Action)delegate { MyGeometry9.Visibility = Visibility.Visible; });
                            Dispatcher.Invoke((Action)delegate { MyGeometry8.Visibility = Visibility.Visible; });
                            Dispatcher.Invoke((Action)delegate { MyGeometry7.Visibility = Visibility.Visible; });
                            Dispatcher.Invoke((Action)delegate { MyGeometry6.Visibility = Visibility.Visible; });
                            Dispatcher.Invoke((Action)delegate { MyGeometry5.Visibility = Visibility.Visible; });
                            Dispatcher.Invoke((Action)delegate { MyGeometry4.Visibility = Visibility.Visible; });
                            Dispatcher.Invoke((Action)delegate { MyGeometry3.Visibility = Visibility.Visible; });
                            Dispatcher.Invoke((Action)delegate { MyGeometry2.Visibility = Visibility.Visible; });
                            Dispatcher.Invoke((Action)delegate { MyGeometry1.Visibility = Visibility.Visible; });
							return;
						}
						// For 45 up to 50, the gap sits at MyGeometry10. 940 of 2000 is 47, and
						// floor(47 / 5) + 1 = 10.
						if (sumFanSpeed >= 45f & sumFanSpeed < 50f)
						{
                            Dispatcher.Invoke((Action)delegate { MyGeometry.Visibility = Visibility.Hidden; });
                            // With FanSpeedRPM at 1000, 480 gives 48. floor(48 / 5) + 1 = 10, so
                            // MyGeometry10 is hidden here, and c = 48.
                            Dispatcher.Invoke((Action)delegate { MyGeometry10.Visibility = Visibility.Hidden; });
                            Dispatcher.Invoke((Action)delegate { MyGeometry20.Visibility = Visibility.Visible; });
                            Dispatcher.Invoke((Action)delegate { MyGeometry19.Visibility = Visibility.Visible; });
                            Dispatcher.Invoke((Action)delegate { MyGeometry18.Visibility = Visibility.Visible; });
                            Dispatcher.Invoke((Action)delegate { MyGeometry17.Visibility = Visibility.Visible; });
                            Dispatcher.Invoke((Action)delegate { MyGeometry16.Visibility = Visibility.Visible; });
                            Dispatcher.Invoke((Action)delegate { MyGeometry15.Visibility = Visibility.Visible; });
                            Dispatcher.Invoke((Action)delegate { MyGeometry14.Visibility = Visibility.Visible; });
                            Dispatcher.Invoke((Action)delegate { MyGeometry13.Visibility = Visibility.Visible; });
                            Dispatcher.Invoke((Action)delegate { MyGeometry12.Visibility = Visibility.Visible; });
                            Dispatcher.Invoke((Action)delegate { MyGeometry11.Visibility = Visibility.Visible; });
                            Dispatcher.Invoke((Action)delegate { MyGeometry9.Visibility = Visibility.Visible; });
                            Dispatcher.Invoke((Action)delegate { MyGeometry8.Visibility = Visibility.Visible; });
                            Dispatcher.Invoke((Action)delegate { MyGeometry7.Visibility = Visibility.Visible; });
                            Dispatcher.Invoke((Action)delegate { MyGeometry6.Visibility = Visibility.Visible; });
                            Dispatcher.Invoke((Action)delegate { MyGeometry5.Visibility = Visibility.Visible; });
                            Dispatcher.Invoke((Action)delegate { MyGeometry4.Visibility = Visibility.Visible; });
                            Dispatcher.Invoke((Action)delegate { MyGeometry3.Visibility = Visibility.Visible; });
                            Dispatcher.Invoke((Action)delegate { MyGeometry2.Visibility = Visibility.Visible; });
                            Dispatcher.Invoke((Action)delegate { MyGeometry1.Visibility = Visibility.Visible; });
							return;
						}
						// For 40 up to 45, the gap sits at MyGeometry9. 840 of 2000 is 42, and c =
						// 42.
						if (sumFanSpeed >= 40f & sumFanSpeed < 45f)
						{
                            Dispatcher.Invoke((Action)delegate { MyGeometry.Visibility = Visibility.Hidden; });
                            // 875 of 2000 is exactly 43.75, since 875 / 2000 is 7/16. MyGeometry9
                            // is the gap and c rounds to 44.
                            Dispatcher.Invoke((Action)delegate { MyGeometry9.Visibility = Visibility.Hidden; });
                            Dispatcher.Invoke((Action)delegate { MyGeometry20.Visibility = Visibility.Visible; });
                            Dispatcher.Invoke((Action)delegate { MyGeometry19.Visibility = Visibility.Visible; });
                            Dispatcher.Invoke((Action)delegate { MyGeometry18.Visibility = Visibility.Visible; });
                            Dispatcher.Invoke((Action)delegate { MyGeometry17.Visibility = Visibility.Visible; });
                            Dispatcher.Invoke((Action)delegate { MyGeometry16.Visibility = Visibility.Visible; });
                            Dispatcher.Invoke((Action)delegate { MyGeometry15.Visibility = Visibility.Visible; });
                            Dispatcher.Invoke((Action)delegate { MyGeometry14.Visibility = Visibility.Visible; });
                            Dispatcher.Invoke((Action)delegate { MyGeometry13.Visibility = Visibility.Visible; });
                            Dispatcher.Invoke((Action)delegate { MyGeometry12.Visibility = Visibility.Visible; });
                            Dispatcher.Invoke((Action)delegate { MyGeometry11.Visibility = Visibility.Visible; });
                            Dispatcher.Invoke((Action)delegate { MyGeometry10.Visibility = Visibility.Visible; });
                            Dispatcher.Invoke((Action)delegate { MyGeometry8.Visibility = Visibility.Visible; });
                            Dispatcher.Invoke((Action)delegate { MyGeometry7.Visibility = Visibility.Visible; });
                            Dispatcher.Invoke((Action)delegate { MyGeometry6.Visibility = Visibility.Visible; });
                            Dispatcher.Invoke((Action)delegate { MyGeometry5.Visibility = Visibility.Visible; });
                            Dispatcher.Invoke((Action)delegate { MyGeometry4.Visibility = Visibility.Visible; });
                            Dispatcher.Invoke((Action)delegate { MyGeometry3.Visibility = Visibility.Visible; });
                            Dispatcher.Invoke((Action)delegate { MyGeometry2.Visibility = Visibility.Visible; });
                            Dispatcher.Invoke((Action)delegate { MyGeometry1.Visibility = Visibility.Visible; });
							return;
						}
						// For 35 up to 40, the gap sits at MyGeometry8. 760 of 2000 is 38, and
						// floor(38 / 5) + 1 = 8.
						if (sumFanSpeed >= 35f & sumFanSpeed < 40f)
						{
                            Dispatcher.Invoke((Action)delegate { MyGeometry.Visibility = Visibility.Hidden; });
                            // 750 of 2000 is exactly 37.5, which shows this band with MyGeometry8
                            // hidden. Convert.ToInt32 takes the half to the even neighbour, so c
                            // is 38.
                            Dispatcher.Invoke((Action)delegate { MyGeometry8.Visibility = Visibility.Hidden; });
                            Dispatcher.Invoke((Action)delegate { MyGeometry20.Visibility = Visibility.Visible; });
                            Dispatcher.Invoke((Action)delegate { MyGeometry19.Visibility = Visibility.Visible; });
                            Dispatcher.Invoke((Action)delegate { MyGeometry18.Visibility = Visibility.Visible; });
                            Dispatcher.Invoke((Action)delegate { MyGeometry17.Visibility = Visibility.Visible; });
                            Dispatcher.Invoke((Action)delegate { MyGeometry16.Visibility = Visibility.Visible; });
                            Dispatcher.Invoke((Action)delegate { MyGeometry15.Visibility = Visibility.Visible; });
                            Dispatcher.Invoke((Action)delegate { MyGeometry14.Visibility = Visibility.Visible; });
                            Dispatcher.Invoke((Action)delegate { MyGeometry13.Visibility = Visibility.Visible; });
                            Dispatcher.Invoke((Action)delegate { MyGeometry12.Visibility = Visibility.Visible; });
                            Dispatcher.Invoke((Action)delegate { MyGeometry11.Visibility = Visibility.Visible; });
                            Dispatcher.Invoke((Action)delegate { MyGeometry10.Visibility = Visibility.Visible; });
                            Dispatcher.Invoke((Action)delegate { MyGeometry9.Visibility = Visibility.Visible; });
                            Dispatcher.Invoke((Action)delegate { MyGeometry7.Visibility = Visibility.Visible; });
                            Dispatcher.Invoke((Action)delegate { MyGeometry6.Visibility = Visibility.Visible; });
                            Dispatcher.Invoke((Action)delegate { MyGeometry5.Visibility = Visibility.Visible; });
                            Dispatcher.Invoke((Action)delegate { MyGeometry4.Visibility = Visibility.Visible; });
                            Dispatcher.Invoke((Action)delegate { MyGeometry3.Visibility = Visibility.Visible; });
                            Dispatcher.Invoke((Action)delegate { MyGeometry2.Visibility = Visibility.Visible; });
                            Dispatcher.Invoke((Action)delegate { MyGeometry1.Visibility = Visibility.Visible; });
							return;
						}
						// For 30 up to 35, the gap sits at MyGeometry7. 640 of 2000 is 32, and c =
						// 32.
						if (sumFanSpeed >= 30f & sumFanSpeed < 35f)
						{
                            Dispatcher.Invoke((Action)delegate { MyGeometry.Visibility = Visibility.Hidden; });
                            // With FanSpeedRPM at 1200, 400 gives 33.33. The gap sits at
                            // MyGeometry7 and c = 33.
                            Dispatcher.Invoke((Action)delegate { MyGeometry7.Visibility = Visibility.Hidden; });
                            Dispatcher.Invoke((Action)delegate { MyGeometry20.Visibility = Visibility.Visible; });
                            Dispatcher.Invoke((Action)delegate { MyGeometry19.Visibility = Visibility.Visible; });
                            Dispatcher.Invoke((Action)delegate { MyGeometry18.Visibility = Visibility.Visible; });
                            Dispatcher.Invoke((Action)delegate { MyGeometry17.Visibility = Visibility.Visible; });
                            Dispatcher.Invoke((Action)delegate { MyGeometry16.Visibility = Visibility.Visible; });
                            Dispatcher.Invoke((Action)delegate { MyGeometry15.Visibility = Visibility.Visible; });
                            Dispatcher.Invoke((Action)delegate { MyGeometry14.Visibility = Visibility.Visible; });
                            Dispatcher.Invoke((Action)delegate { MyGeometry13.Visibility = Visibility.Visible; });
                            Dispatcher.Invoke((Action)delegate { MyGeometry12.Visibility = Visibility.Visible; });
                            Dispatcher.Invoke((Action)delegate { MyGeometry11.Visibility = Visibility.Visible; });
                            Dispatcher.Invoke((Action)delegate { MyGeometry10.Visibility = Visibility.Visible; });
                            Dispatcher.Invoke((Action)delegate { MyGeometry9.Visibility = Visibility.Visible; });
                            Dispatcher.Invoke((Action)delegate { MyGeometry8.Visibility = Visibility.Visible; });
                            Dispatcher.Invoke((Action)delegate { MyGeometry6.Visibility = Visibility.Visible; });
                            Dispatcher.Invoke((Action)delegate { MyGeometry5.Visibility = Visibility.Visible; });
                            Dispatcher.Invoke((Action)delegate { MyGeometry4.Visibility = Visibility.Visible; });
                            Dispatcher.Invoke((Action)delegate { MyGeometry3.Visibility = Visibility.Visible; });
                            Dispatcher.Invoke((Action)delegate { MyGeometry2.Visibility = Visibility.Visible; });
                            Dispatcher.Invoke((Action)delegate { MyGeometry1.Visibility = Visibility.Visible; });
							return;
						}
						// For 25 up to 30, the gap sits at MyGeometry6. 560 of 2000 is 28, and
						// floor(28 / 5) + 1 = 6.
						if (sumFanSpeed >= 25f & sumFanSpeed < 30f)
						{
                            Dispatcher.Invoke((Action)delegate { MyGeometry.Visibility = Visibility.Hidden; });
                            // 500 of 2000 is exactly 25, the lowest value in this band, with c =
                            // 25. 499 gives 24.95, drops to the band below with its gap at
                            // MyGeometry5, and c still rounds to 25.
                            Dispatcher.Invoke((Action)delegate { MyGeometry6.Visibility = Visibility.Hidden; });
                            Dispatcher.Invoke((Action)delegate { MyGeometry20.Visibility = Visibility.Visible; });
                            Dispatcher.Invoke((Action)delegate { MyGeometry19.Visibility = Visibility.Visible; });
                            Dispatcher.Invoke((Action)delegate { MyGeometry18.Visibility = Visibility.Visible; });
                            Dispatcher.Invoke((Action)delegate { MyGeometry17.Visibility = Visibility.Visible; });
                            Dispatcher.Invoke((Action)delegate { MyGeometry16.Visibility = Visibility.Visible; });
                            Dispatcher.Invoke((Action)delegate { MyGeometry15.Visibility = Visibility.Visible; });
                            Dispatcher.Invoke((Action)delegate { MyGeometry14.Visibility = Visibility.Visible; });
                            Dispatcher.Invoke((Action)delegate { MyGeometry13.Visibility = Visibility.Visible; });
                            Dispatcher.Invoke((Action)delegate { MyGeometry12.Visibility = Visibility.Visible; });
                            Dispatcher.Invoke((Action)delegate { MyGeometry11.Visibility = Visibility.Visible; });
                            Dispatcher.Invoke((Action)delegate { MyGeometry10.Visibility = Visibility.Visible; });
                            Dispatcher.Invoke((Action)delegate { MyGeometry9.Visibility = Visibility.Visible; });
                            Dispatcher.Invoke((Action)delegate { MyGeometry8.Visibility = Visibility.Visible; });
                            Dispatcher.Invoke((Action)delegate { MyGeometry7.Visibility = Visibility.Visible; });
                            Dispatcher.Invoke((Action)delegate { MyGeometry5.Visibility = Visibility.Visible; });
                            Dispatcher.Invoke((Action)delegate { MyGeometry4.Visibility = Visibility.Visible; });
                            Dispatcher.Invoke((Action)delegate { MyGeometry3.Visibility = Visibility.Visible; });
                            Dispatcher.Invoke((Action)delegate { MyGeometry2.Visibility = Visibility.Visible; });
                            Dispatcher.Invoke((Action)delegate { MyGeometry1.Visibility = Visibility.Visible; });
							return;
						}
						// For 20 up to 25, the gap sits at MyGeometry5. 440 of 2000 is 22, and c =
						// 22.
						if (sumFanSpeed >= 20f & sumFanSpeed < 25f)
						{
                            Dispatcher.Invoke((Action)delegate { MyGeometry.Visibility = Visibility.Hidden; });
                            // Apart from the gap itself, only one element changes between
                            // neighbouring bands in style 0. Moving from 28 to 22 percent hides
                            // MyGeometry5 and shows MyGeometry6 again, and the other nineteen
                            // elements are written with the value they already had.
                            Dispatcher.Invoke((Action)delegate { MyGeometry5.Visibility = Visibility.Hidden; });
                            Dispatcher.Invoke((Action)delegate { MyGeometry20.Visibility = Visibility.Visible; });
                            Dispatcher.Invoke((Action)delegate { MyGeometry19.Visibility = Visibility.Visible; });
                            Dispatcher.Invoke((Action)delegate { MyGeometry18.Visibility = Visibility.Visible; });
                            Dispatcher.Invoke((Action)delegate { MyGeometry17.Visibility = Visibility.Visible; });
                            Dispatcher.Invoke((Action)delegate { MyGeometry16.Visibility = Visibility.Visible; });
                            Dispatcher.Invoke((Action)delegate { MyGeometry15.Visibility = Visibility.Visible; });
                            Dispatcher.Invoke((Action)delegate { MyGeometry14.Visibility = Visibility.Visible; });
                            Dispatcher.Invoke((Action)delegate { MyGeometry13.Visibility = Visibility.Visible; });
                            Dispatcher.Invoke((Action)delegate { MyGeometry12.Visibility = Visibility.Visible; });
                            Dispatcher.Invoke((Action)delegate { MyGeometry11.Visibility = Visibility.Visible; });
                            Dispatcher.Invoke((Action)delegate { MyGeometry10.Visibility = Visibility.Visible; });
                            Dispatcher.Invoke((Action)delegate { MyGeometry9.Visibility = Visibility.Visible; });
                            Dispatcher.Invoke((Action)delegate { MyGeometry8.Visibility = Visibility.Visible; });
                            Dispatcher.Invoke((Action)delegate { MyGeometry7.Visibility = Visibility.Visible; });
                            Dispatcher.Invoke((Action)delegate { MyGeometry6.Visibility = Visibility.Visible; });
                            Dispatcher.Invoke((Action)delegate { MyGeometry4.Visibility = Visibility.Visible; });
                            Dispatcher.Invoke((Action)delegate { MyGeometry3.Visibility = Visibility.Visible; });
                            Dispatcher.Invoke((Action)delegate { MyGeometry2.Visibility = Visibility.Visible; });
                            Dispatcher.Invoke((Action)delegate { MyGeometry1.Visibility = Visibility.Visible; });
							return;
						}
						// For 15 up to 20, the gap sits at MyGeometry4. 360 of 2000 is 18, and
						// floor(18 / 5) + 1 = 4.
						if (sumFanSpeed >= 15f & sumFanSpeed < 20f)
						{
                            Dispatcher.Invoke((Action)delegate { MyGeometry.Visibility = Visibility.Hidden; });
                            // 375 of 2000 is exactly 18.75, since 375 / 2000 is 3/16. MyGeometry4
                            // is hidden, and c rounds to 19.
                            Dispatcher.Invoke((Action)delegate { MyGeometry4.Visibility = Visibility.Hidden; });
                            Dispatcher.Invoke((Action)delegate { MyGeometry20.Visibility = Visibility.Visible; });
                            Dispatcher.Invoke((Action)delegate { MyGeometry19.Visibility = Visibility.Visible; });
                            Dispatcher.Invoke((Action)delegate { MyGeometry18.Visibility = Visibility.Visible; });
                            Dispatcher.Invoke((Action)delegate { MyGeometry17.Visibility = Visibility.Visible; });
                            Dispatcher.Invoke((Action)delegate { MyGeometry16.Visibility = Visibility.Visible; });
                            Dispatcher.Invoke((Action)delegate { MyGeometry15.Visibility = Visibility.Visible; });
                            Dispatcher.Invoke((Action)delegate { MyGeometry14.Visibility = Visibility.Visible; });
                            Dispatcher.Invoke((Action)delegate { MyGeometry13.Visibility = Visibility.Visible; });
                            Dispatcher.Invoke((Action)delegate { MyGeometry12.Visibility = Visibility.Visible; });
                            Dispatcher.Invoke((Action)delegate { MyGeometry11.Visibility = Visibility.Visible; });
                            Dispatcher.Invoke((Action)delegate { MyGeometry10.Visibility = Visibility.Visible; });
                            Dispatcher.Invoke((Action)delegate { MyGeometry9.Visibility = Visibility.Visible; });
                            Dispatcher.Invoke((Action)delegate { MyGeometry8.Visibility = Visibility.Visible; });
                            Dispatcher.Invoke((Action)delegate { MyGeometry7.Visibility = Visibility.Visible; });
                            Dispatcher.Invoke((Action)delegate { MyGeometry6.Visibility = Visibility.Visible; });
                            Dispatcher.Invoke((Action)delegate { MyGeometry5.Visibility = Visibility.Visible; });
                            Dispatcher.Invoke((Action)delegate { MyGeometry3.Visibility = Visibility.Visible; });
                            Dispatcher.Invoke((Action)delegate { MyGeometry2.Visibility = Visibility.Visible; });
                            Dispatcher.Invoke((Action)delegate { MyGeometry1.Visibility = Visibility.Visible; });
							return;
						}
						// For 10 up to 15, the gap sits at MyGeometry3. 240 of 2000 is 12, and c =
						// 12.
						if (sumFanSpeed >= 10f & sumFanSpeed < 15f)
						{
                            Dispatcher.Invoke((Action)delegate { MyGeometry.Visibility = Visibility.Hidden; });
                            // 250 of 2000 is exactly 12.5. MyGeometry3 is hidden, and c goes to
                            // the even neighbour, 12.
                            Dispatcher.Invoke((Action)delegate { MyGeometry3.Visibility = Visibility.Hidden; });
                            Dispatcher.Invoke((Action)delegate { MyGeometry20.Visibility = Visibility.Visible; });
                            Dispatcher.Invoke((Action)delegate { MyGeometry19.Visibility = Visibility.Visible; });
                            Dispatcher.Invoke((Action)delegate { MyGeometry18.Visibility = Visibility.Visible; });
                            Dispatcher.Invoke((Action)delegate { MyGeometry17.Visibility = Visibility.Visible; });
                            Dispatcher.Invoke((Action)delegate { MyGeometry16.Visibility = Visibility.Visible; });
                            Dispatcher.Invoke((Action)delegate { MyGeometry15.Visibility = Visibility.Visible; });
                            Dispatcher.Invoke((Action)delegate { MyGeometry14.Visibility = Visibility.Visible; });
                            Dispatcher.Invoke((Action)delegate { MyGeometry13.Visibility = Visibility.Visible; });
                            Dispatcher.Invoke((Action)delegate { MyGeometry12.Visibility = Visibility.Visible; });
                            Dispatcher.Invoke((Action)delegate { MyGeometry11.Visibility = Visibility.Visible; });
                            Dispatcher.Invoke((Action)delegate { MyGeometry10.Visibility = Visibility.Visible; });
                            Dispatcher.Invoke((Action)delegate { MyGeometry9.Visibility = Visibility.Visible; });
                            Dispatcher.Invoke((Action)delegate { MyGeometry8.Visibility = Visibility.Visible; });
                            Dispatcher.Invoke((Action)delegate { MyGeometry7.Visibility = Visibility.Visible; });
                            Dispatcher.Invoke((Action)delegate { MyGeometry6.Visibility = Visibility.Visible; });
                            Dispatcher.Invoke((Action)delegate { MyGeometry5.Visibility = Visibility.Visible; });
                            Dispatcher.Invoke((Action)delegate { MyGeometry4.Visibility = Visibility.Visible; });
                            Dispatcher.Invoke((Action)delegate { MyGeometry2.Visibility = Visibility.Visible; });
                            Dispatcher.Invoke((Action)delegate { MyGeometry1.Visibility = Visibility.Visible; });
							return;
						}
						// For 5 up to 10, the gap sits at MyGeometry2. 140 of 2000 is 7, and c =
						// 7. A reading of 100 (exactly 5) is the lowest value that reaches this
						// band.
						if (sumFanSpeed >= 5f & sumFanSpeed < 10f)
						{
                            Dispatcher.Invoke((Action)delegate { MyGeometry.Visibility = Visibility.Hidden; });
                            // 125 of 2000 is exactly 6.25, so this band hides MyGeometry2 and c =
                            // 6. This is the last band test in style 0; anything that fails it is
                            // below 5 or negative.
                            Dispatcher.Invoke((Action)delegate { MyGeometry2.Visibility = Visibility.Hidden; });
                            Dispatcher.Invoke((Action)delegate { MyGeometry20.Visibility = Visibility.Visible; });
                            Dispatcher.Invoke((Action)delegate { MyGeometry19.Visibility = Visibility.Visible; });
                            Dispatcher.Invoke((Action)delegate { MyGeometry18.Visibility = Visibility.Visible; });
                            Dispatcher.Invoke((Action)delegate { MyGeometry17.Visibility = Visibility.Visible; });
                            Dispatcher.Invoke((Action)delegate { MyGeometry16.Visibility = Visibility.Visible; });
                            Dispatcher.Invoke((Action)delegate { MyGeometry15.Visibility = Visibility.Visible; });
                            Dispatcher.Invoke((Action)delegate { MyGeometry14.Visibility = Visibility.Visible; });
                            Dispatcher.Invoke((Action)delegate { MyGeometry13.Visibility = Visibility.Visible; });
                            Dispatcher.Invoke((Action)delegate { MyGeometry12.Visibility = Visibility.Visible; });
                            Dispatcher.Invoke((Action)delegate { MyGeometry11.Visibility = Visibility.Visible; });
                            Dispatcher.Invoke((Action)delegate { MyGeometry10.Visibility = Visibility.Visible; });
                            Dispatcher.Invoke((Action)delegate { MyGeometry9.Visibility = Visibility.Visible; });
                            Dispatcher.Invoke((Action)delegate { MyGeometry8.Visibility = Visibility.Visible; });
                            Dispatcher.Invoke((Action)delegate { MyGeometry7.Visibility = Visibility.Visible; });
                            Dispatcher.Invoke((Action)delegate { MyGeometry6.Visibility = Visibility.Visible; });
                            Dispatcher.Invoke((Action)delegate { MyGeometry5.Visibility = Visibility.Visible; });
                            Dispatcher.Invoke((Action)delegate { MyGeometry4.Visibility = Visibility.Visible; });
                            Dispatcher.Invoke((Action)delegate { MyGeometry3.Visibility = Visibility.Visible; });
                            Dispatcher.Invoke((Action)delegate { MyGeometry1.Visibility = Visibility.Visible; });
							// This return ends the delegate for 5 to 10 percent. Only values that
							// failed all nineteen band tests above, meaning everything under 5,
							// reach the lines that follow.
							return;
						}

						// Every value under 5 ends here in style 0, including 0 and any negative
						// ratio. 60 of 2000 is 3, so MyGeometry1 is hidden and MyGeometry2 to 20
						// are shown.
						Dispatcher.Invoke((Action)delegate { MyGeometry.Visibility = Visibility.Hidden; });
						// A reading of 0 gives a ratio of 0, hides MyGeometry1 and leads to c = 0.
						// 62.5 of 2000 is exactly 3.125, which gives the same picture, and c
						// rounds to 3.
						Dispatcher.Invoke((Action)delegate { MyGeometry1.Visibility = Visibility.Hidden; });

                        // MyGeometry2 to MyGeometry20 are all set Visible so that a drop from a
                        // higher band, such as 1840 followed by 0 of 2000, clears the gap left at
                        // MyGeometry19 by the earlier call.
                        Dispatcher.Invoke((Action)delegate { MyGeometry20.Visibility = Visibility.Visible; });
						Dispatcher.Invoke((Action)delegate { MyGeometry19.Visibility = Visibility.Visible; });
						Dispatcher.Invoke((Action)delegate { MyGeometry18.Visibility = Visibility.Visible; });
						Dispatcher.Invoke((Action)delegate { MyGeometry17.Visibility = Visibility.Visible; });
						Dispatcher.Invoke((Action)delegate { MyGeometry16.Visibility = Visibility.Visible; });
						Dispatcher.Invoke((Action)delegate { MyGeometry15.Visibility = Visibility.Visible; });
						Dispatcher.Invoke((Action)delegate { MyGeometry14.Visibility = Visibility.Visible; });
						Dispatcher.Invoke((Action)delegate { MyGeometry13.Visibility = Visibility.Visible; });
						Dispatcher.Invoke((Action)delegate { MyGeometry12.Visibility = Visibility.Visible; });
						Dispatcher.Invoke((Action)delegate { MyGeometry11.Visibility = Visibility.Visible; });
						Dispatcher.Invoke((Action)delegate { MyGeometry10.Visibility = Visibility.Visible; });
						Dispatcher.Invoke((Action)delegate { MyGeometry9.Visibility = Visibility.Visible; });
						Dispatcher.Invoke((Action)delegate { MyGeometry8.Visibility = Visibility.Visible; });
						Dispatcher.Invoke((Action)delegate { MyGeometry7.Visibility = Visibility.Visible; });
						Dispatcher.Invoke((Action)delegate { MyGeometry6.Visibility = Visibility.Visible; });
						Dispatcher.Invoke((Action)delegate { MyGeometry5.Visibility = Visibility.Visible; });
						Dispatcher.Invoke((Action)delegate { MyGeometry4.Visibility = Visibility.Visible; });
						Dispatcher.Invoke((Action)delegate { MyGeometry3.Visibility = Visibility.Visible; });
						Dispatcher.Invoke((Action)delegate { MyGeometry2.Visibility = Visibility.Visible; });
                        // This return matters even though the non-zero style is written as an
                        // else-if chain. The block at the very end of the delegate sits after that
                        // whole chain, not in an else, so without this return style 0 would go on
                        // to set all twenty segments Visible and erase the gap at MyGeometry1.
                        return;

					}
					else if (sumFanSpeed >= 100f)
					{
                        // This is the style for any user.c.Display other than 0. It hides segments
                        // from MyGeometry1 upward, leaving a run that ends at MyGeometry20
                        // visible, so the higher the percentage, the fewer segments stay visible.
                        // For 5 ≤ p < 95 the lowest visible index is floor(p / 5) + 2: 47 percent
                        // leaves MyGeometry11 to 20 (ten segments), and 92 percent leaves only
                        // MyGeometry20. This first test is 100 and above: 2000 or 2100 of 2000
                        // hides every segment, and c is capped to 100.
                        sumFanSpeed = 100f;

                        // 2000 of 2000 reaches this branch only when VaRpmSwitchImg_InitC is not
                        // 0. In style 0 the same reading was caught by the first band of the if
                        // block and never gets here. From here on, each band is one branch of a
                        // single else-if chain, so at most one branch runs.
                        Dispatcher.Invoke((Action)delegate { MyGeometry.Visibility = Visibility.Hidden; });
                        Dispatcher.Invoke((Action)delegate { MyGeometry20.Visibility = Visibility.Hidden; });
                        Dispatcher.Invoke((Action)delegate { MyGeometry19.Visibility = Visibility.Hidden; });
                        Dispatcher.Invoke((Action)delegate { MyGeometry18.Visibility = Visibility.Hidden; });
                        Dispatcher.Invoke((Action)delegate { MyGeometry17.Visibility = Visibility.Hidden; });
                        Dispatcher.Invoke((Action)delegate { MyGeometry16.Visibility = Visibility.Hidden; });
                        Dispatcher.Invoke((Action)delegate { MyGeometry15.Visibility = Visibility.Hidden; });
                        Dispatcher.Invoke((Action)delegate { MyGeometry14.Visibility = Visibility.Hidden; });
                        Dispatcher.Invoke((Action)delegate { MyGeometry13.Visibility = Visibility.Hidden; });
                        Dispatcher.Invoke((Action)delegate { MyGeometry12.Visibility = Visibility.Hidden; });
                        Dispatcher.Invoke((Action)delegate { MyGeometry11.Visibility = Visibility.Hidden; });
                        Dispatcher.Invoke((Action)delegate { MyGeometry10.Visibility = Visibility.Hidden; });
                        Dispatcher.Invoke((Action)delegate { MyGeometry9.Visibility = Visibility.Hidden; });
                        Dispatcher.Invoke((Action)delegate { MyGeometry8.Visibility = Visibility.Hidden; });
                        Dispatcher.Invoke((Action)delegate { MyGeometry7.Visibility = Visibility.Hidden; });
                        Dispatcher.Invoke((Action)delegate { MyGeometry6.Visibility = Visibility.Hidden; });
                        Dispatcher.Invoke((Action)delegate { MyGeometry5.Visibility = Visibility.Hidden; });
                        Dispatcher.Invoke((Action)delegate { MyGeometry4.Visibility = Visibility.Hidden; });
                        Dispatcher.Invoke((Action)delegate { MyGeometry3.Visibility = Visibility.Hidden; });
                        Dispatcher.Invoke((Action)delegate { MyGeometry2.Visibility = Visibility.Hidden; });
                        // Once MyGeometry1 is hidden, MyGeometry and all twenty numbered segments
                        // are hidden, so nothing in the gauge that this method controls stays
                        // visible at or above FanSpeedRPM.
                        Dispatcher.Invoke((Action)delegate { MyGeometry1.Visibility = Visibility.Hidden; });
						// The else-if chain already skips the other branches. This return's job is
						// to keep control away from the block after the chain, which would set
						// every numbered segment Visible and turn an empty row into a full one.
						return;

					}
                    else if (sumFanSpeed >= 95f & sumFanSpeed < 100f)
                    {
                        // For 95 up to 100, every segment is hidden, the same as above 100. 1960
                        // of 2000 is 98, and c = 98.
                        Dispatcher.Invoke((Action)delegate { MyGeometry.Visibility = Visibility.Hidden; });
                        // 1999 of 2000 gives 99.95 and ends in this branch with c = 100. The row
                        // is empty here just as it is for 2000, so in this style the gauge looks
                        // the same from 95 to 100 percent and above.
                        Dispatcher.Invoke((Action)delegate { MyGeometry20.Visibility = Visibility.Hidden; });
                        Dispatcher.Invoke((Action)delegate { MyGeometry19.Visibility = Visibility.Hidden; });
                        Dispatcher.Invoke((Action)delegate { MyGeometry18.Visibility = Visibility.Hidden; });
                        Dispatcher.Invoke((Action)delegate { MyGeometry17.Visibility = Visibility.Hidden; });
                        Dispatcher.Invoke((Action)delegate { MyGeometry16.Visibility = Visibility.Hidden; });
                        Dispatcher.Invoke((Action)delegate { MyGeometry15.Visibility = Visibility.Hidden; });
                        Dispatcher.Invoke((Action)delegate { MyGeometry14.Visibility = Visibility.Hidden; });
                        Dispatcher.Invoke((Action)delegate { MyGeometry13.Visibility = Visibility.Hidden; });
                        Dispatcher.Invoke((Action)delegate { MyGeometry12.Visibility = Visibility.Hidden; });
                        Dispatcher.Invoke((Action)delegate { MyGeometry11.Visibility = Visibility.Hidden; });
                        Dispatcher.Invoke((Action)delegate { MyGeometry10.Visibility = Visibility.Hidden; });
                        Dispatcher.Invoke((Action)delegate { MyGeometry9.Visibility = Visibility.Hidden; });
                        Dispatcher.Invoke((Action)delegate { MyGeometry8.Visibility = Visibility.Hidden; });
                        Dispatcher.Invoke((Action)delegate { MyGeometry7.Visibility = Visibility.Hidden; });
                        Dispatcher.Invoke((Action)delegate { MyGeometry6.Visibility = Visibility.Hidden; });
                        Dispatcher.Invoke((Action)delegate { MyGeometry5.Visibility = Visibility.Hidden; });
                        Dispatcher.Invoke((Action)delegate { MyGeometry4.Visibility = Visibility.Hidden; });
                        Dispatcher.Invoke((Action)delegate { MyGeometry3.Visibility = Visibility.Hidden; });
                        Dispatcher.Invoke((Action)delegate { MyGeometry2.Visibility = Visibility.Hidden; });
                        Dispatcher.Invoke((Action)delegate { MyGeometry1.Visibility = Visibility.Hidden; });
                        // As in the branch above, leaving here keeps 98 from reaching the final
                        // block, where all twenty segments would be shown.
                        return;
                    }
					else if (sumFanSpeed >= 90f & sumFanSpeed < 95f)
					{
                        // For 90 up to 95, only MyGeometry20 is visible. 1840 of 2000 is 92, and
                        // floor(92 / 5) + 2 = 20.
                        Dispatcher.Invoke((Action)delegate { MyGeometry.Visibility = Visibility.Hidden; });
						// MyGeometry20 is the only numbered segment written Visible in this
						// branch. Coming down from an empty row at 98 percent to 92 percent, this
						// line brings one segment back.
						Dispatcher.Invoke((Action)delegate { MyGeometry20.Visibility = Visibility.Visible; });
						Dispatcher.Invoke((Action)delegate { MyGeometry19.Visibility = Visibility.Hidden; });
                        Dispatcher.Invoke((Action)delegate { MyGeometry18.Visibility = Visibility.Hidden; });
                        Dispatcher.Invoke((Action)delegate { MyGeometry17.Visibility = Visibility.Hidden; });
                        Dispatcher.Invoke((Action)delegate { MyGeometry16.Visibility = Visibility.Hidden; });
                        Dispatcher.Invoke((Action)delegate { MyGeometry15.Visibility = Visibility.Hidden; });
                        Dispatcher.Invoke((Action)delegate { MyGeometry14.Visibility = Visibility.Hidden; });
                        Dispatcher.Invoke((Action)delegate { MyGeometry13.Visibility = Visibility.Hidden; });
                        Dispatcher.Invoke((Action)delegate { MyGeometry12.Visibility = Visibility.Hidden; });
                        Dispatcher.Invoke((Action)delegate { MyGeometry11.Visibility = Visibility.Hidden; });
                        Dispatcher.Invoke((Action)delegate { MyGeometry10.Visibility = Visibility.Hidden; });
                        Dispatcher.Invoke((Action)delegate { MyGeometry9.Visibility = Visibility.Hidden; });
                        Dispatcher.Invoke((Action)delegate { MyGeometry8.Visibility = Visibility.Hidden; });
                        Dispatcher.Invoke((Action)delegate { MyGeometry7.Visibility = Visibility.Hidden; });
                        Dispatcher.Invoke((Action)delegate { MyGeometry6.Visibility = Visibility.Hidden; });
                        Dispatcher.Invoke((Action)delegate { MyGeometry5.Visibility = Visibility.Hidden; });
                        Dispatcher.Invoke((Action)delegate { MyGeometry4.Visibility = Visibility.Hidden; });
                        Dispatcher.Invoke((Action)delegate { MyGeometry3.Visibility = Visibility.Hidden; });
                        Dispatcher.Invoke((Action)delegate { MyGeometry2.Visibility = Visibility.Hidden; });
                        Dispatcher.Invoke((Action)delegate { MyGeometry1.Visibility = Visibility.Hidden; });
						// Without this return, 92 would fall out of the chain into the final block
						// and show the full row, the picture meant for readings under 5.
						return;
					}
					else if (sumFanSpeed >= 85f & sumFanSpeed < 90f)
					{

                        // For 85 up to 90, MyGeometry20 and 19 are visible. Here the statements
                        // run in a different order from the neighbouring bands, but that has no
                        // visible effect: nothing renders until the whole delegate returns. 1760
                        // of 2000 is 88.
                        Dispatcher.Invoke((Action)delegate { MyGeometry20.Visibility = Visibility.Visible; });
                        Dispatcher.Invoke((Action)delegate { MyGeometry.Visibility = Visibility.Hidden; });
                        // 1799 of 2000 is 89.95. This branch leaves MyGeometry19 and MyGeometry20
                        // visible, while c rounds to 90, a value whose own branch would leave only
                        // MyGeometry20.
                        Dispatcher.Invoke((Action)delegate { MyGeometry18.Visibility = Visibility.Hidden; });
                        Dispatcher.Invoke((Action)delegate { MyGeometry19.Visibility = Visibility.Visible; });

                        Dispatcher.Invoke((Action)delegate { MyGeometry17.Visibility = Visibility.Hidden; });
                        Dispatcher.Invoke((Action)delegate { MyGeometry16.Visibility = Visibility.Hidden; });
                        Dispatcher.Invoke((Action)delegate { MyGeometry15.Visibility = Visibility.Hidden; });
                        Dispatcher.Invoke((Action)delegate { MyGeometry14.Visibility = Visibility.Hidden; });
                        Dispatcher.Invoke((Action)delegate { MyGeometry13.Visibility = Visibility.Hidden; });
                        Dispatcher.Invoke((Action)delegate { MyGeometry12.Visibility = Visibility.Hidden; });
                        Dispatcher.Invoke((Action)delegate { MyGeometry11.Visibility = Visibility.Hidden; });
                        Dispatcher.Invoke((Action)delegate { MyGeometry10.Visibility = Visibility.Hidden; });
                        Dispatcher.Invoke((Action)delegate { MyGeometry9.Visibility = Visibility.Hidden; });
                        Dispatcher.Invoke((Action)delegate { MyGeometry8.Visibility = Visibility.Hidden; });
                        Dispatcher.Invoke((Action)delegate { MyGeometry7.Visibility = Visibility.Hidden; });
                        Dispatcher.Invoke((Action)delegate { MyGeometry6.Visibility = Visibility.Hidden; });
                        Dispatcher.Invoke((Action)delegate { MyGeometry5.Visibility = Visibility.Hidden; });
                        Dispatcher.Invoke((Action)delegate { MyGeometry4.Visibility = Visibility.Hidden; });
                        Dispatcher.Invoke((Action)delegate { MyGeometry3.Visibility = Visibility.Hidden; });
                        Dispatcher.Invoke((Action)delegate { MyGeometry2.Visibility = Visibility.Hidden; });
                        Dispatcher.Invoke((Action)delegate { MyGeometry1.Visibility = Visibility.Hidden; });
                        return;

					}
					else if (sumFanSpeed >= 80f & sumFanSpeed < 85f)
					{

                        // For 80 up to 85, MyGeometry18 to 20 are visible, three segments. 1640 of
                        // 2000 is 82, and floor(82 / 5) + 2 = 18.
                        Dispatcher.Invoke((Action)delegate { MyGeometry20.Visibility = Visibility.Visible; });
                        Dispatcher.Invoke((Action)delegate { MyGeometry.Visibility = Visibility.Hidden; });
                        // MyGeometry17 is the highest hidden index in this branch, the one equal
                        // to floor(p / 5) + 1. For 82 that is 16 + 1 = 17, one below the lowest
                        // visible segment, MyGeometry18.
                        Dispatcher.Invoke((Action)delegate { MyGeometry17.Visibility = Visibility.Hidden; });

                        Dispatcher.Invoke((Action)delegate { MyGeometry19.Visibility = Visibility.Visible; });
            			Dispatcher.Invoke((Action)delegate { MyGeometry18.Visibility = Visibility.Visible; });

            			Dispatcher.Invoke((Action)delegate { MyGeometry16.Visibility = Visibility.Hidden; });
						Dispatcher.Invoke((Action)delegate { MyGeometry15.Visibility = Visibility.Hidden; });
						Dispatcher.Invoke((Action)delegate { MyGeometry14.Visibility = Visibility.Hidden; });
						Dispatcher.Invoke((Action)delegate { MyGeometry13.Visibility = Visibility.Hidden; });
						Dispatcher.Invoke((Action)delegate { MyGeometry12.Visibility = Visibility.Hidden; });
						Dispatcher.Invoke((Action)delegate { MyGeometry11.Visibility = Visibility.Hidden; });
						Dispatcher.Invoke((Action)delegate { MyGeometry10.Visibility = Visibility.Hidden; });
						Dispatcher.Invoke((Action)delegate { MyGeometry9.Visibility = Visibility.Hidden; });
						Dispatcher.Invoke((Action)delegate { MyGeometry8.Visibility = Visibility.Hidden; });
						Dispatcher.Invoke((Action)delegate { MyGeometry7.Visibility = Visibility.Hidden; });
						Dispatcher.Invoke((Action)delegate { MyGeometry6.Visibility = Visibility.Hidden; });
						Dispatcher.Invoke((Action)delegate { MyGeometry5.Visibility = Visibility.Hidden; });
						Dispatcher.Invoke((Action)delegate { MyGeometry4.Visibility = Visibility.Hidden; });
						Dispatcher.Invoke((Action)delegate { MyGeometry3.Visibility = Visibility.Hidden; });
						Dispatcher.Invoke((Action)delegate { MyGeometry2.Visibility = Visibility.Hidden; });
                        Dispatcher.Invoke((Action)delegate { MyGeometry1.Visibility = Visibility.Hidden; });
                        return;

					}
					else if (sumFanSpeed >= 75f & sumFanSpeed < 80f)
					{

                        // For 75 up to 80, MyGeometry17 to 20 are visible, four segments. 1560 of
                        // 2000 is 78, and c = 78.
                        Dispatcher.Invoke((Action)delegate { MyGeometry.Visibility = Visibility.Hidden; });
                        // 1500 of 2000 is exactly 75, the lowest value for this branch, and c =
                        // 75. The four visible segments match 20 - floor(75 / 5) - 1 = 4.
                        Dispatcher.Invoke((Action)delegate { MyGeometry16.Visibility = Visibility.Hidden; });
						Dispatcher.Invoke((Action)delegate { MyGeometry20.Visibility = Visibility.Visible; });
						Dispatcher.Invoke((Action)delegate { MyGeometry19.Visibility = Visibility.Visible; });
						Dispatcher.Invoke((Action)delegate { MyGeometry18.Visibility = Visibility.Visible; });
						Dispatcher.Invoke((Action)delegate { MyGeometry17.Visibility = Visibility.Visible; });

						Dispatcher.Invoke((Action)delegate { MyGeometry15.Visibility = Visibility.Hidden; });
						Dispatcher.Invoke((Action)delegate { MyGeometry14.Visibility = Visibility.Hidden; });
						Dispatcher.Invoke((Action)delegate { MyGeometry13.Visibility = Visibility.Hidden; });
						Dispatcher.Invoke((Action)delegate { MyGeometry12.Visibility = Visibility.Hidden; });
						Dispatcher.Invoke((Action)delegate { MyGeometry11.Visibility = Visibility.Hidden; });
						Dispatcher.Invoke((Action)delegate { MyGeometry10.Visibility = Visibility.Hidden; });
						Dispatcher.Invoke((Action)delegate { MyGeometry9.Visibility = Visibility.Hidden; });
						Dispatcher.Invoke((Action)delegate { MyGeometry8.Visibility = Visibility.Hidden; });
						Dispatcher.Invoke((Action)delegate { MyGeometry7.Visibility = Visibility.Hidden; });
						Dispatcher.Invoke((Action)delegate { MyGeometry6.Visibility = Visibility.Hidden; });
						Dispatcher.Invoke((Action)delegate { MyGeometry5.Visibility = Visibility.Hidden; });
						Dispatcher.Invoke((Action)delegate { MyGeometry4.Visibility = Visibility.Hidden; });
						Dispatcher.Invoke((Action)delegate { MyGeometry3.Visibility = Visibility.Hidden; });
						Dispatcher.Invoke((Action)delegate { MyGeometry2.Visibility = Visibility.Hidden; });
                        Dispatcher.Invoke((Action)delegate { MyGeometry1.Visibility = Visibility.Hidden; });
                        return;

					}
					else if (sumFanSpeed >= 70f & sumFanSpeed < 75f)
					{

                        // For 70 up to 75, MyGeometry16 to 20 are visible, five segments. 1440 of
                        // 2000 is 72, and floor(72 / 5) + 2 = 16.
                        Dispatcher.Invoke((Action)delegate { MyGeometry.Visibility = Visibility.Hidden; });
                        // 1499 of 2000 is 74.95, still in this branch with five segments visible,
                        // while c rounds to 75, the bottom of the four-segment branch above.
                        Dispatcher.Invoke((Action)delegate { MyGeometry15.Visibility = Visibility.Hidden; });
						Dispatcher.Invoke((Action)delegate { MyGeometry20.Visibility = Visibility.Visible; });
						Dispatcher.Invoke((Action)delegate { MyGeometry19.Visibility = Visibility.Visible; });
						Dispatcher.Invoke((Action)delegate { MyGeometry18.Visibility = Visibility.Visible; });
						Dispatcher.Invoke((Action)delegate { MyGeometry17.Visibility = Visibility.Visible; });
						Dispatcher.Invoke((Action)delegate { MyGeometry16.Visibility = Visibility.Visible; });

						Dispatcher.Invoke((Action)delegate { MyGeometry14.Visibility = Visibility.Hidden; });
						Dispatcher.Invoke((Action)delegate { MyGeometry13.Visibility = Visibility.Hidden; });
						Dispatcher.Invoke((Action)delegate { MyGeometry12.Visibility = Visibility.Hidden; });
						Dispatcher.Invoke((Action)delegate { MyGeometry11.Visibility = Visibility.Hidden; });
						Dispatcher.Invoke((Action)delegate { MyGeometry10.Visibility = Visibility.Hidden; });
						Dispatcher.Invoke((Action)delegate { MyGeometry9.Visibility = Visibility.Hidden; });
						Dispatcher.Invoke((Action)delegate { MyGeometry8.Visibility = Visibility.Hidden; });
						Dispatcher.Invoke((Action)delegate { MyGeometry7.Visibility = Visibility.Hidden; });
						Dispatcher.Invoke((Action)delegate { MyGeometry6.Visibility = Visibility.Hidden; });
						Dispatcher.Invoke((Action)delegate { MyGeometry5.Visibility = Visibility.Hidden; });
						Dispatcher.Invoke((Action)delegate { MyGeometry4.Visibility = Visibility.Hidden; });
						Dispatcher.Invoke((Action)delegate { MyGeometry3.Visibility = Visibility.Hidden; });
						Dispatcher.Invoke((Action)delegate { MyGeometry2.Visibility = Visibility.Hidden; });
                        Dispatcher.Invoke((Action)delegate { MyGeometry1.Visibility = Visibility.Hidden; });
                        return;

					}
					else if (sumFanSpeed >= 65f & sumFanSpeed < 70f)
					{

                        // For 65 up to 70, MyGeometry15 to 20 are visible, six segments. 1360 of
                        // 2000 is 68, and c = 68.
                        Dispatcher.Invoke((Action)delegate { MyGeometry.Visibility = Visibility.Hidden; });
                        // 1000 of 1500 is 66.67, so the run MyGeometry15 to MyGeometry20 shows and
                        // c rounds to 67.
                        Dispatcher.Invoke((Action)delegate { MyGeometry14.Visibility = Visibility.Hidden; });
						Dispatcher.Invoke((Action)delegate { MyGeometry20.Visibility = Visibility.Visible; });
						Dispatcher.Invoke((Action)delegate { MyGeometry19.Visibility = Visibility.Visible; });
						Dispatcher.Invoke((Action)delegate { MyGeometry18.Visibility = Visibility.Visible; });
						Dispatcher.Invoke((Action)delegate { MyGeometry17.Visibility = Visibility.Visible; });
						Dispatcher.Invoke((Action)delegate { MyGeometry16.Visibility = Visibility.Visible; });
						Dispatcher.Invoke((Action)delegate { MyGeometry15.Visibility = Visibility.Visible; });

						Dispatcher.Invoke((Action)delegate { MyGeometry13.Visibility = Visibility.Hidden; });
						Dispatcher.Invoke((Action)delegate { MyGeometry12.Visibility = Visibility.Hidden; });
						Dispatcher.Invoke((Action)delegate { MyGeometry11.Visibility = Visibility.Hidden; });
						Dispatcher.Invoke((Action)delegate { MyGeometry10.Visibility = Visibility.Hidden; });
						Dispatcher.Invoke((Action)delegate { MyGeometry9.Visibility = Visibility.Hidden; });
						Dispatcher.Invoke((Action)delegate { MyGeometry8.Visibility = Visibility.Hidden; });
						Dispatcher.Invoke((Action)delegate { MyGeometry7.Visibility = Visibility.Hidden; });
						Dispatcher.Invoke((Action)delegate { MyGeometry6.Visibility = Visibility.Hidden; });
						Dispatcher.Invoke((Action)delegate { MyGeometry5.Visibility = Visibility.Hidden; });
						Dispatcher.Invoke((Action)delegate { MyGeometry4.Visibility = Visibility.Hidden; });
						Dispatcher.Invoke((Action)delegate { MyGeometry3.Visibility = Visibility.Hidden; });
						Dispatcher.Invoke((Action)delegate { MyGeometry2.Visibility = Visibility.Hidden; });
                        Dispatcher.Invoke((Action)delegate { MyGeometry1.Visibility = Visibility.Hidden; });
                        return;

					}
					else if (sumFanSpeed >= 60f & sumFanSpeed < 65f)
					{

                        // For 60 up to 65, MyGeometry14 to 20 are visible, seven segments. 1240 of
                        // 2000 is 62, and floor(62 / 5) + 2 = 14.
                        Dispatcher.Invoke((Action)delegate { MyGeometry.Visibility = Visibility.Hidden; });
                        // With FanSpeedRPM at 2500, 1600 gives 64. Seven segments, MyGeometry14 to
                        // MyGeometry20, remain visible and c = 64.
                        Dispatcher.Invoke((Action)delegate { MyGeometry13.Visibility = Visibility.Hidden; });
						Dispatcher.Invoke((Action)delegate { MyGeometry20.Visibility = Visibility.Visible; });
						Dispatcher.Invoke((Action)delegate { MyGeometry19.Visibility = Visibility.Visible; });
						Dispatcher.Invoke((Action)delegate { MyGeometry18.Visibility = Visibility.Visible; });
						Dispatcher.Invoke((Action)delegate { MyGeometry17.Visibility = Visibility.Visible; });
						Dispatcher.Invoke((Action)delegate { MyGeometry16.Visibility = Visibility.Visible; });
						Dispatcher.Invoke((Action)delegate { MyGeometry15.Visibility = Visibility.Visible; });
						Dispatcher.Invoke((Action)delegate { MyGeometry14.Visibility = Visibility.Visible; });

						Dispatcher.Invoke((Action)delegate { MyGeometry12.Visibility = Visibility.Hidden; });
						Dispatcher.Invoke((Action)delegate { MyGeometry11.Visibility = Visibility.Hidden; });
						Dispatcher.Invoke((Action)delegate { MyGeometry10.Visibility = Visibility.Hidden; });
						Dispatcher.Invoke((Action)delegate { MyGeometry9.Visibility = Visibility.Hidden; });
						Dispatcher.Invoke((Action)delegate { MyGeometry8.Visibility = Visibility.Hidden; });
						Dispatcher.Invoke((Action)delegate { MyGeometry7.Visibility = Visibility.Hidden; });
						Dispatcher.Invoke((Action)delegate { MyGeometry6.Visibility = Visibility.Hidden; });
						Dispatcher.Invoke((Action)delegate { MyGeometry5.Visibility = Visibility.Hidden; });
						Dispatcher.Invoke((Action)delegate { MyGeometry4.Visibility = Visibility.Hidden; });
						Dispatcher.Invoke((Action)delegate { MyGeometry3.Visibility = Visibility.Hidden; });
						Dispatcher.Invoke((Action)delegate { MyGeometry2.Visibility = Visibility.Hidden; });
                        Dispatcher.Invoke((Action)delegate { MyGeometry1.Visibility = Visibility.Hidden; });
                        return;

					}
					else if (sumFanSpeed >= 55f & sumFanSpeed < 60f)
					{

                        // For 55 up to 60, MyGeometry13 to 20 are visible, eight segments. 1160 of
                        // 2000 is 58, and c = 58.
                        Dispatcher.Invoke((Action)delegate { MyGeometry.Visibility = Visibility.Hidden; });
                        // 1400 of 2500 is 56. floor(56 / 5) + 2 = 13 is the lowest visible index,
                        // so eight segments show, and c = 56.
                        Dispatcher.Invoke((Action)delegate { MyGeometry12.Visibility = Visibility.Hidden; });
						Dispatcher.Invoke((Action)delegate { MyGeometry20.Visibility = Visibility.Visible; });
						Dispatcher.Invoke((Action)delegate { MyGeometry19.Visibility = Visibility.Visible; });
						Dispatcher.Invoke((Action)delegate { MyGeometry18.Visibility = Visibility.Visible; });
						Dispatcher.Invoke((Action)delegate { MyGeometry17.Visibility = Visibility.Visible; });
						Dispatcher.Invoke((Action)delegate { MyGeometry16.Visibility = Visibility.Visible; });
						Dispatcher.Invoke((Action)delegate { MyGeometry15.Visibility = Visibility.Visible; });
						Dispatcher.Invoke((Action)delegate { MyGeometry14.Visibility = Visibility.Visible; });
						Dispatcher.Invoke((Action)delegate { MyGeometry13.Visibility = Visibility.Visible; });

						Dispatcher.Invoke((Action)delegate { MyGeometry11.Visibility = Visibility.Hidden; });
						Dispatcher.Invoke((Action)delegate { MyGeometry10.Visibility = Visibility.Hidden; });
						Dispatcher.Invoke((Action)delegate { MyGeometry9.Visibility = Visibility.Hidden; });
						Dispatcher.Invoke((Action)delegate { MyGeometry8.Visibility = Visibility.Hidden; });
						Dispatcher.Invoke((Action)delegate { MyGeometry7.Visibility = Visibility.Hidden; });
						Dispatcher.Invoke((Action)delegate { MyGeometry6.Visibility = Visibility.Hidden; });
						Dispatcher.Invoke((Action)delegate { MyGeometry5.Visibility = Visibility.Hidden; });
						Dispatcher.Invoke((Action)delegate { MyGeometry4.Visibility = Visibility.Hidden; });
						Dispatcher.Invoke((Action)delegate { MyGeometry3.Visibility = Visibility.Hidden; });
						Dispatcher.Invoke((Action)delegate { MyGeometry2.Visibility = Visibility.Hidden; });
                        Dispatcher.Invoke((Action)delegate { MyGeometry1.Visibility = Visibility.Hidden; });
                        return;

					}
					else if (sumFanSpeed >= 50f & sumFanSpeed < 55f)
					{

                        // For 50 up to 55, MyGeometry12 to 20 are visible, nine segments. 1040 of
                        // 2000 is 52, and 1000 of 2000 (exactly 50) lands here too.
                        Dispatcher.Invoke((Action)delegate { MyGeometry.Visibility = Visibility.Hidden; });
                        // Moving from 47 to 52 percent hides MyGeometry11 on this line, so the
                        // visible run shrinks from ten segments to nine.
                        Dispatcher.Invoke((Action)delegate { MyGeometry11.Visibility = Visibility.Hidden; });
						Dispatcher.Invoke((Action)delegate { MyGeometry20.Visibility = Visibility.Visible; });
						Dispatcher.Invoke((Action)delegate { MyGeometry19.Visibility = Visibility.Visible; });
						Dispatcher.Invoke((Action)delegate { MyGeometry18.Visibility = Visibility.Visible; });
						Dispatcher.Invoke((Action)delegate { MyGeometry17.Visibility = Visibility.Visible; });
						Dispatcher.Invoke((Action)delegate { MyGeometry16.Visibility = Visibility.Visible; });
						Dispatcher.Invoke((Action)delegate { MyGeometry15.Visibility = Visibility.Visible; });
						Dispatcher.Invoke((Action)delegate { MyGeometry14.Visibility = Visibility.Visible; });
						Dispatcher.Invoke((Action)delegate { MyGeometry13.Visibility = Visibility.Visible; });
						Dispatcher.Invoke((Action)delegate { MyGeometry12.Visibility = Visibility.Visible; });

						Dispatcher.Invoke((Action)delegate { MyGeometry10.Visibility = Visibility.Hidden; });
						Dispatcher.Invoke((Action)delegate { MyGeometry9.Visibility = Visibility.Hidden; });
						Dispatcher.Invoke((Action)delegate { MyGeometry8.Visibility = Visibility.Hidden; });
						Dispatcher.Invoke((Action)delegate { MyGeometry7.Visibility = Visibility.Hidden; });
						Dispatcher.Invoke((Action)delegate { MyGeometry6.Visibility = Visibility.Hidden; });
						Dispatcher.Invoke((Action)delegate { MyGeometry5.Visibility = Visibility.Hidden; });
						Dispatcher.Invoke((Action)delegate { MyGeometry4.Visibility = Visibility.Hidden; });
						Dispatcher.Invoke((Action)delegate { MyGeometry3.Visibility = Visibility.Hidden; });
						Dispatcher.Invoke((Action)delegate { MyGeometry2.Visibility = Visibility.Hidden; });
                        Dispatcher.Invoke((Action)delegate { MyGeometry1.Visibility = Visibility.Hidden; });
                        return;

					}
					else if (sumFanSpeed >= 45f & sumFanSpeed < 50f)
					{

                        // For 45 up to 50, MyGeometry11 to 20 are visible, ten segments, which is
                        // half the row. 940 of 2000 is 47, and floor(47 / 5) + 2 = 11.
                        Dispatcher.Invoke((Action)delegate { MyGeometry.Visibility = Visibility.Hidden; });
                        // With FanSpeedRPM at 1000, 480 gives 48. Ten segments, MyGeometry11 to
                        // MyGeometry20, stay visible and c = 48.
                        Dispatcher.Invoke((Action)delegate { MyGeometry10.Visibility = Visibility.Hidden; });
						Dispatcher.Invoke((Action)delegate { MyGeometry20.Visibility = Visibility.Visible; });
						Dispatcher.Invoke((Action)delegate { MyGeometry19.Visibility = Visibility.Visible; });
						Dispatcher.Invoke((Action)delegate { MyGeometry18.Visibility = Visibility.Visible; });
						Dispatcher.Invoke((Action)delegate { MyGeometry17.Visibility = Visibility.Visible; });
						Dispatcher.Invoke((Action)delegate { MyGeometry16.Visibility = Visibility.Visible; });
						Dispatcher.Invoke((Action)delegate { MyGeometry15.Visibility = Visibility.Visible; });
						Dispatcher.Invoke((Action)delegate { MyGeometry14.Visibility = Visibility.Visible; });
						Dispatcher.Invoke((Action)delegate { MyGeometry13.Visibility = Visibility.Visible; });
						Dispatcher.Invoke((Action)delegate { MyGeometry12.Visibility = Visibility.Visible; });
						Dispatcher.Invoke((Action)delegate { MyGeometry11.Visibility = Visibility.Visible; });

						Dispatcher.Invoke((Action)delegate { MyGeometry9.Visibility = Visibility.Hidden; });
						Dispatcher.Invoke((Action)delegate { MyGeometry8.Visibility = Visibility.Hidden; });
						Dispatcher.Invoke((Action)delegate { MyGeometry7.Visibility = Visibility.Hidden; });
						Dispatcher.Invoke((Action)delegate { MyGeometry6.Visibility = Visibility.Hidden; });
						Dispatcher.Invoke((Action)delegate { MyGeometry5.Visibility = Visibility.Hidden; });
						Dispatcher.Invoke((Action)delegate { MyGeometry4.Visibility = Visibility.Hidden; });
						Dispatcher.Invoke((Action)delegate { MyGeometry3.Visibility = Visibility.Hidden; });
						Dispatcher.Invoke((Action)delegate { MyGeometry2.Visibility = Visibility.Hidden; });
                        Dispatcher.Invoke((Action)delegate { MyGeometry1.Visibility = Visibility.Hidden; });
                        return;

					}
					else if (sumFanSpeed >= 40f & sumFanSpeed < 45f)
					{

                        // For 40 up to 45, MyGeometry10 to 20 are visible, eleven segments. 840 of
                        // 2000 is 42, and c = 42.
                        Dispatcher.Invoke((Action)delegate { MyGeometry.Visibility = Visibility.Hidden; });
                        // 875 of 2000 is exactly 43.75. MyGeometry10 to MyGeometry20 remain,
                        // eleven segments, and c rounds to 44.
                        Dispatcher.Invoke((Action)delegate { MyGeometry9.Visibility = Visibility.Hidden; });
						Dispatcher.Invoke((Action)delegate { MyGeometry20.Visibility = Visibility.Visible; });
						Dispatcher.Invoke((Action)delegate { MyGeometry19.Visibility = Visibility.Visible; });
						Dispatcher.Invoke((Action)delegate { MyGeometry18.Visibility = Visibility.Visible; });
						Dispatcher.Invoke((Action)delegate { MyGeometry17.Visibility = Visibility.Visible; });
						Dispatcher.Invoke((Action)delegate { MyGeometry16.Visibility = Visibility.Visible; });
						Dispatcher.Invoke((Action)delegate { MyGeometry15.Visibility = Visibility.Visible; });
						Dispatcher.Invoke((Action)delegate { MyGeometry14.Visibility = Visibility.Visible; });
						Dispatcher.Invoke((Action)delegate { MyGeometry13.Visibility = Visibility.Visible; });
						Dispatcher.Invoke((Action)delegate { MyGeometry12.Visibility = Visibility.Visible; });
						Dispatcher.Invoke((Action)delegate { MyGeometry11.Visibility = Visibility.Visible; });
						Dispatcher.Invoke((Action)delegate { MyGeometry10.Visibility = Visibility.Visible; });

						Dispatcher.Invoke((Action)delegate { MyGeometry8.Visibility = Visibility.Hidden; });
						Dispatcher.Invoke((Action)delegate { MyGeometry7.Visibility = Visibility.Hidden; });
						Dispatcher.Invoke((Action)delegate { MyGeometry6.Visibility = Visibility.Hidden; });
						Dispatcher.Invoke((Action)delegate { MyGeometry5.Visibility = Visibility.Hidden; });
						Dispatcher.Invoke((Action)delegate { MyGeometry4.Visibility = Visibility.Hidden; });
						Dispatcher.Invoke((Action)delegate { MyGeometry3.Visibility = Visibility.Hidden; });
						Dispatcher.Invoke((Action)delegate { MyGeometry2.Visibility = Visibility.Hidden; });
                        Dispatcher.Invoke((Action)delegate { MyGeometry1.Visibility = Visibility.Hidden; });
                        return;

					}
					else if (sumFanSpeed >= 35f & sumFanSpeed < 40f)
					{

                        // For 35 up to 40, MyGeometry9 to 20 are visible, twelve segments. 760 of
                        // 2000 is 38, and floor(38 / 5) + 2 = 9.
                        Dispatcher.Invoke((Action)delegate { MyGeometry.Visibility = Visibility.Hidden; });
                        // 750 of 2000 is exactly 37.5. Twelve segments stay visible and c goes to
                        // the even neighbour, 38.
                        Dispatcher.Invoke((Action)delegate { MyGeometry8.Visibility = Visibility.Hidden; });
						Dispatcher.Invoke((Action)delegate { MyGeometry20.Visibility = Visibility.Visible; });
						Dispatcher.Invoke((Action)delegate { MyGeometry19.Visibility = Visibility.Visible; });
						Dispatcher.Invoke((Action)delegate { MyGeometry18.Visibility = Visibility.Visible; });
						Dispatcher.Invoke((Action)delegate { MyGeometry17.Visibility = Visibility.Visible; });
						Dispatcher.Invoke((Action)delegate { MyGeometry16.Visibility = Visibility.Visible; });
						Dispatcher.Invoke((Action)delegate { MyGeometry15.Visibility = Visibility.Visible; });
						Dispatcher.Invoke((Action)delegate { MyGeometry14.Visibility = Visibility.Visible; });
						Dispatcher.Invoke((Action)delegate { MyGeometry13.Visibility = Visibility.Visible; });
						Dispatcher.Invoke((Action)delegate { MyGeometry12.Visibility = Visibility.Visible; });
						Dispatcher.Invoke((Action)delegate { MyGeometry11.Visibility = Visibility.Visible; });
						Dispatcher.Invoke((Action)delegate { MyGeometry10.Visibility = Visibility.Visible; });
						Dispatcher.Invoke((Action)delegate { MyGeometry9.Visibility = Visibility.Visible; });

						Dispatcher.Invoke((Action)delegate { MyGeometry7.Visibility = Visibility.Hidden; });
						Dispatcher.Invoke((Action)delegate { MyGeometry6.Visibility = Visibility.Hidden; });
						Dispatcher.Invoke((Action)delegate { MyGeometry5.Visibility = Visibility.Hidden; });
						Dispatcher.Invoke((Action)delegate { MyGeometry4.Visibility = Visibility.Hidden; });
						Dispatcher.Invoke((Action)delegate { MyGeometry3.Visibility = Visibility.Hidden; });
						Dispatcher.Invoke((Action)delegate { MyGeometry2.Visibility = Visibility.Hidden; });
                        Dispatcher.Invoke((Action)delegate { MyGeometry1.Visibility = Visibility.Hidden; });
                        return;

					}
					else if (sumFanSpeed >= 30f & sumFanSpeed < 35f)
					{

                        // For 30 up to 35, MyGeometry8 to 20 are visible, thirteen segments. 640
                        // of 2000 is 32, and c = 32.
                        Dispatcher.Invoke((Action)delegate { MyGeometry.Visibility = Visibility.Hidden; });
                        // With FanSpeedRPM at 1200, 400 gives 33.33, so MyGeometry8 to
                        // MyGeometry20 show and c = 33.
                        Dispatcher.Invoke((Action)delegate { MyGeometry7.Visibility = Visibility.Hidden; });
						Dispatcher.Invoke((Action)delegate { MyGeometry20.Visibility = Visibility.Visible; });
						Dispatcher.Invoke((Action)delegate { MyGeometry19.Visibility = Visibility.Visible; });
						Dispatcher.Invoke((Action)delegate { MyGeometry18.Visibility = Visibility.Visible; });
						Dispatcher.Invoke((Action)delegate { MyGeometry17.Visibility = Visibility.Visible; });
						Dispatcher.Invoke((Action)delegate { MyGeometry16.Visibility = Visibility.Visible; });
						Dispatcher.Invoke((Action)delegate { MyGeometry15.Visibility = Visibility.Visible; });
						Dispatcher.Invoke((Action)delegate { MyGeometry14.Visibility = Visibility.Visible; });
						Dispatcher.Invoke((Action)delegate { MyGeometry13.Visibility = Visibility.Visible; });
						Dispatcher.Invoke((Action)delegate { MyGeometry12.Visibility = Visibility.Visible; });
						Dispatcher.Invoke((Action)delegate { MyGeometry11.Visibility = Visibility.Visible; });
						Dispatcher.Invoke((Action)delegate { MyGeometry10.Visibility = Visibility.Visible; });
						Dispatcher.Invoke((Action)delegate { MyGeometry9.Visibility = Visibility.Visible; });
						Dispatcher.Invoke((Action)delegate { MyGeometry8.Visibility = Visibility.Visible; });

						Dispatcher.Invoke((Action)delegate { MyGeometry6.Visibility = Visibility.Hidden; });
						Dispatcher.Invoke((Action)delegate { MyGeometry5.Visibility = Visibility.Hidden; });
						Dispatcher.Invoke((Action)delegate { MyGeometry4.Visibility = Visibility.Hidden; });
						Dispatcher.Invoke((Action)delegate { MyGeometry3.Visibility = Visibility.Hidden; });
						Dispatcher.Invoke((Action)delegate { MyGeometry2.Visibility = Visibility.Hidden; });
                        Dispatcher.Invoke((Action)delegate { MyGeometry1.Visibility = Visibility.Hidden; });
                        return;

					}
					else if (sumFanSpeed >= 25f & sumFanSpeed < 30f)
					{

                        // For 25 up to 30, MyGeometry7 to 20 are visible, fourteen segments. 560
                        // of 2000 is 28, and floor(28 / 5) + 2 = 7.
                        Dispatcher.Invoke((Action)delegate { MyGeometry.Visibility = Visibility.Hidden; });
                        // 500 of 2000 is exactly 25, the bottom of this branch, and c = 25.
                        // MyGeometry6 is the highest hidden index because floor(25 / 5) + 1 = 6.
                        Dispatcher.Invoke((Action)delegate { MyGeometry6.Visibility = Visibility.Hidden; });
                        Dispatcher.Invoke((Action)delegate { MyGeometry20.Visibility = Visibility.Visible; });
						Dispatcher.Invoke((Action)delegate { MyGeometry19.Visibility = Visibility.Visible; });
						Dispatcher.Invoke((Action)delegate { MyGeometry18.Visibility = Visibility.Visible; });
						Dispatcher.Invoke((Action)delegate { MyGeometry17.Visibility = Visibility.Visible; });
						Dispatcher.Invoke((Action)delegate { MyGeometry16.Visibility = Visibility.Visible; });
						Dispatcher.Invoke((Action)delegate { MyGeometry15.Visibility = Visibility.Visible; });
						Dispatcher.Invoke((Action)delegate { MyGeometry14.Visibility = Visibility.Visible; });
						Dispatcher.Invoke((Action)delegate { MyGeometry13.Visibility = Visibility.Visible; });
						Dispatcher.Invoke((Action)delegate { MyGeometry12.Visibility = Visibility.Visible; });
						Dispatcher.Invoke((Action)delegate { MyGeometry11.Visibility = Visibility.Visible; });
						Dispatcher.Invoke((Action)delegate { MyGeometry10.Visibility = Visibility.Visible; });
						Dispatcher.Invoke((Action)delegate { MyGeometry9.Visibility = Visibility.Visible; });
						Dispatcher.Invoke((Action)delegate { MyGeometry8.Visibility = Visibility.Visible; });
						Dispatcher.Invoke((Action)delegate { MyGeometry7.Visibility = Visibility.Visible; });

						Dispatcher.Invoke((Action)delegate { MyGeometry5.Visibility = Visibility.Hidden; });
						Dispatcher.Invoke((Action)delegate { MyGeometry4.Visibility = Visibility.Hidden; });
						Dispatcher.Invoke((Action)delegate { MyGeometry3.Visibility = Visibility.Hidden; });
						Dispatcher.Invoke((Action)delegate { MyGeometry2.Visibility = Visibility.Hidden; });
                        Dispatcher.Invoke((Action)delegate { MyGeometry1.Visibility = Visibility.Hidden; });
                        return;

					}
					else if (sumFanSpeed >= 20f & sumFanSpeed < 25f)
					{

                        // For 20 up to 25, MyGeometry6 to 20 are visible, fifteen segments. 440 of
                        // 2000 is 22, and c = 22.
                        Dispatcher.Invoke((Action)delegate { MyGeometry.Visibility = Visibility.Hidden; });
                        // Going from 28 to 22 percent, this branch turns MyGeometry6 back on a few
                        // lines down and keeps MyGeometry5 hidden, so the visible run grows by one
                        // segment.
                        Dispatcher.Invoke((Action)delegate { MyGeometry5.Visibility = Visibility.Hidden; });
                        Dispatcher.Invoke((Action)delegate { MyGeometry20.Visibility = Visibility.Visible; });
						Dispatcher.Invoke((Action)delegate { MyGeometry19.Visibility = Visibility.Visible; });
						Dispatcher.Invoke((Action)delegate { MyGeometry18.Visibility = Visibility.Visible; });
						Dispatcher.Invoke((Action)delegate { MyGeometry17.Visibility = Visibility.Visible; });
						Dispatcher.Invoke((Action)delegate { MyGeometry16.Visibility = Visibility.Visible; });
						Dispatcher.Invoke((Action)delegate { MyGeometry15.Visibility = Visibility.Visible; });
						Dispatcher.Invoke((Action)delegate { MyGeometry14.Visibility = Visibility.Visible; });
						Dispatcher.Invoke((Action)delegate { MyGeometry13.Visibility = Visibility.Visible; });
						Dispatcher.Invoke((Action)delegate { MyGeometry12.Visibility = Visibility.Visible; });
						Dispatcher.Invoke((Action)delegate { MyGeometry11.Visibility = Visibility.Visible; });
						Dispatcher.Invoke((Action)delegate { MyGeometry10.Visibility = Visibility.Visible; });
						Dispatcher.Invoke((Action)delegate { MyGeometry9.Visibility = Visibility.Visible; });
						Dispatcher.Invoke((Action)delegate { MyGeometry8.Visibility = Visibility.Visible; });
						Dispatcher.Invoke((Action)delegate { MyGeometry7.Visibility = Visibility.Visible; });
						Dispatcher.Invoke((Action)delegate { MyGeometry6.Visibility = Visibility.Visible; });

						Dispatcher.Invoke((Action)delegate { MyGeometry4.Visibility = Visibility.Hidden; });
						Dispatcher.Invoke((Action)delegate { MyGeometry3.Visibility = Visibility.Hidden; });
						Dispatcher.Invoke((Action)delegate { MyGeometry2.Visibility = Visibility.Hidden; });
						Dispatcher.Invoke((Action)delegate { MyGeometry1.Visibility = Visibility.Hidden; });
                        return;

					}
					else if (sumFanSpeed >= 15f & sumFanSpeed < 20f)
					{

                        // For 15 up to 20, MyGeometry5 to 20 are visible, sixteen segments. 360 of
                        // 2000 is 18, and floor(18 / 5) + 2 = 5.
                        Dispatcher.Invoke((Action)delegate { MyGeometry.Visibility = Visibility.Hidden; });
                        // 375 of 2000 is exactly 18.75. Sixteen segments show and c rounds to 19.
                        Dispatcher.Invoke((Action)delegate { MyGeometry4.Visibility = Visibility.Hidden; });
                        Dispatcher.Invoke((Action)delegate { MyGeometry20.Visibility = Visibility.Visible; });
						Dispatcher.Invoke((Action)delegate { MyGeometry19.Visibility = Visibility.Visible; });
						Dispatcher.Invoke((Action)delegate { MyGeometry18.Visibility = Visibility.Visible; });
						Dispatcher.Invoke((Action)delegate { MyGeometry17.Visibility = Visibility.Visible; });
						Dispatcher.Invoke((Action)delegate { MyGeometry16.Visibility = Visibility.Visible; });
						Dispatcher.Invoke((Action)delegate { MyGeometry15.Visibility = Visibility.Visible; });
						Dispatcher.Invoke((Action)delegate { MyGeometry14.Visibility = Visibility.Visible; });
						Dispatcher.Invoke((Action)delegate { MyGeometry13.Visibility = Visibility.Visible; });
						Dispatcher.Invoke((Action)delegate { MyGeometry12.Visibility = Visibility.Visible; });
						Dispatcher.Invoke((Action)delegate { MyGeometry11.Visibility = Visibility.Visible; });
						Dispatcher.Invoke((Action)delegate { MyGeometry10.Visibility = Visibility.Visible; });
						Dispatcher.Invoke((Action)delegate { MyGeometry9.Visibility = Visibility.Visible; });
						Dispatcher.Invoke((Action)delegate { MyGeometry8.Visibility = Visibility.Visible; });
						Dispatcher.Invoke((Action)delegate { MyGeometry7.Visibility = Visibility.Visible; });
						Dispatcher.Invoke((Action)delegate { MyGeometry6.Visibility = Visibility.Visible; });
						Dispatcher.Invoke((Action)delegate { MyGeometry5.Visibility = Visibility.Visible; });

						Dispatcher.Invoke((Action)delegate { MyGeometry3.Visibility = Visibility.Hidden; });
						Dispatcher.Invoke((Action)delegate { MyGeometry2.Visibility = Visibility.Hidden; });
						Dispatcher.Invoke((Action)delegate { MyGeometry1.Visibility = Visibility.Hidden; });
                        return;

					}
					else if (sumFanSpeed >= 10f & sumFanSpeed < 15f)
					{

                        // For 10 up to 15, MyGeometry4 to 20 are visible, seventeen segments. 240
                        // of 2000 is 12, and c = 12.
                        Dispatcher.Invoke((Action)delegate { MyGeometry.Visibility = Visibility.Hidden; });
                        // 250 of 2000 is exactly 12.5, so this branch runs with seventeen segments
                        // visible, and c goes to the even neighbour, 12.
                        Dispatcher.Invoke((Action)delegate { MyGeometry3.Visibility = Visibility.Hidden; });
                        Dispatcher.Invoke((Action)delegate { MyGeometry20.Visibility = Visibility.Visible; });
						Dispatcher.Invoke((Action)delegate { MyGeometry19.Visibility = Visibility.Visible; });
						Dispatcher.Invoke((Action)delegate { MyGeometry18.Visibility = Visibility.Visible; });
						Dispatcher.Invoke((Action)delegate { MyGeometry17.Visibility = Visibility.Visible; });
						Dispatcher.Invoke((Action)delegate { MyGeometry16.Visibility = Visibility.Visible; });
						Dispatcher.Invoke((Action)delegate { MyGeometry15.Visibility = Visibility.Visible; });
						Dispatcher.Invoke((Action)delegate { MyGeometry14.Visibility = Visibility.Visible; });
						Dispatcher.Invoke((Action)delegate { MyGeometry13.Visibility = Visibility.Visible; });
						Dispatcher.Invoke((Action)delegate { MyGeometry12.Visibility = Visibility.Visible; });
						Dispatcher.Invoke((Action)delegate { MyGeometry11.Visibility = Visibility.Visible; });
						Dispatcher.Invoke((Action)delegate { MyGeometry10.Visibility = Visibility.Visible; });
						Dispatcher.Invoke((Action)delegate { MyGeometry9.Visibility = Visibility.Visible; });
						Dispatcher.Invoke((Action)delegate { MyGeometry8.Visibility = Visibility.Visible; });
						Dispatcher.Invoke((Action)delegate { MyGeometry7.Visibility = Visibility.Visible; });
						Dispatcher.Invoke((Action)delegate { MyGeometry6.Visibility = Visibility.Visible; });
						Dispatcher.Invoke((Action)delegate { MyGeometry5.Visibility = Visibility.Visible; });
						Dispatcher.Invoke((Action)delegate { MyGeometry4.Visibility = Visibility.Visible; });

						Dispatcher.Invoke((Action)delegate { MyGeometry2.Visibility = Visibility.Hidden; });
						Dispatcher.Invoke((Action)delegate { MyGeometry1.Visibility = Visibility.Hidden; });
                        return;

					}
					else if (sumFanSpeed >= 5f & sumFanSpeed < 10f)
					{

                        // For 5 up to 10, MyGeometry3 to 20 are visible, and only MyGeometry1 and
                        // 2 are hidden. 140 of 2000 is 7, and floor(7 / 5) + 2 = 3.
                        Dispatcher.Invoke((Action)delegate { MyGeometry.Visibility = Visibility.Hidden; });
                        // 125 of 2000 is exactly 6.25. Eighteen segments show and c = 6. This is
                        // the last test in the chain; a ratio that fails it is under 5 or
                        // negative.
                        Dispatcher.Invoke((Action)delegate { MyGeometry2.Visibility = Visibility.Hidden; });
                        Dispatcher.Invoke((Action)delegate { MyGeometry20.Visibility = Visibility.Visible; });
						Dispatcher.Invoke((Action)delegate { MyGeometry19.Visibility = Visibility.Visible; });
						Dispatcher.Invoke((Action)delegate { MyGeometry18.Visibility = Visibility.Visible; });
						Dispatcher.Invoke((Action)delegate { MyGeometry17.Visibility = Visibility.Visible; });
						Dispatcher.Invoke((Action)delegate { MyGeometry16.Visibility = Visibility.Visible; });
						Dispatcher.Invoke((Action)delegate { MyGeometry15.Visibility = Visibility.Visible; });
						Dispatcher.Invoke((Action)delegate { MyGeometry14.Visibility = Visibility.Visible; });
						Dispatcher.Invoke((Action)delegate { MyGeometry13.Visibility = Visibility.Visible; });
						Dispatcher.Invoke((Action)delegate { MyGeometry12.Visibility = Visibility.Visible; });
						Dispatcher.Invoke((Action)delegate { MyGeometry11.Visibility = Visibility.Visible; });
						Dispatcher.Invoke((Action)delegate { MyGeometry10.Visibility = Visibility.Visible; });
						Dispatcher.Invoke((Action)delegate { MyGeometry9.Visibility = Visibility.Visible; });
						Dispatcher.Invoke((Action)delegate { MyGeometry8.Visibility = Visibility.Visible; });
						Dispatcher.Invoke((Action)delegate { MyGeometry7.Visibility = Visibility.Visible; });
						Dispatcher.Invoke((Action)delegate { MyGeometry6.Visibility = Visibility.Visible; });
						Dispatcher.Invoke((Action)delegate { MyGeometry5.Visibility = Visibility.Visible; });
						Dispatcher.Invoke((Action)delegate { MyGeometry4.Visibility = Visibility.Visible; });
						Dispatcher.Invoke((Action)delegate { MyGeometry3.Visibility = Visibility.Visible; });

						// MyGeometry1 is the lowest hidden element here. The next step down, below
						// 5 percent, is handled by the block after the chain, which shows it again
						// together with MyGeometry2.
						Dispatcher.Invoke((Action)delegate { MyGeometry1.Visibility = Visibility.Hidden; });
                        return;

					}

                    // Values under 5 reach this block in this style, including 0 and any negative
                    // ratio, and all twenty numbered segments are shown. 60 of 2000 is 3, and the
                    // full row appears.
                    Dispatcher.Invoke((Action)delegate { MyGeometry.Visibility = Visibility.Hidden; });
                    Dispatcher.Invoke((Action)delegate { MyGeometry20.Visibility = Visibility.Visible; });
                    Dispatcher.Invoke((Action)delegate { MyGeometry19.Visibility = Visibility.Visible; });
                    Dispatcher.Invoke((Action)delegate { MyGeometry18.Visibility = Visibility.Visible; });
                    Dispatcher.Invoke((Action)delegate { MyGeometry17.Visibility = Visibility.Visible; });
                    Dispatcher.Invoke((Action)delegate { MyGeometry16.Visibility = Visibility.Visible; });
                    Dispatcher.Invoke((Action)delegate { MyGeometry15.Visibility = Visibility.Visible; });
                    Dispatcher.Invoke((Action)delegate { MyGeometry14.Visibility = Visibility.Visible; });
                    Dispatcher.Invoke((Action)delegate { MyGeometry13.Visibility = Visibility.Visible; });
                    Dispatcher.Invoke((Action)delegate { MyGeometry12.Visibility = Visibility.Visible; });
                    Dispatcher.Invoke((Action)delegate { MyGeometry11.Visibility = Visibility.Visible; });
                    Dispatcher.Invoke((Action)delegate { MyGeometry10.Visibility = Visibility.Visible; });
                    Dispatcher.Invoke((Action)delegate { MyGeometry9.Visibility = Visibility.Visible; });
                    Dispatcher.Invoke((Action)delegate { MyGeometry8.Visibility = Visibility.Visible; });
                    Dispatcher.Invoke((Action)delegate { MyGeometry7.Visibility = Visibility.Visible; });
                    Dispatcher.Invoke((Action)delegate { MyGeometry6.Visibility = Visibility.Visible; });
                    Dispatcher.Invoke((Action)delegate { MyGeometry5.Visibility = Visibility.Visible; });
                    Dispatcher.Invoke((Action)delegate { MyGeometry4.Visibility = Visibility.Visible; });
                    Dispatcher.Invoke((Action)delegate { MyGeometry3.Visibility = Visibility.Visible; });
                    Dispatcher.Invoke((Action)delegate { MyGeometry2.Visibility = Visibility.Visible; });
                    // Compared with the 5-to-10 branch, this block also shows MyGeometry1 and
                    // MyGeometry2. A drop from 7 to 3 percent therefore adds the last two segments
                    // and fills the row.
                    Dispatcher.Invoke((Action)delegate { MyGeometry1.Visibility = Visibility.Visible; });
                    // This is the delegate's last statement. Control goes back to the outer Invoke
                    // and then on to SpeedGaugeBytes, just as it does from every band in both
                    // styles.
                    return;

				}));
                // This runs after the UI delegate has returned, whichever band it returned from; it
                // is skipped only if that delegate threw. SpeedGaugeBytes(c) must return at least
                // five bytes, because indices 0 to 4 are read. With fewer, IndexOutOfRangeException
                // is thrown and nothing is sent. Any bytes past index 4 are not sent.
                byte[] arrBytes = SpeedGaugeBytes(c);
                // The buffer is nine bytes: 0, then 97 (0x61, the same number as in the name
                // USB_61H), then the five bytes from SpeedGaugeBytes(c) in order, then two zeros.
                // The positions are fixed, so arrBytes[0] always goes out as the third byte and
                // arrBytes[4] as the seventh.
                byte[] array = new byte[] { 0, 97, arrBytes[0], arrBytes[1], arrBytes[2], arrBytes[3], arrBytes[4], 0, 0 };
                // The send runs on the thread that called ShowFanSpeed, after the screen already
                // shows the new reading. Because of the cap near the top, c here is never above
                // 100.
                classUSBPort.USB_61H(array);
            }
        }
	} // Page
} // CYVOTRA
