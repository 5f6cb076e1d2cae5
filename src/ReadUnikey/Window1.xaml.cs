using System.Windows;
using System.Windows.Controls;

namespace ReadUnikey
{
    /// <summary>
    /// Interaction logic for Window1.xaml
    /// </summary>
    public partial class Window1 : Window
    {
        /// <summary>
        /// Loads the XAML layout only. This window has no logic of its own.
        /// </summary>
        public Window1()
        {
            InitializeComponent();
        }
    }
}
