namespace SiteLayoutVisualizer.View
{
    using System.Windows;
    using System.Windows.Controls;
    using SiteLayoutVisualizer.ViewModel;

    /// <summary>
    /// This Window show the dicom Information of the layer choosen.
    /// </summary>
    public partial class FieldDetailsView : Window
    {
        /// <summary>
        /// Initializes the view
        /// </summary>
        public FieldDetailsView()
        {
            // The window's content is defined in XAML, so the constructor only loads it.
            this.InitializeComponent();
        }
    }
}
