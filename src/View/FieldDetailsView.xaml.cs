namespace SiteLayoutVisualizer.View
{
    using System.Windows;
    using System.Windows.Controls;
    using SiteLayoutVisualizer.Model;
    using SiteLayoutVisualizer.ViewModel;

    /// <summary>
    /// This window shows the sub-fields of the chosen field.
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

        /// <summary>
        /// The GuiModel of this window holds the field in its layer 0, which the view is fitted to.
        /// </summary>
        private void FitToField(object sender, RoutedEventArgs e)
        {
            var model = (GuiModel)this.DataContext;
            model.AutoFit = this.RenderUIWindow.AutoFit;
            model.fitToScreen(model.LayerList[0].Data);
        }
    }
}
