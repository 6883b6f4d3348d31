using System.Windows;

namespace WPF_8words_T2_Distributable
{
    /// <summary>
    /// Interaction logic for App.xaml
    /// </summary>
    public partial class App : Application
    {
    }
}
