/*
 * Shows one of several local HTML pages in an embedded browser as an About window. The constructor
 * locates a directory through findDir, makes it the process's current directory and loads the app
 * page. Each button handler then builds a page path from the same exeDir.resultDir and navigates
 * to it if the file exists, otherwise it shows a message box. exeDir must be set in the
 * constructor before any handler runs.
 */
using System.IO;
using System.Windows;
using System.Windows.Controls;
using WPF_8words_T2_Distributable.Encryption;

namespace WPF_8words_T2_Distributable
{
    /// <summary>
    /// Interaction logic for About.xaml
    /// </summary>
    public partial class About : Window
    {

        /// <summary>
        /// Set once in the constructor; every handler reads its resultDir to build page paths.
        /// </summary>
        findDir exeDir;
        public About()
        {
            InitializeComponent();
            // These two lines change the application's main window, not this About window.
            Application.Current.MainWindow.ResizeMode = ResizeMode.NoResize;
            Application.Current.MainWindow.ResizeMode = ResizeMode.CanMinimize; // force NoResize to refresh CSS. //http://stackoverflow.com/questions/31669982/webbrowser-control-failing-to-display-css/31670020#31670020

            exeDir = new findDir("page2", "WPF_8words_T2_Distributable");
            // Changes the working directory for the whole process, so relative paths used anywhere
            // afterwards resolve against resultDir.
            System.IO.Directory.SetCurrentDirectory(exeDir.resultDir); // Reset the path for our code to find things.

            // A backslash is added by hand, so resultDir is expected without a trailing separator;
            // a resultDir of X yields X\aboutApp.html.
            string webfileAbout = exeDir.resultDir + @"\aboutApp.html";
            // Checked first so a missing page is reported in a message box rather than passed to
            // the browser.
            if (File.Exists(webfileAbout))
            {
                webBrowser1.Navigate(webfileAbout);
            }
            else
            {
                // Each \r inside the text starts a new line in the message box.
                MessageBox.Show("File does not exist in your package, you might have removed it.\rPlease contact admin.\r", "File Not Found");
            }
        }

        private void btnAboutApp_Click(object sender, RoutedEventArgs e)
        {
            // Reloads the same page the constructor shows on open.
            string webfileAbout = exeDir.resultDir + @"\aboutApp.html";
            if (File.Exists(webfileAbout))
            {
                webBrowser1.Navigate(webfileAbout);
            }
            else
            {
                MessageBox.Show("File does not exist in your package, you might have removed it.\rPlease contact admin.\r", "File Not Found");
            }
        }

        private void btnNumerology_Click(object sender, RoutedEventArgs e)
        {
            string webfileAbout = exeDir.resultDir + @"\aboutNumerology.html";
            if (File.Exists(webfileAbout))
            {
                webBrowser1.Navigate(webfileAbout);
            }
            else
            {
                MessageBox.Show("File does not exist in your package, you might have removed it.\rPlease contact admin.\r", "File Not Found");
            }
        }

        private void btnAuthor_Click(object sender, RoutedEventArgs e)
        {
            string webfileAbout = exeDir.resultDir + @"\aboutAuthor.html";
            if (File.Exists(webfileAbout))
            {
                webBrowser1.Navigate(webfileAbout);
            }
            else
            {
                MessageBox.Show("File does not exist in your package, you might have removed it.\rPlease contact admin.\r", "File Not Found");
            }
        }

        private void btnTrial_Click(object sender, RoutedEventArgs e)
        {
            string webfileAbout = exeDir.resultDir + @"\aboutTrial.html";
            if (File.Exists(webfileAbout))
            {
                webBrowser1.Navigate(webfileAbout);
            }
            else
            {
                MessageBox.Show("File does not exist in your package, you might have removed it.\rPlease contact admin.\r", "File Not Found");
            }
        }

        private void btnFullVer_Click(object sender, RoutedEventArgs e)
        {
            string webfileAbout = exeDir.resultDir + @"\aboutFullVersion.html";
            if (File.Exists(webfileAbout))
            {
                webBrowser1.Navigate(webfileAbout);
            }
            else
            {
                MessageBox.Show("File does not exist in your package, you might have removed it.\rPlease contact admin.\r", "File Not Found");
            }
        }
    }
}
