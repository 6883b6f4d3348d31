using System.Windows;

namespace WPF_8words_T2_Distributable
{
    /// <summary>
    /// Interaction logic for ContactMe.xaml
    /// </summary>
    public partial class ContactMe : Window
    {
        /// <summary>
        /// The layout comes from ContactMe.xaml, which InitializeComponent loads.
        /// </summary>
        public ContactMe()
        {
            InitializeComponent();
        }
    }
}
