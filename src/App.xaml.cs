namespace SiteLayoutVisualizer
{
    using System.Windows;

    /// <summary>
    /// The program's start: App.xaml opens the main window.
    /// </summary>
    public partial class App : Application
    {
    }
}
