/*
 * Draws numbers on the window by filling shapes White or Black. ShowDigit1, ShowDigit2 and
 * ShowDigit3 each treat seven shapes as one seven-segment digit, and ShowDigit4 switches a single
 * shape. Each of these runs its work on the window's UI thread through Dispatcher.Invoke. Every
 * case of the three digit methods writes all seven of its shapes, so a digit never keeps segments
 * from the value it showed before. The rest of the class sets the Fan and Pump menu captions from
 * user.c and fills both menus with one entry per sensor in FanRPM and then FanPWM. Menu entries
 * are numbered by the shared counters MenuFan and MenuPump.
 */
using System;
using System.Windows;

namespace CYVOTRA.Page
{
    /// <summary>
    /// StartWindow.xaml 的互動邏輯
    /// </summary>
    public partial class StartWindow : Window
    {
        /// <summary>
        /// Shows a value from 0 to 10 on the first digit, which is made of BlackGeometry to
        /// BlackGeometry6. White fills form the digit's shape and Black fills the other segments.
        /// The cases fix the layout: BlackGeometry is the top bar, BlackGeometry1 the top right,
        /// BlackGeometry2 the top left, BlackGeometry3 the middle, BlackGeometry4 the bottom left,
        /// BlackGeometry5 the bottom right and BlackGeometry6 the bottom bar. A value below 0 or
        /// above 10 matches no case and leaves the digit as it was.
        /// </summary>
        private void ShowDigit1(int no)
        {
            // Dispatcher.Invoke runs the delegate on the thread that owns the window and waits
            // until it finishes. Code on a worker thread can therefore call this method, because
            // WPF lets only the owning thread change the shapes.
            Dispatcher.Invoke((Action)delegate
                {
                    // Each case assigns all seven segments, so switching from any value to any
                    // other leaves no stale segment lit. A new or changed case must also write all
                    // seven.
                    switch (no)
                    {
                        // Zero fills every segment but the middle, BlackGeometry3.
                        case 0:
                            this.BlackGeometry.Fill = System.Windows.Media.Brushes.White;
                            this.BlackGeometry1.Fill = System.Windows.Media.Brushes.White;
                            this.BlackGeometry2.Fill = System.Windows.Media.Brushes.White;
                            this.BlackGeometry4.Fill = System.Windows.Media.Brushes.White;
                            this.BlackGeometry5.Fill = System.Windows.Media.Brushes.White;
                            this.BlackGeometry6.Fill = System.Windows.Media.Brushes.White;
                            this.BlackGeometry3.Fill = System.Windows.Media.Brushes.Black;
                            break;
                        // One lights only the two right-hand segments, BlackGeometry1 and
                        // BlackGeometry5, and blacks out the other five.
                        case 1:
                            this.BlackGeometry1.Fill = System.Windows.Media.Brushes.White;
                            this.BlackGeometry5.Fill = System.Windows.Media.Brushes.White;
                            this.BlackGeometry.Fill = System.Windows.Media.Brushes.Black;
                            this.BlackGeometry2.Fill = System.Windows.Media.Brushes.Black;
                            this.BlackGeometry3.Fill = System.Windows.Media.Brushes.Black;
                            this.BlackGeometry4.Fill = System.Windows.Media.Brushes.Black;
                            this.BlackGeometry6.Fill = System.Windows.Media.Brushes.Black;
                            break;
                        // Two draws the top, top right, middle, bottom left and bottom, so top
                        // left (BlackGeometry2) and bottom right (BlackGeometry5) stay Black.
                        case 2:
                            this.BlackGeometry.Fill = System.Windows.Media.Brushes.White;
                            this.BlackGeometry1.Fill = System.Windows.Media.Brushes.White;
                            this.BlackGeometry3.Fill = System.Windows.Media.Brushes.White;
                            this.BlackGeometry4.Fill = System.Windows.Media.Brushes.White;
                            this.BlackGeometry6.Fill = System.Windows.Media.Brushes.White;
                            this.BlackGeometry2.Fill = System.Windows.Media.Brushes.Black;
                            this.BlackGeometry5.Fill = System.Windows.Media.Brushes.Black;
                            break;
                        // Three takes the pattern of 2 and swaps the bottom-left segment for the
                        // bottom-right one, so BlackGeometry2 and BlackGeometry4 are Black.
                        case 3:
                            this.BlackGeometry.Fill = System.Windows.Media.Brushes.White;
                            this.BlackGeometry1.Fill = System.Windows.Media.Brushes.White;
                            this.BlackGeometry3.Fill = System.Windows.Media.Brushes.White;
                            this.BlackGeometry5.Fill = System.Windows.Media.Brushes.White;
                            this.BlackGeometry6.Fill = System.Windows.Media.Brushes.White;
                            this.BlackGeometry2.Fill = System.Windows.Media.Brushes.Black;
                            this.BlackGeometry4.Fill = System.Windows.Media.Brushes.Black;
                            break;
                        // Four uses both upper sides, the middle and the lower right, with no top
                        // bar, bottom bar or lower-left segment.
                        case 4:
                            this.BlackGeometry1.Fill = System.Windows.Media.Brushes.White;
                            this.BlackGeometry2.Fill = System.Windows.Media.Brushes.White;
                            this.BlackGeometry3.Fill = System.Windows.Media.Brushes.White;
                            this.BlackGeometry5.Fill = System.Windows.Media.Brushes.White;
                            this.BlackGeometry.Fill = System.Windows.Media.Brushes.Black;
                            this.BlackGeometry4.Fill = System.Windows.Media.Brushes.Black;
                            this.BlackGeometry6.Fill = System.Windows.Media.Brushes.Black;
                            break;
                        // Five mirrors 2: top left and bottom right are on, and top right
                        // (BlackGeometry1) and bottom left (BlackGeometry4) are off.
                        case 5:
                            this.BlackGeometry.Fill = System.Windows.Media.Brushes.White;
                            this.BlackGeometry2.Fill = System.Windows.Media.Brushes.White;
                            this.BlackGeometry3.Fill = System.Windows.Media.Brushes.White;
                            this.BlackGeometry5.Fill = System.Windows.Media.Brushes.White;
                            this.BlackGeometry6.Fill = System.Windows.Media.Brushes.White;
                            this.BlackGeometry1.Fill = System.Windows.Media.Brushes.Black;
                            this.BlackGeometry4.Fill = System.Windows.Media.Brushes.Black;
                            break;
                        // Six is 5 with the bottom-left segment added, so only BlackGeometry1
                        // stays Black.
                        case 6:
                            this.BlackGeometry.Fill = System.Windows.Media.Brushes.White;
                            this.BlackGeometry2.Fill = System.Windows.Media.Brushes.White;
                            this.BlackGeometry3.Fill = System.Windows.Media.Brushes.White;
                            this.BlackGeometry4.Fill = System.Windows.Media.Brushes.White;
                            this.BlackGeometry5.Fill = System.Windows.Media.Brushes.White;
                            this.BlackGeometry6.Fill = System.Windows.Media.Brushes.White;
                            this.BlackGeometry1.Fill = System.Windows.Media.Brushes.Black;
                            break;
                        // Seven is 1 with the top bar BlackGeometry added.
                        case 7:
                            this.BlackGeometry.Fill = System.Windows.Media.Brushes.White;
                            this.BlackGeometry1.Fill = System.Windows.Media.Brushes.White;
                            this.BlackGeometry5.Fill = System.Windows.Media.Brushes.White;
                            this.BlackGeometry2.Fill = System.Windows.Media.Brushes.Black;
                            this.BlackGeometry3.Fill = System.Windows.Media.Brushes.Black;
                            this.BlackGeometry4.Fill = System.Windows.Media.Brushes.Black;
                            this.BlackGeometry6.Fill = System.Windows.Media.Brushes.Black;
                            break;
                        // Eight fills every segment White, so no Black assignment is needed to
                        // clear the previous value.
                        case 8:
                            this.BlackGeometry.Fill = System.Windows.Media.Brushes.White;
                            this.BlackGeometry1.Fill = System.Windows.Media.Brushes.White;
                            this.BlackGeometry2.Fill = System.Windows.Media.Brushes.White;
                            this.BlackGeometry3.Fill = System.Windows.Media.Brushes.White;
                            this.BlackGeometry4.Fill = System.Windows.Media.Brushes.White;
                            this.BlackGeometry5.Fill = System.Windows.Media.Brushes.White;
                            this.BlackGeometry6.Fill = System.Windows.Media.Brushes.White;
                            break;
                        // Nine is 8 without the bottom-left segment BlackGeometry4.
                        case 9:
                            this.BlackGeometry.Fill = System.Windows.Media.Brushes.White;
                            this.BlackGeometry1.Fill = System.Windows.Media.Brushes.White;
                            this.BlackGeometry2.Fill = System.Windows.Media.Brushes.White;
                            this.BlackGeometry3.Fill = System.Windows.Media.Brushes.White;
                            this.BlackGeometry5.Fill = System.Windows.Media.Brushes.White;
                            this.BlackGeometry6.Fill = System.Windows.Media.Brushes.White;
                            this.BlackGeometry4.Fill = System.Windows.Media.Brushes.Black;
                            break;
                        // Ten is not a decimal digit. It draws a lone middle bar, which no value
                        // from 0 to 9 produces.
                        case 10:
                            this.BlackGeometry3.Fill = System.Windows.Media.Brushes.White;
                            this.BlackGeometry.Fill = System.Windows.Media.Brushes.Black;
                            this.BlackGeometry1.Fill = System.Windows.Media.Brushes.Black;
                            this.BlackGeometry2.Fill = System.Windows.Media.Brushes.Black;
                            this.BlackGeometry4.Fill = System.Windows.Media.Brushes.Black;
                            this.BlackGeometry5.Fill = System.Windows.Media.Brushes.Black;
                            this.BlackGeometry6.Fill = System.Windows.Media.Brushes.Black;
                            break;
                    }
                });
        }

