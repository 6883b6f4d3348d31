/*
 * Shows a window the user can minimize but not resize, and keeps its content grid at 800 by 600,
 * centered, when the application's main window is wider than 1024, or sized to that window
 * otherwise.
 */
using System.Windows;
using System.Windows.Controls;
using System.Windows.Automation;

namespace WPF_8words_T2_Distributable
{
    /// <summary>
    /// Interaction logic for MainWindow.xaml
    /// </summary>
    public partial class MainWindow : Window
    {
        public MainWindow()
        {
            InitializeComponent();

            this.ResizeMode = System.Windows.ResizeMode.CanMinimize;
        }

        /// <summary>
        /// Reads Application.Current.MainWindow rather than this: at a width of 1280 the grid
        /// becomes 800 by 600, and at a width of 900 it takes 900 and that window's height.
        /// </summary>
        private void Window_SizeChanged_1(object sender, SizeChangedEventArgs e)
        {
            if (System.Windows.Application.Current.MainWindow.Width>1024)
            {
                this.contentGrid.Width = 800;
                this.contentGrid.Height = 600;                
                this.contentGrid.HorizontalAlignment = HorizontalAlignment.Center;
                this.contentGrid.VerticalAlignment = VerticalAlignment.Center;
            }
            else
            {
                this.contentGrid.Width = System.Windows.Application.Current.MainWindow.Width;
                this.contentGrid.Height = System.Windows.Application.Current.MainWindow.Height;
            }       
        }        
    }
}
