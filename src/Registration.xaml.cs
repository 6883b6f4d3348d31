/*
 * Shows a start window whose button opens a new main window and then closes this one.
 */
using System.Windows;

namespace WPF_8words_T2_Distributable
{
    /// <summary>
    /// Interaction logic for Registration.xaml
    /// </summary>
    public partial class Registration : Window
    {
        public Registration()
        {
            InitializeComponent();
        }

        private void btnStart_Click(object sender, RoutedEventArgs e)
        {
            MainWindow aMain = new MainWindow();
            aMain.Show();
            // Called after Show, so the main window is already open when this window closes.
            this.Close();
        }
    }
}
