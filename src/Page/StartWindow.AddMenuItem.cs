/*
 * Adds a styled, clickable child entry to a WPF menu item on the window's UI thread. Passing 0 as
 * the index first empties the menu, so calls with 0, 1, 2… rebuild a submenu.
 */
using System.Threading;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Markup;
using System.Windows.Threading;

namespace CYVOTRA.Page
{
    public partial class StartWindow : Window, IComponentConnector
    {
        private void AddMenuItem(string Name, int Item, MenuItem menuItem, RoutedEventHandler routed)
        {
            // Invoke is synchronous, so a worker-thread caller waits until the entry is added.
            Dispatcher.Invoke(DispatcherPriority.Normal, new ThreadStart(() =>
            {
                MenuItem menuItem2 = new MenuItem();
                if (Item == 0)
                {
                    // Only index 0 clears the old entries and shifts the first entry up 15 units.
                    menuItem.Items.Clear();
                    menuItem2.Margin = new Thickness(0.0, -15.0, 0.0, 0.0);
                }
                // FindResource throws if no "MenuItem_TXT" resource is found.
                menuItem2.Style = (Style)FindResource("MenuItem_TXT");
                menuItem2.Width = 216.0;
                menuItem2.Height = 34.0;
                menuItem2.Header = Name;
                menuItem2.Click += routed;
                menuItem.Items.Add(menuItem2);
            }));
        }
    }
}
