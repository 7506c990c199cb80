/*
 * Turns a temperature reading into three digit codes that are sent over USB and shown on three
 * on-screen seven-shape digit displays, and sends a fixed set of packets when the window closes.
 * SetCpuTemp splits the reading into hundreds, tens and ones, then passes each digit to NoToBy for
 * the byte code and to one of the three UI painters for the shapes. The painters marshal onto the
 * UI thread through Dispatcher.Invoke, so SetCpuTemp can be called from a worker thread. The
 * cached bytes TempH, TempL, TempLl and TempD hold the last packet sent, and a USB write happens
 * only when one of them changes.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.Threading;
using System.Windows.Media;

namespace CYVOTRA.Page
{
    public partial class StartWindow : Window
	{
		/// <summary>
		/// Mode 0 shows tenths of a degree Celsius and mode 1 shows whole degrees Fahrenheit. The
		/// screen is repainted on every call, but the USB packet goes out only when a byte differs
		/// from the last one sent.
		/// </summary>
		private void SetCpuTemp(float t)
		{
			// If VaTemperature_Int is neither 0 nor 1, neither branch runs and all three digits
			// stay 0.
			int hundreds = 0;
			int tens = 0;
			int ones = 0;

			if (VaTemperature_Int == 0)
			{
				// Convert.ToInt32(float) rounds to the nearest integer, with halves going to the
				// even value. For example, 45.67 gives 456.7, which becomes 457 and the digits 4,
				// 5, 7, while 45.25 gives 452.5, which becomes 452.
				int CT = Convert.ToInt32(t * 10); // 取小數點第一位
				hundreds = CT / 100; // 溫度百位數
				// CT % 100 drops the hundreds and / 10 keeps the middle digit, so 457 gives 57 and
				// then 5. A negative reading such as -1.0 gives CT = -10 and a tens digit of -1,
				// which NoToBy turns into 0x88 and which the UI painters ignore.
				tens = CT % 100 / 10; // 溫度十位數
				ones = CT % 10; // 溫度個位數
				// Without this clamp, 100.0 would give CT = 1000 and hundreds = 10, which both NoToBy and
				// the UI treat as the special code 10. Any reading of 99 or more shows 9, 9, 9.
				if (t >= 99)
				{
					hundreds = 9;
					tens = 9;
					ones = 9;
				}
			}
			// Fahrenheit is rounded to whole degrees, so all three digits are integer places. For
			// example, 40 gives 104 and the digits 1, 0, 4, and 36.6 gives 97.88, which becomes 98
			// and the digits 0, 9, 8. This branch has no clamp, so readings above about 538 give a
			// hundreds value of 10 or more.
			if (VaTemperature_Int == 1)
			{
				int CT = Convert.ToInt32(1.8f * t + 32);
				hundreds = CT / 100;
				tens = CT % 100 / 10;
				ones = CT % 10;
			}

			// Each digit is coded on its own. A value outside 0–10 falls to NoToBy's default of
			// 0x88.
			byte TempNoH = NoToBy(hundreds);
			byte TempNoL = NoToBy(tens);
			byte TempNoLl = NoToBy(ones);
			// The flag byte is 1 only in mode 0, the same mode in which NoConvertDotUI paints
			// BlackGeometry21 white.
			byte TempNoD = Convert.ToByte(VaTemperature_Int == 0 ? 1 : 0); 

			// This happens before the change check, so the screen is repainted even when no packet
			// is sent. Each call blocks until the UI thread has run its delegate.
			NoToByHUI(hundreds);
			NoToByLUI(tens);
			NoToByL1UI(ones);
			NoConvertDotUI(VaTemperature_Int);

			// Compares against the bytes from the last send. The non-short-circuit & evaluates all
			// four comparisons, but the result is the same as with &&.
			if (TempH == TempNoH & TempL == TempNoL & TempLl == TempNoLl & TempD == TempNoD) { 
			return;
			}
			// The cache is written before the send, and the next call compares against these
			// values.
			TempH = TempNoH;
			TempL = TempNoL;
			TempLl = TempNoLl;
			TempD = TempNoD;
			// The nine-byte layout is 0x00, the command 0x63, the hundreds, tens and ones codes,
			// the flag, and three zero bytes. For example, 45.7 °C in mode 0 gives { 0x00, 0x63,
			// 0x9D, 0xBE, 0x97, 0x01, 0x00, 0x00, 0x00 }.
			byte[] temp = { 0x00, 0x63, TempH, TempL, TempLl, TempD, 0x00, 0x00, 0x00 };
			classUSBPort.USB_63H(temp);
		}
		/// <summary>
		/// Maps 0–9 to fixed byte codes and 10 to 0x88. Because bl starts at 0x88, any other value,
		/// including a negative digit, also returns 0x88, the same code as 10.
		/// </summary>
		byte NoToBy(int no)
		{
			byte bl = 0x88;
			switch (no)
			{
				case 0:
					bl = 0xF7;
					break;
				case 1:
					bl = 0x91;
					break;
				case 2:
					bl = 0xEB;
					break;
				case 3:
					bl = 0xBB;
					break;
				case 4:
					bl = 0x9D;
					break;
				case 5:
					bl = 0xBE;
					break;
				case 6:
					bl = 0xFE;
					break;
				case 7:
					bl = 0x97;
					break;
				case 8:
					bl = 0xFF;
					break;
				case 9:
					bl = 0xBF;
					break;
				case 10:
					bl = 0x88;
					break;
			}
			return bl;
		}
		/// <summary>
		/// 0 paints BlackGeometry21 white and 1 paints it black. Any other value leaves its fill
		/// unchanged.
		/// </summary>
		void NoConvertDotUI(int no) { 
		
			  // Fill on these shapes must be set on the thread that owns the window. Invoke runs
			  // the delegate there and makes the caller wait until it finishes.
			  this.Dispatcher.Invoke(System.Windows.Threading.DispatcherPriority.Normal, new ThreadStart(() => {
				  switch (no)
				  {
					case 0:
							BlackGeometry21.Fill = Brushes.White;			 
							break;
						case 1:
							BlackGeometry21.Fill = Brushes.Black;
							break;
				  }
			  }));	

		}
		/// <summary>
		/// Paints the hundreds digit on BlackGeometry through BlackGeometry6. Each case 0–10 sets
		/// all seven shapes, so the result does not depend on what was shown before, while a value
		/// outside 0–10 leaves every shape as it was.
		/// </summary>
		void NoToByHUI(int no)
		{
			  this.Dispatcher.Invoke(System.Windows.Threading.DispatcherPriority.Normal, new ThreadStart(() => {
				  switch (no)
				  {
					  // For 0, every shape except BlackGeometry3 is white.
					  case 0:
						  BlackGeometry.Fill = Brushes.White;
						  BlackGeometry1.Fill = Brushes.White;
						  BlackGeometry2.Fill = Brushes.White;
						  BlackGeometry4.Fill = Brushes.White;
						  BlackGeometry5.Fill = Brushes.White;
						  BlackGeometry6.Fill = Brushes.White;				 

						  BlackGeometry3.Fill = Brushes.Black;
						  break;
					  case 1:
						  BlackGeometry1.Fill = Brushes.White;
						  BlackGeometry5.Fill = Brushes.White;
						  
						  BlackGeometry.Fill = Brushes.Black;
						  BlackGeometry2.Fill = Brushes.Black;
						  BlackGeometry3.Fill = Brushes.Black;
						  BlackGeometry4.Fill = Brushes.Black;
						  BlackGeometry6.Fill = Brushes.Black;					  
						  break;

					  case 2:					 
						  BlackGeometry.Fill = Brushes.White;
						  BlackGeometry1.Fill = Brushes.White;
						  BlackGeometry3.Fill = Brushes.White;
						  BlackGeometry4.Fill = Brushes.White;
						  BlackGeometry6.Fill = Brushes.White;
						  
						  BlackGeometry2.Fill = Brushes.Black;
						  BlackGeometry5.Fill = Brushes.Black;					  
						  break;
					  case 3:					  
						  BlackGeometry.Fill = Brushes.White;
						  BlackGeometry1.Fill = Brushes.White;
						  BlackGeometry3.Fill = Brushes.White;
						  BlackGeometry5.Fill = Brushes.White;
						  BlackGeometry6.Fill = Brushes.White;

						  BlackGeometry2.Fill = Brushes.Black;
						  BlackGeometry4.Fill = Brushes.Black;					 
						  break;
					  case 4:
						  BlackGeometry1.Fill = Brushes.White;
						  BlackGeometry2.Fill = Brushes.White;
						  BlackGeometry3.Fill = Brushes.White;
						  BlackGeometry5.Fill = Brushes.White;
						  BlackGeometry.Fill = Brushes.Black;
						  BlackGeometry4.Fill = Brushes.Black;
						  BlackGeometry6.Fill = Brushes.Black;
						  break;
					  case 5:
						  BlackGeometry.Fill = Brushes.White;
						  BlackGeometry2.Fill = Brushes.White;
						  BlackGeometry3.Fill = Brushes.White;
						  BlackGeometry5.Fill = Brushes.White;
						  BlackGeometry6.Fill = Brushes.White;
						  
						  BlackGeometry1.Fill = Brushes.Black;
						  BlackGeometry4.Fill = Brushes.Black;
						  break;
					  case 6:
						  BlackGeometry.Fill = Brushes.White;
						  BlackGeometry2.Fill = Brushes.White;
						  BlackGeometry3.Fill = Brushes.White;
						  BlackGeometry4.Fill = Brushes.White;
						  BlackGeometry5.Fill = Brushes.White;
						  BlackGeometry6.Fill = Brushes.White;
						  
						  BlackGeometry1.Fill = Brushes.Black;
						  break;
					  case 7:

						  BlackGeometry.Fill = Brushes.White;
						  BlackGeometry1.Fill = Brushes.White;
						  BlackGeometry5.Fill = Brushes.White;

						  BlackGeometry2.Fill = Brushes.Black;
						  BlackGeometry3.Fill = Brushes.Black;
						  BlackGeometry4.Fill = Brushes.Black;
						  BlackGeometry6.Fill = Brushes.Black;
						  break;
					  // For 8, all seven shapes are white.
					  case 8:
						  BlackGeometry.Fill = Brushes.White;
						  BlackGeometry1.Fill = Brushes.White;
						  BlackGeometry2.Fill = Brushes.White;
						  BlackGeometry3.Fill = Brushes.White;
						  BlackGeometry4.Fill = Brushes.White;
						  BlackGeometry5.Fill = Brushes.White;
						  BlackGeometry6.Fill = Brushes.White;						
						  break;
					  case 9:
						  BlackGeometry.Fill = Brushes.White;
						  BlackGeometry1.Fill = Brushes.White;
						  BlackGeometry2.Fill = Brushes.White;
						  BlackGeometry3.Fill = Brushes.White;
						  BlackGeometry5.Fill = Brushes.White;
						  BlackGeometry6.Fill = Brushes.White;
						 
						  BlackGeometry4.Fill = Brushes.Black;
						  break;
					  // For 10, only BlackGeometry3 is white, the one shape left black for 0. This
					  // is the UI counterpart of NoToBy's 0x88 code.
					  case 10:
						  BlackGeometry3.Fill = Brushes.White;

						  BlackGeometry.Fill = Brushes.Black;
						  BlackGeometry1.Fill = Brushes.Black;
						  BlackGeometry2.Fill = Brushes.Black;
						  BlackGeometry4.Fill = Brushes.Black;
						  BlackGeometry5.Fill = Brushes.Black;
						  BlackGeometry6.Fill = Brushes.Black;
						  break;
		  }
			  }));
		}
		/// <summary>
		/// Paints the tens digit on BlackGeometry7 through BlackGeometry13, using the same patterns
		/// as NoToByHUI with every shape index raised by 7. A change to one digit's pattern has to
		/// be made in all three painters to keep them matching.
		/// </summary>
		void NoToByLUI(int no)
		{
			  this.Dispatcher.Invoke(System.Windows.Threading.DispatcherPriority.Normal, new ThreadStart(() => {
				  switch (no)
				  {
					  case 0:
						  BlackGeometry7.Fill = Brushes.White;
						  BlackGeometry8.Fill = Brushes.White;
						  BlackGeometry9.Fill = Brushes.White;
						  BlackGeometry11.Fill = Brushes.White;
						  BlackGeometry12.Fill = Brushes.White;
						  BlackGeometry13.Fill = Brushes.White;
						  
						  BlackGeometry10.Fill = Brushes.Black;
						  break;
					  case 1:
						  BlackGeometry8.Fill = Brushes.White;
						  BlackGeometry12.Fill = Brushes.White;
						  
						  BlackGeometry7.Fill = Brushes.Black;
						  BlackGeometry9.Fill = Brushes.Black;
						  BlackGeometry10.Fill = Brushes.Black;
						  BlackGeometry11.Fill = Brushes.Black;
						  BlackGeometry13.Fill = Brushes.Black;					 
						  break;

					  case 2:					 
						  BlackGeometry7.Fill = Brushes.White;
						  BlackGeometry8.Fill = Brushes.White;
						  BlackGeometry10.Fill = Brushes.White;
						  BlackGeometry11.Fill = Brushes.White;
						  BlackGeometry13.Fill = Brushes.White;
						  
						  BlackGeometry9.Fill = Brushes.Black;
						  BlackGeometry12.Fill = Brushes.Black;					 
						  break;
					  case 3:					  
						  BlackGeometry7.Fill = Brushes.White;
						  BlackGeometry8.Fill = Brushes.White;
						  BlackGeometry10.Fill = Brushes.White;
						  BlackGeometry12.Fill = Brushes.White;
						  BlackGeometry13.Fill = Brushes.White;
						  
						  BlackGeometry9.Fill = Brushes.Black;
						  BlackGeometry11.Fill = Brushes.Black;					  
						  break;
					  case 4:
						  BlackGeometry8.Fill = Brushes.White;
						  BlackGeometry9.Fill = Brushes.White;
						  BlackGeometry10.Fill = Brushes.White;
						  BlackGeometry12.Fill = Brushes.White;

						  BlackGeometry7.Fill = Brushes.Black;
						  BlackGeometry11.Fill = Brushes.Black;
						  BlackGeometry13.Fill = Brushes.Black;
						  break;
					  case 5:
						  BlackGeometry7.Fill = Brushes.White;					
						  BlackGeometry9.Fill = Brushes.White;
						  BlackGeometry10.Fill = Brushes.White;
						  BlackGeometry12.Fill = Brushes.White;
						  BlackGeometry13.Fill = Brushes.White;
						
						  BlackGeometry8.Fill = Brushes.Black;
						  BlackGeometry11.Fill = Brushes.Black;
						  break;
					  case 6:
						  BlackGeometry7.Fill = Brushes.White;
						  BlackGeometry9.Fill = Brushes.White;
						  BlackGeometry10.Fill = Brushes.White;
						  BlackGeometry11.Fill = Brushes.White;
						  BlackGeometry12.Fill = Brushes.White;
						  BlackGeometry13.Fill = Brushes.White;
						
						  BlackGeometry8.Fill = Brushes.Black;
						  break;
					  case 7:
						  BlackGeometry7.Fill = Brushes.White;
						  BlackGeometry8.Fill = Brushes.White;
						  BlackGeometry12.Fill = Brushes.White;

						  BlackGeometry9.Fill = Brushes.Black;
						  BlackGeometry10.Fill = Brushes.Black;
						  BlackGeometry11.Fill = Brushes.Black;
						  BlackGeometry13.Fill = Brushes.Black;
						  break;
					  case 8:
						  BlackGeometry7.Fill = Brushes.White;
						  BlackGeometry8.Fill = Brushes.White;
						  BlackGeometry9.Fill = Brushes.White;
						  BlackGeometry10.Fill = Brushes.White;
						  BlackGeometry11.Fill = Brushes.White;
						  BlackGeometry12.Fill = Brushes.White;
						  BlackGeometry13.Fill = Brushes.White;							
						  break;
					  case 9:
						  BlackGeometry7.Fill = Brushes.White;
						  BlackGeometry8.Fill = Brushes.White;
						  BlackGeometry9.Fill = Brushes.White;
						  BlackGeometry10.Fill = Brushes.White;
						  BlackGeometry12.Fill = Brushes.White;
						  BlackGeometry13.Fill = Brushes.White;
						
						  BlackGeometry11.Fill = Brushes.Black;
						  break;
					  case 10:
						  BlackGeometry10.Fill = Brushes.White;

						  BlackGeometry7.Fill = Brushes.Black;
						  BlackGeometry8.Fill = Brushes.Black;
						  BlackGeometry9.Fill = Brushes.Black;
						  BlackGeometry11.Fill = Brushes.Black;
						  BlackGeometry12.Fill = Brushes.Black;
						  BlackGeometry13.Fill = Brushes.Black;
						  break;
				  }
			  }));
		}
		/// <summary>
		/// Paints the ones digit on BlackGeometry14 through BlackGeometry20, using the same
		/// patterns with every index raised by 14. For example, 3 lights 14, 15, 17, 19 and 20,
		/// just as the hundreds painter lights 0, 1, 3, 5 and 6.
		/// </summary>
		void NoToByL1UI(int no)
		{
			  this.Dispatcher.Invoke(System.Windows.Threading.DispatcherPriority.Normal, new ThreadStart(() => {
				  switch (no)
				  {
					  case 0:
						  BlackGeometry14.Fill = Brushes.White;
						  BlackGeometry15.Fill = Brushes.White;
						  BlackGeometry16.Fill = Brushes.White;
						  BlackGeometry18.Fill = Brushes.White;
						  BlackGeometry19.Fill = Brushes.White;
						  BlackGeometry20.Fill = Brushes.White;						 

						  BlackGeometry17.Fill = Brushes.Black;
						  break;
					  case 1:
						  BlackGeometry15.Fill = Brushes.White;
						  BlackGeometry19.Fill = Brushes.White;
						  
						  BlackGeometry14.Fill = Brushes.Black;
						  BlackGeometry16.Fill = Brushes.Black;
						  BlackGeometry17.Fill = Brushes.Black;
						  BlackGeometry18.Fill = Brushes.Black;
						  BlackGeometry20.Fill = Brushes.Black;			
						  break;

					  case 2:					 
						  BlackGeometry14.Fill = Brushes.White;
						  BlackGeometry15.Fill = Brushes.White;
						  BlackGeometry17.Fill = Brushes.White;
						  BlackGeometry18.Fill = Brushes.White;
						  BlackGeometry20.Fill = Brushes.White;
						  
						  BlackGeometry16.Fill = Brushes.Black;
						  BlackGeometry19.Fill = Brushes.Black;						 
						  break;
					  case 3:					  
						  BlackGeometry14.Fill = Brushes.White;
						  BlackGeometry15.Fill = Brushes.White;
						  BlackGeometry17.Fill = Brushes.White;
						  BlackGeometry19.Fill = Brushes.White;
						  BlackGeometry20.Fill = Brushes.White;
						  
						  BlackGeometry18.Fill = Brushes.Black;
						  BlackGeometry16.Fill = Brushes.Black;					 
						  break;
					  case 4:
						  BlackGeometry15.Fill = Brushes.White;
						  BlackGeometry16.Fill = Brushes.White;
						  BlackGeometry17.Fill = Brushes.White;
						  BlackGeometry19.Fill = Brushes.White;

						  BlackGeometry14.Fill = Brushes.Black;
						  BlackGeometry18.Fill = Brushes.Black;
						  BlackGeometry20.Fill = Brushes.Black;
						  break;
					  case 5:
						  BlackGeometry14.Fill = Brushes.White;
						  BlackGeometry16.Fill = Brushes.White;
						  BlackGeometry17.Fill = Brushes.White;
						  BlackGeometry19.Fill = Brushes.White;
						  BlackGeometry20.Fill = Brushes.White;
						  
						  BlackGeometry15.Fill = Brushes.Black;
						  BlackGeometry18.Fill = Brushes.Black;
						  break;
					  case 6:
						  BlackGeometry14.Fill = Brushes.White;
						  BlackGeometry16.Fill = Brushes.White;
						  BlackGeometry17.Fill = Brushes.White;
						  BlackGeometry18.Fill = Brushes.White;
						  BlackGeometry19.Fill = Brushes.White;
						  BlackGeometry20.Fill = Brushes.White;
						  
						  BlackGeometry15.Fill = Brushes.Black;
						  break;
					  case 7:
						  BlackGeometry14.Fill = Brushes.White;
						  BlackGeometry15.Fill = Brushes.White;
						  BlackGeometry19.Fill = Brushes.White;

						  BlackGeometry16.Fill = Brushes.Black;
						  BlackGeometry17.Fill = Brushes.Black;
						  BlackGeometry18.Fill = Brushes.Black;
						  BlackGeometry20.Fill = Brushes.Black;
						  break;
					  case 8:
						  BlackGeometry14.Fill = Brushes.White;
						  BlackGeometry15.Fill = Brushes.White;
						  BlackGeometry16.Fill = Brushes.White;
						  BlackGeometry17.Fill = Brushes.White;
						  BlackGeometry18.Fill = Brushes.White;
						  BlackGeometry19.Fill = Brushes.White;
						  BlackGeometry20.Fill = Brushes.White;						
						  break;
					  case 9:
						  BlackGeometry14.Fill = Brushes.White;
						  BlackGeometry15.Fill = Brushes.White;
						  BlackGeometry16.Fill = Brushes.White;
						  BlackGeometry17.Fill = Brushes.White;
						  BlackGeometry19.Fill = Brushes.White;
						  BlackGeometry20.Fill = Brushes.White;
						
						  BlackGeometry18.Fill = Brushes.Black;
						  break;
					  case 10:
						  BlackGeometry17.Fill = Brushes.White;

						  BlackGeometry15.Fill = Brushes.Black;
						  BlackGeometry16.Fill = Brushes.Black;
						  BlackGeometry14.Fill = Brushes.Black;
						  BlackGeometry18.Fill = Brushes.Black;
						  BlackGeometry19.Fill = Brushes.Black;
						  BlackGeometry20.Fill = Brushes.Black;
						  break;
				  }
			  }));
		}
		#region 視窗控制按鈕
		/// <summary>
		/// 視窗控制按鈕
		/// </summary>
		private void Button_Click_WindowsSize(object sender, RoutedEventArgs e)
		{
			// The button's Tag is converted to an int. A null Tag gives 0, a non-numeric string
			// throws FormatException, and a sender that is not a Button fails the cast.
			checkMainAPP.WindowSize(Convert.ToInt32(((Button)sender).Tag));//視窗控制
		}

		/// <summary>
		/// Runs on window close and sends a fixed sequence to the device, starting with the helper
		/// calls USB_60H, USB_61H and USB_62H. After those it sends raw 63H, 61H and 62H packets
		/// straight through classUSBPort, so those raw packets are the last ones sent for each of
		/// the three commands.
		/// </summary>
		private void ClosedWindow(object sender, EventArgs e)
		{
			// All five StnLightOnOf_ fields are set to 1 before USB_60H() runs.
			StnLightOnOf_Fan = 1;
			StnLightOnOf_Pum =1;
			StnLightOnOf_Whi = 1;
			StnLightOnOf_Blu = 1;
			StnLightOnOf_Lig = 1;
			USB_60H();
			USB_61H(0, 0, 0, 0, 0);
			USB_62H(0, 0, 0, 0, 0);
			// All three digit slots carry 0x88, the code NoToBy gives for 10, and the flag is 1.
			// This goes around the change check, so TempH, TempL, TempLl and TempD keep the values
			// from the last reading.
			byte[] syc = { 0x00, 0x63, 0x88, 0x88, 0x88, 0x01, 0x00, 0x00, 0x00 };
			classUSBPort.USB_63H(syc);
			// Every byte after the command byte is zero in both the 61H packet and the 62H packet
			// below.
			syc = new byte[9] { 0x00, 0x61, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00 };
			classUSBPort.USB_61H(syc);
			syc = new byte[9] { 0x00, 0x62, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00 };
			classUSBPort.USB_62H(syc);
		}
		#endregion
	}
}
