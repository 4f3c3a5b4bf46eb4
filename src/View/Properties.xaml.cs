namespace SiteLayoutVisualizer.View 
{
    using SiteLayoutVisualizer.ViewModel;
    using System.Windows;
    using System.Windows.Controls;

    /// <summary>
    /// Interaction logic for Properties.xaml
    /// </summary>
    public partial class Properties : UserControl
    {
        /// <summary>
        /// The field's values are bound in XAML, so the constructor only loads it.
        /// </summary>
        public Properties()
        {
            this.InitializeComponent();
        }
    }
}