        /// <summary>
        /// Does for the second digit what ShowDigit1 does for the first, with the shapes numbered
        /// seven higher. BlackGeometry7 is the top bar, BlackGeometry8 the top right,
        /// BlackGeometry9 the top left, BlackGeometry10 the middle, BlackGeometry11 the bottom
        /// left, BlackGeometry12 the bottom right and BlackGeometry13 the bottom bar. Values
        /// outside 0 to 10 change nothing.
        /// </summary>
        private void ShowDigit2(int no)
        {
            // Runs on the UI thread as in ShowDigit1 and blocks the caller until the fills are
            // set.
            Dispatcher.Invoke((Action)delegate
                {
                    // Every case writes all of BlackGeometry7 to BlackGeometry13, and a changed
                    // pattern must keep that full set.
                    switch (no)
                    {
                        // Zero leaves only the middle segment, BlackGeometry10, Black.
                        case 0:
                            this.BlackGeometry7.Fill = System.Windows.Media.Brushes.White;
                            this.BlackGeometry8.Fill = System.Windows.Media.Brushes.White;
                            this.BlackGeometry9.Fill = System.Windows.Media.Brushes.White;
                            this.BlackGeometry11.Fill = System.Windows.Media.Brushes.White;
                            this.BlackGeometry12.Fill = System.Windows.Media.Brushes.White;
                            this.BlackGeometry13.Fill = System.Windows.Media.Brushes.White;
                            this.BlackGeometry10.Fill = System.Windows.Media.Brushes.Black;
                            break;
                        // One lights only the right-hand pair, BlackGeometry8 and BlackGeometry12.
                        case 1:
                            this.BlackGeometry8.Fill = System.Windows.Media.Brushes.White;
                            this.BlackGeometry12.Fill = System.Windows.Media.Brushes.White;
                            this.BlackGeometry7.Fill = System.Windows.Media.Brushes.Black;
                            this.BlackGeometry9.Fill = System.Windows.Media.Brushes.Black;
                            this.BlackGeometry10.Fill = System.Windows.Media.Brushes.Black;
                            this.BlackGeometry11.Fill = System.Windows.Media.Brushes.Black;
                            this.BlackGeometry13.Fill = System.Windows.Media.Brushes.Black;
                            break;
                        // Two keeps BlackGeometry9 (top left) and BlackGeometry12 (bottom right)
                        // Black.
                        case 2:
                            this.BlackGeometry7.Fill = System.Windows.Media.Brushes.White;
                            this.BlackGeometry8.Fill = System.Windows.Media.Brushes.White;
                            this.BlackGeometry10.Fill = System.Windows.Media.Brushes.White;
                            this.BlackGeometry11.Fill = System.Windows.Media.Brushes.White;
                            this.BlackGeometry13.Fill = System.Windows.Media.Brushes.White;
                            this.BlackGeometry9.Fill = System.Windows.Media.Brushes.Black;
                            this.BlackGeometry12.Fill = System.Windows.Media.Brushes.Black;
                            break;
                        // Three keeps the top left and bottom left, BlackGeometry9 and
                        // BlackGeometry11, Black.
                        case 3:
                            this.BlackGeometry7.Fill = System.Windows.Media.Brushes.White;
                            this.BlackGeometry8.Fill = System.Windows.Media.Brushes.White;
                            this.BlackGeometry10.Fill = System.Windows.Media.Brushes.White;
                            this.BlackGeometry12.Fill = System.Windows.Media.Brushes.White;
                            this.BlackGeometry13.Fill = System.Windows.Media.Brushes.White;
                            this.BlackGeometry9.Fill = System.Windows.Media.Brushes.Black;
                            this.BlackGeometry11.Fill = System.Windows.Media.Brushes.Black;
                            break;
                        // Four has no top bar, bottom bar or lower-left segment: BlackGeometry7,
                        // BlackGeometry13 and BlackGeometry11.
                        case 4:
                            this.BlackGeometry8.Fill = System.Windows.Media.Brushes.White;
                            this.BlackGeometry9.Fill = System.Windows.Media.Brushes.White;
                            this.BlackGeometry10.Fill = System.Windows.Media.Brushes.White;
                            this.BlackGeometry12.Fill = System.Windows.Media.Brushes.White;
                            this.BlackGeometry7.Fill = System.Windows.Media.Brushes.Black;
                            this.BlackGeometry11.Fill = System.Windows.Media.Brushes.Black;
                            this.BlackGeometry13.Fill = System.Windows.Media.Brushes.Black;
                            break;
                        // Five is the mirror of 2, with BlackGeometry8 and BlackGeometry11 Black.
                        case 5:
                            this.BlackGeometry7.Fill = System.Windows.Media.Brushes.White;
                            this.BlackGeometry9.Fill = System.Windows.Media.Brushes.White;
                            this.BlackGeometry10.Fill = System.Windows.Media.Brushes.White;
                            this.BlackGeometry12.Fill = System.Windows.Media.Brushes.White;
                            this.BlackGeometry13.Fill = System.Windows.Media.Brushes.White;
                            this.BlackGeometry8.Fill = System.Windows.Media.Brushes.Black;
                            this.BlackGeometry11.Fill = System.Windows.Media.Brushes.Black;
                            break;
                        // Six is 5 with BlackGeometry11 added, so only the top-right segment,
                        // BlackGeometry8, stays Black.
                        case 6:
                            this.BlackGeometry7.Fill = System.Windows.Media.Brushes.White;
                            this.BlackGeometry9.Fill = System.Windows.Media.Brushes.White;
                            this.BlackGeometry10.Fill = System.Windows.Media.Brushes.White;
                            this.BlackGeometry11.Fill = System.Windows.Media.Brushes.White;
                            this.BlackGeometry12.Fill = System.Windows.Media.Brushes.White;
                            this.BlackGeometry13.Fill = System.Windows.Media.Brushes.White;
                            this.BlackGeometry8.Fill = System.Windows.Media.Brushes.Black;
                            break;
                        // Seven is 1 with the top bar BlackGeometry7 added.
                        case 7:
                            this.BlackGeometry7.Fill = System.Windows.Media.Brushes.White;
                            this.BlackGeometry8.Fill = System.Windows.Media.Brushes.White;
                            this.BlackGeometry12.Fill = System.Windows.Media.Brushes.White;
                            this.BlackGeometry9.Fill = System.Windows.Media.Brushes.Black;
                            this.BlackGeometry10.Fill = System.Windows.Media.Brushes.Black;
                            this.BlackGeometry11.Fill = System.Windows.Media.Brushes.Black;
                            this.BlackGeometry13.Fill = System.Windows.Media.Brushes.Black;
                            break;
                        // Eight fills all seven segments White.
                        case 8:
                            this.BlackGeometry7.Fill = System.Windows.Media.Brushes.White;
                            this.BlackGeometry8.Fill = System.Windows.Media.Brushes.White;
                            this.BlackGeometry9.Fill = System.Windows.Media.Brushes.White;
                            this.BlackGeometry10.Fill = System.Windows.Media.Brushes.White;
                            this.BlackGeometry11.Fill = System.Windows.Media.Brushes.White;
                            this.BlackGeometry12.Fill = System.Windows.Media.Brushes.White;
                            this.BlackGeometry13.Fill = System.Windows.Media.Brushes.White;
                            break;
                        // Nine is 8 without the bottom-left segment BlackGeometry11.
                        case 9:
                            this.BlackGeometry7.Fill = System.Windows.Media.Brushes.White;
                            this.BlackGeometry8.Fill = System.Windows.Media.Brushes.White;
                            this.BlackGeometry9.Fill = System.Windows.Media.Brushes.White;
                            this.BlackGeometry10.Fill = System.Windows.Media.Brushes.White;
                            this.BlackGeometry12.Fill = System.Windows.Media.Brushes.White;
                            this.BlackGeometry13.Fill = System.Windows.Media.Brushes.White;
                            this.BlackGeometry11.Fill = System.Windows.Media.Brushes.Black;
                            break;
                        // Case 10 lights only BlackGeometry10, which matches BlackGeometry3 of the
                        // first digit.
                        case 10:
                            this.BlackGeometry10.Fill = System.Windows.Media.Brushes.White;
                            this.BlackGeometry7.Fill = System.Windows.Media.Brushes.Black;
                            this.BlackGeometry8.Fill = System.Windows.Media.Brushes.Black;
                            this.BlackGeometry9.Fill = System.Windows.Media.Brushes.Black;
                            this.BlackGeometry11.Fill = System.Windows.Media.Brushes.Black;
                            this.BlackGeometry12.Fill = System.Windows.Media.Brushes.Black;
                            this.BlackGeometry13.Fill = System.Windows.Media.Brushes.Black;
                            break;
                    }
                });
        }

