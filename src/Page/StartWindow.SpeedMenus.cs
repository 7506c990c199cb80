/*
 * Fills the fan and pump menus with one clickable entry per sensor, taking FanRPM sensors first
 * and then FanPWM, and copies stored speed names onto the two menu labels. A counter, MenuFan or
 * MenuPump, numbers the entries from zero, and the entry numbered zero clears its parent menu
 * first, so each rebuild replaces the old entries. AddSpeedMenuItem creates every entry on the UI
 * thread through the window's Dispatcher.
 */
using System;
using System.Threading;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Threading;
using Newtonsoft.Json;
using CYVOTRA.Cpuid;
using CYVOTRA.Note;
using static CYVOTRA.Cpuid.CpuidGetSet;

namespace CYVOTRA.Page
{
    public partial class StartWindow : Window
    {
        private void ShowFanSpeedName()
        {
            // An empty name leaves the label's current text in place; only a non-empty stored name
            // replaces it.
            if (user.c.FanSpeedName.Length > 0)
            {
                TextBlock_MenuItem_Fan.Text = user.c.FanSpeedName;
            }
        }

        private void ShowPumpSpeedName()
        {
            if (user.c.PumpSpeedName.Length > 0)
            {
                TextBlock_MenuItem_Pump.Text = user.c.PumpSpeedName;
            }
        }

        private void RefreshFanSpeedName()
        {
            if (user.c.FanSpeedName.Length > 0)
            {
                TextBlock_MenuItem_Fan.Text = user.c.FanSpeedName;
            }
        }

        private void RefreshPumpSpeedName()
        {
            if (user.c.PumpSpeedName.Length > 0)
            {
                TextBlock_MenuItem_Pump.Text = user.c.PumpSpeedName;
            }
        }

        private void BuildFanSpeedMenu()
        {
            // Starting at zero makes the first entry clear the menu; the count runs on across both
            // loops, so 2 RPM and 3 PWM sensors give entries 0 to 4, RPM first.
            MenuFan = 0;
            // 風扇轉速
            foreach (SENSOR sENSOR in FanRPM)
            {
                AddSpeedMenuItem(sENSOR.sensorName, MenuFan, MenuItem_Fan, MenuItem_Click_VaFanSpeedMenu);
                MenuFan++;
            }
            // 風扇比例
            foreach (SENSOR sENSOR in FanPWM)
            {
                AddSpeedMenuItem(sENSOR.sensorName, MenuFan, MenuItem_Fan, MenuItem_Click_VaFanSpeedMenu);
                MenuFan++;
            }

        }

        private void BuildPumpSpeedMenu()
        {
            MenuPump = 0;
            //  水幫浦轉速
            foreach (SENSOR sENSOR in FanRPM)
            {
                AddSpeedMenuItem(sENSOR.sensorName, MenuPump, MenuItem_Pump, MenuItem_Click_VaPumpSpeedMenu);
                MenuPump++;
            }
            //  水幫浦比例
            foreach (SENSOR sENSOR in FanPWM)
            {
                AddSpeedMenuItem(sENSOR.sensorName, MenuPump, MenuItem_Pump, MenuItem_Click_VaPumpSpeedMenu);
                MenuPump++;
            }

        }

        private void BuildSpeedMenus()
        {
            // Both counters advance together, so the index passed here always equals MenuFan as
            // well.
            MenuFan = 0;
            MenuPump = 0;
            // 風扇轉速
            foreach (SENSOR sENSOR in FanRPM)
            {
                AddSpeedMenuItem(sENSOR.sensorName, MenuPump, MenuItem_Fan, MenuItem_Click_VaFanSpeedMenu);
                AddSpeedMenuItem(sENSOR.sensorName, MenuPump, MenuItem_Pump, MenuItem_Click_VaPumpSpeedMenu);
                MenuFan++;
                MenuPump++;
            }
            // 風扇比例
            foreach (SENSOR sENSOR in FanPWM)
            {
                // Pump is added before fan here, but each menu still gets its entries in sensor
                // order.
                AddSpeedMenuItem(sENSOR.sensorName, MenuPump, MenuItem_Pump, MenuItem_Click_VaPumpSpeedMenu);
                AddSpeedMenuItem(sENSOR.sensorName, MenuPump, MenuItem_Fan, MenuItem_Click_VaFanSpeedMenu);
                MenuFan++;
                MenuPump++;
            }

        }

        private void AddSpeedMenuItem(string Name, int Item, MenuItem menuItem, RoutedEventHandler routed)
        {
            // Invoke blocks until the delegate has run on the UI thread, so successive calls add
            // entries in call order.
            this.Dispatcher.Invoke(DispatcherPriority.Normal, new ThreadStart(delegate
            {

                MenuItem menuItemsss = new MenuItem();
                // Only the zero entry clears old items and gets a -15 top margin.
                if (Item.Equals(0))
                {
                    menuItem.Items.Clear();
                    menuItemsss.Margin = new Thickness(0, -15, 0, 0);
                }

                // FindResource throws if no resource with this key is found.
                menuItemsss.Style = (Style)FindResource("MenuItem_TXT");
                menuItemsss.Width = 216;
                menuItemsss.Height = 34;
                menuItemsss.Header = Name;
                menuItemsss.Click += routed;
                menuItem.Items.Add(menuItemsss);

            }));
        }
    }
}
