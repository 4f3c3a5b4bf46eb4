/*
 * Menu bar handlers for the GuiModel in DataContext. Opening a lot shows a modal LotUploader, and
 * its upload callback passes the two chosen paths to OpenLayerCommand. Overlap items hand their
 * layer to CalculateOverlappCommand.
 */
namespace SiteLayoutVisualizer.View
{
    using SiteLayoutVisualizer.Layouts;
    using SiteLayoutVisualizer.Model;
    using SiteLayoutVisualizer.ViewModel;
    using System.Windows;
    using System.Windows.Controls;

    /// <summary>
    /// Interaction logic for MenuBarView.xaml
    /// </summary>
    public partial class MenuBarView : UserControl
    {
        public MenuBarView()
        {
            this.InitializeComponent();
        }

        private void OpenLot(object sender, RoutedEventArgs e)
        {
            var model = (GuiModel)this.DataContext;
            var lotUploader = new LotUploader { Owner = Window.GetWindow(this) };
            // The command receives the run inspection file first and the Vi layout file second.
            lotUploader.UploadEvent = (runInspectionFile, viLayoutFile) => model.OpenLayerCommand.Execute(new[] { runInspectionFile, viLayoutFile });
            lotUploader.ShowDialog();
        }

        /// <summary>
        /// A click on one of Overlap's layers computes the overlaps of that layer.
        /// </summary>
        private void OverlapLayerClick(object sender, RoutedEventArgs e)
        {
            // A click whose source is not a MenuItem bound to a Layer does nothing.
            if ((e.OriginalSource as MenuItem)?.DataContext is Layer layer)
            {
                ((GuiModel)this.DataContext).CalculateOverlappCommand.Execute(layer);
            }
        }

        private void ShowMessages(object sender, RoutedEventArgs e)
        {
            // Show keeps the owner window usable while messages are open.
            new Message { Owner = Window.GetWindow(this) }.Show();
        }

    }
}