        /// <summary>
        /// Does for the third digit what ShowDigit1 does for the first, using BlackGeometry14 to
        /// BlackGeometry20. These are, in order, the top bar, top right, top left, middle, bottom
        /// left, bottom right and bottom bar. Values outside 0 to 10 change nothing.
        /// </summary>
        private void ShowDigit3(int no)
        {
            // Runs the fills on the UI thread and waits for them, as the other digit methods do.
            Dispatcher.Invoke((Action)delegate
                {
                    // Each case again writes all seven shapes, BlackGeometry14 to BlackGeometry20,
                    // so no lit segment is left over from the previous value.
                    switch (no)
                    {
                        // Zero keeps only the middle, BlackGeometry17, Black.
                        case 0:
                            this.BlackGeometry14.Fill = System.Windows.Media.Brushes.White;
                            this.BlackGeometry15.Fill = System.Windows.Media.Brushes.White;
                            this.BlackGeometry16.Fill = System.Windows.Media.Brushes.White;
                            this.BlackGeometry18.Fill = System.Windows.Media.Brushes.White;
                            this.BlackGeometry19.Fill = System.Windows.Media.Brushes.White;
                            this.BlackGeometry20.Fill = System.Windows.Media.Brushes.White;
                            this.BlackGeometry17.Fill = System.Windows.Media.Brushes.Black;
                            break;
                        // One lights BlackGeometry15 and BlackGeometry19, the right-hand pair.
                        case 1:
                            this.BlackGeometry15.Fill = System.Windows.Media.Brushes.White;
                            this.BlackGeometry19.Fill = System.Windows.Media.Brushes.White;
                            this.BlackGeometry14.Fill = System.Windows.Media.Brushes.Black;
                            this.BlackGeometry16.Fill = System.Windows.Media.Brushes.Black;
                            this.BlackGeometry17.Fill = System.Windows.Media.Brushes.Black;
                            this.BlackGeometry18.Fill = System.Windows.Media.Brushes.Black;
                            this.BlackGeometry20.Fill = System.Windows.Media.Brushes.Black;
                            break;
                        // Two keeps the top left (BlackGeometry16) and bottom right
                        // (BlackGeometry19) Black.
                        case 2:
                            this.BlackGeometry14.Fill = System.Windows.Media.Brushes.White;
                            this.BlackGeometry15.Fill = System.Windows.Media.Brushes.White;
                            this.BlackGeometry17.Fill = System.Windows.Media.Brushes.White;
                            this.BlackGeometry18.Fill = System.Windows.Media.Brushes.White;
                            this.BlackGeometry20.Fill = System.Windows.Media.Brushes.White;
                            this.BlackGeometry16.Fill = System.Windows.Media.Brushes.Black;
                            this.BlackGeometry19.Fill = System.Windows.Media.Brushes.Black;
                            break;
                        // Three keeps both left-hand segments, BlackGeometry16 and
                        // BlackGeometry18, Black.
                        case 3:
                            this.BlackGeometry14.Fill = System.Windows.Media.Brushes.White;
                            this.BlackGeometry15.Fill = System.Windows.Media.Brushes.White;
                            this.BlackGeometry17.Fill = System.Windows.Media.Brushes.White;
                            this.BlackGeometry19.Fill = System.Windows.Media.Brushes.White;
                            this.BlackGeometry20.Fill = System.Windows.Media.Brushes.White;
                            this.BlackGeometry16.Fill = System.Windows.Media.Brushes.Black;
                            this.BlackGeometry18.Fill = System.Windows.Media.Brushes.Black;
                            break;
                        // Four drops the top bar, the bottom bar and the lower-left segment:
                        // BlackGeometry14, BlackGeometry20 and BlackGeometry18.
                        case 4:
                            this.BlackGeometry15.Fill = System.Windows.Media.Brushes.White;
                            this.BlackGeometry16.Fill = System.Windows.Media.Brushes.White;
                            this.BlackGeometry17.Fill = System.Windows.Media.Brushes.White;
                            this.BlackGeometry19.Fill = System.Windows.Media.Brushes.White;
                            this.BlackGeometry14.Fill = System.Windows.Media.Brushes.Black;
                            this.BlackGeometry18.Fill = System.Windows.Media.Brushes.Black;
                            this.BlackGeometry20.Fill = System.Windows.Media.Brushes.Black;
                            break;
                        // Five keeps the top right (BlackGeometry15) and bottom left
                        // (BlackGeometry18) Black.
                        case 5:
                            this.BlackGeometry14.Fill = System.Windows.Media.Brushes.White;
                            this.BlackGeometry16.Fill = System.Windows.Media.Brushes.White;
                            this.BlackGeometry17.Fill = System.Windows.Media.Brushes.White;
                            this.BlackGeometry19.Fill = System.Windows.Media.Brushes.White;
                            this.BlackGeometry20.Fill = System.Windows.Media.Brushes.White;
                            this.BlackGeometry15.Fill = System.Windows.Media.Brushes.Black;
                            this.BlackGeometry18.Fill = System.Windows.Media.Brushes.Black;
                            break;
                        // Six is 5 with the bottom-left segment added, leaving only
                        // BlackGeometry15 Black.
                        case 6:
                            this.BlackGeometry14.Fill = System.Windows.Media.Brushes.White;
                            this.BlackGeometry16.Fill = System.Windows.Media.Brushes.White;
                            this.BlackGeometry17.Fill = System.Windows.Media.Brushes.White;
                            this.BlackGeometry18.Fill = System.Windows.Media.Brushes.White;
                            this.BlackGeometry19.Fill = System.Windows.Media.Brushes.White;
                            this.BlackGeometry20.Fill = System.Windows.Media.Brushes.White;
                            this.BlackGeometry15.Fill = System.Windows.Media.Brushes.Black;
                            break;
                        // Seven is 1 with the top bar BlackGeometry14 added.
                        case 7:
                            this.BlackGeometry14.Fill = System.Windows.Media.Brushes.White;
                            this.BlackGeometry15.Fill = System.Windows.Media.Brushes.White;
                            this.BlackGeometry19.Fill = System.Windows.Media.Brushes.White;
                            this.BlackGeometry16.Fill = System.Windows.Media.Brushes.Black;
                            this.BlackGeometry17.Fill = System.Windows.Media.Brushes.Black;
                            this.BlackGeometry18.Fill = System.Windows.Media.Brushes.Black;
                            this.BlackGeometry20.Fill = System.Windows.Media.Brushes.Black;
                            break;
                        // Eight fills every segment of this digit White.
                        case 8:
                            this.BlackGeometry14.Fill = System.Windows.Media.Brushes.White;
                            this.BlackGeometry15.Fill = System.Windows.Media.Brushes.White;
                            this.BlackGeometry16.Fill = System.Windows.Media.Brushes.White;
                            this.BlackGeometry17.Fill = System.Windows.Media.Brushes.White;
                            this.BlackGeometry18.Fill = System.Windows.Media.Brushes.White;
                            this.BlackGeometry19.Fill = System.Windows.Media.Brushes.White;
                            this.BlackGeometry20.Fill = System.Windows.Media.Brushes.White;
                            break;
                        // Nine is 8 without the bottom-left segment BlackGeometry18.
                        case 9:
                            this.BlackGeometry14.Fill = System.Windows.Media.Brushes.White;
                            this.BlackGeometry15.Fill = System.Windows.Media.Brushes.White;
                            this.BlackGeometry16.Fill = System.Windows.Media.Brushes.White;
                            this.BlackGeometry17.Fill = System.Windows.Media.Brushes.White;
                            this.BlackGeometry19.Fill = System.Windows.Media.Brushes.White;
                            this.BlackGeometry20.Fill = System.Windows.Media.Brushes.White;
                            this.BlackGeometry18.Fill = System.Windows.Media.Brushes.Black;
                            break;
                        // As in the first two digits, case 10 lights only the middle segment,
                        // BlackGeometry17, which matches BlackGeometry3 in the first digit.
                        case 10:
                            this.BlackGeometry17.Fill = System.Windows.Media.Brushes.White;
                            this.BlackGeometry15.Fill = System.Windows.Media.Brushes.Black;
                            this.BlackGeometry16.Fill = System.Windows.Media.Brushes.Black;
                            this.BlackGeometry14.Fill = System.Windows.Media.Brushes.Black;
                            this.BlackGeometry18.Fill = System.Windows.Media.Brushes.Black;
                            this.BlackGeometry19.Fill = System.Windows.Media.Brushes.Black;
                            this.BlackGeometry20.Fill = System.Windows.Media.Brushes.Black;
                            break;
                    }
                });
        }

