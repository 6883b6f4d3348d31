using System.Windows;

namespace WPF_8words_T2_Distributable
{
    /// <summary>
    /// Interaction logic for RegistrationInfo.xaml
    /// </summary>
    public partial class RegistrationInfo : Window
    {
        public RegistrationInfo()
        {
            // The layout comes from RegistrationInfo.xaml, which InitializeComponent loads.
            InitializeComponent();
        }
    }
}
