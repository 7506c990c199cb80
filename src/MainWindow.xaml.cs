/*
 * A window with no code of its own beyond loading its XAML layout.
 */
using System.Windows;

namespace CYVOTRA
{
    public partial class MainWindow : Window
    {

        public MainWindow()
        {
            // Builds the window's elements from its XAML markup.
            InitializeComponent();
        }
    }
}
