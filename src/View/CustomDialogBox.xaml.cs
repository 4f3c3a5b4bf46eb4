namespace SiteLayoutVisualizer.View
{
    using System.Windows;

    /// <summary>
    /// Lets the user pick one of a recipe's run inspection files; ShowDialog() is true on OK.
    /// </summary>
    public partial class CustomDialogBox : Window
    {
        public CustomDialogBox(string[] files)
        {
            this.InitializeComponent();
            this.FileList.ItemsSource = files;
            this.FileList.SelectedIndex = 0;
        }

        public string SelectedTestJson => this.FileList.SelectedItem as string;

        private void OkClick(object sender, RoutedEventArgs e)
        {
            this.DialogResult = true;
        }
    }
}