        /// <summary>
        /// Switches the single shape BlackGeometry21: 0 fills it White and 1 fills it Black. Any
        /// other value matches no case and leaves the fill unchanged.
        /// </summary>
        private void ShowDigit4(int no)
        {
            // Goes through the Dispatcher like the digit methods, so it can also be called from a
            // worker thread.
            Dispatcher.Invoke((Action)delegate
                {
                    switch (no)
                    {
                        case 0:
                            this.BlackGeometry21.Fill = System.Windows.Media.Brushes.White;
                            break;
                        case 1:
                            this.BlackGeometry21.Fill = System.Windows.Media.Brushes.Black;
                            break;
                    }
                });
        }
        /// <summary>
        /// Copies user.c.FanSpeedName into the Fan menu caption. An empty name keeps whatever text
        /// the TextBlock already shows. It writes to the TextBlock directly, with no Dispatcher
        /// call, so it must run on the window's thread.
        /// </summary>
        void SetFanSpeedName()
        {
            // The length check means an empty string never blanks the caption.
            if (user.c.FanSpeedName.Length > 0)
            {
                TextBlock_MenuItem_Fan.Text = user.c.FanSpeedName;
            }
        }
        /// <summary>
        /// Does the same for the Pump menu caption, using user.c.PumpSpeedName. An empty name keeps
        /// the current text, and the method must also run on the window's thread.
        /// </summary>
        void SetPumpSpeedName()
        {
            if (user.c.PumpSpeedName.Length > 0)
            {
                TextBlock_MenuItem_Pump.Text = user.c.PumpSpeedName;
            }
        }
        /// <summary>
        /// Has the same body as SetFanSpeedName and writes TextBlock_MenuItem_Fan from the same
        /// field, so a change to one caption rule needs both methods.
        /// </summary>
        void SetFanSpeedName2()
        {
            if (user.c.FanSpeedName.Length > 0)
            {
                TextBlock_MenuItem_Fan.Text = user.c.FanSpeedName;
            }
        }
        /// <summary>
        /// Has the same body as SetPumpSpeedName and writes the same Pump caption under the same
        /// empty-name rule.
        /// </summary>
        void SetPumpSpeedName2()
        {
            if (user.c.PumpSpeedName.Length > 0)
            {
                TextBlock_MenuItem_Pump.Text = user.c.PumpSpeedName;
            }
        }
        /// <summary>
        /// Adds one fan menu entry for each detected sensor, RPM sensors first and then PWM
        /// sensors. MenuFan gives each entry its index, so the first entry (index 0) clears the
        /// old entries.
        /// </summary>
        void InitFanItemMenu()
        {
            // Starting at 0 makes the first fan entry index 0 on every rebuild, rather than
            // continuing from a previous run's count.
            MenuFan = 0;
            // RPM sensors take indices 0 up to the FanRPM count minus one. The counter rises only
            // after each AddMenuItem call, so the index passed is the entry's position among those
            // added.
            foreach (Cpuid.CpuidGetSet.SENSOR x in FanRPM)
            {
                AddMenuItem(x.sensorName, MenuFan, MenuItem_Fan, new RoutedEventHandler(this.MenuItem_Click_VaFanSpeedMenu));
                MenuFan++;
            }
            // PWM indices continue where the RPM loop stopped. For example, 3 RPM and 2 PWM
            // sensors give indices 0, 1, 2 and then 3, 4, and MenuFan ends at 5, the number of
            // entries added.
            foreach (Cpuid.CpuidGetSet.SENSOR x in FanPWM)
            {
                AddMenuItem(x.sensorName, MenuFan, MenuItem_Fan, new RoutedEventHandler(this.MenuItem_Click_VaFanSpeedMenu));
                MenuFan++;
            }
        }
        /// <summary>
        /// Builds the pump menu from the same two sensor lists as the fan menu. It uses MenuPump as
        /// the counter and MenuItem_Click_VaPumpSpeedMenu as the handler for every entry. As a
        /// result, both menus list the same sensors at the same indices.
        /// </summary>
        void InitPumpItemMenu()
        {
            // Resetting MenuPump makes the first pump entry index 0, independent of any earlier
            // build.
            MenuPump = 0;
            // RPM sensors come first and take indices 0 upward, one per sensor.
            foreach (Cpuid.CpuidGetSet.SENSOR x in FanRPM)
            {
                AddMenuItem(x.sensorName, MenuPump, MenuItem_Pump, new RoutedEventHandler(this.MenuItem_Click_VaPumpSpeedMenu));
                MenuPump++;
            }
            // PWM sensors continue the count. For example, 1 RPM and 3 PWM sensors give indices 0
            // and then 1, 2, 3, leaving MenuPump at 4.
            foreach (Cpuid.CpuidGetSet.SENSOR x in FanPWM)
            {
                AddMenuItem(x.sensorName, MenuPump, MenuItem_Pump, new RoutedEventHandler(this.MenuItem_Click_VaPumpSpeedMenu));
                MenuPump++;
            }
        }
        /// <summary>
        /// Fills both menus in one pass: each sensor becomes one fan entry and one pump entry with
        /// the same index and the same sensorName.
        /// </summary>
        void InitFanPumpItemMenu()
        {
            // Both counters start at 0 and are incremented together after each sensor, so they
            // always hold the same value. That is why MenuPump can also serve as the index for the
            // fan entries.
            MenuFan = 0;
            MenuPump = 0;
            foreach (Cpuid.CpuidGetSet.SENSOR x in FanRPM)
            {
                // In the RPM loop, the fan entry is added before the pump entry.
                AddMenuItem(x.sensorName, MenuPump, MenuItem_Fan, new RoutedEventHandler(this.MenuItem_Click_VaFanSpeedMenu));
                AddMenuItem(x.sensorName, MenuPump, MenuItem_Pump, new RoutedEventHandler(this.MenuItem_Click_VaPumpSpeedMenu));
                MenuFan++;
                MenuPump++;
            }
            // The PWM loop adds the pump entry before the fan entry, but the index passed to each
            // menu is the same either way. For example, 2 RPM and 1 PWM sensor give indices 0, 1,
            // 2 in both menus and leave MenuFan and MenuPump at 3.
            foreach (Cpuid.CpuidGetSet.SENSOR x in FanPWM)
            {
                AddMenuItem(x.sensorName, MenuPump, MenuItem_Pump, new RoutedEventHandler(this.MenuItem_Click_VaPumpSpeedMenu));
                AddMenuItem(x.sensorName, MenuPump, MenuItem_Fan, new RoutedEventHandler(this.MenuItem_Click_VaFanSpeedMenu));
                MenuFan++;
                MenuPump++;
            }
        }
    }
}
