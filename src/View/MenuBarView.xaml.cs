namespace SiteLayoutVisualizer.View
{
    using SiteLayoutVisualizer.ViewModel;
    using System.Windows;
    using System.Windows.Controls;

    /// <summary>
    /// Interaction logic for MenuBarView.xaml
    /// </summary>
    public partial class MenuBarView : UserControl
    {
        /// <summary>
        /// All content is defined in XAML, so the constructor only loads it.
        /// </summary>
        public MenuBarView()
        {
            this.InitializeComponent();
        }

    }
}
