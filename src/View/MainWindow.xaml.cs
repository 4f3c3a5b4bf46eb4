namespace SiteLayoutVisualizer.View
{
    using System.Collections.ObjectModel;
    using System.Windows;
    using System.Windows.Controls;
    using SiteLayoutVisualizer.Model;
    using SiteLayoutVisualizer.ViewModel;
    using System.IO;
    public partial class MainWindow : Window
    {
        private readonly ObservableCollection<string> _observableCollection = new ObservableCollection<string>();

        /// <summary>
        /// window intialization
        /// </summary>
        /// 

        public MainWindow()
        {
            // Captured at startup, before any lot folder choice changes the working directory.
            ConstantNames.DefaultViLayoutPath = Directory.GetCurrentDirectory();

            // Adds the strings "0" to "1900" in steps of 100, which is 20 entries.
            for (double i = 0; i < 2000; i += 100)
            {
                this._observableCollection.Add(i.ToString());
            }
            InitializeComponent();
        }

        private void ToolBarView_Loaded(object sender, RoutedEventArgs e)
        {
        }
    }
}
