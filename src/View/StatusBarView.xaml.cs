namespace SiteLayoutVisualizer.View
{
    using System;
    using System.Windows;
    using System.Windows.Controls;
    using SiteLayoutVisualizer.Model;

    /// <summary>
    /// This view tells the user where the pointer cursor is in and also responsible for changing the zoom of the
    /// render window.
    /// </summary>
    public partial class StatusBarView : UserControl
    {
        /// <summary>
        /// Initializes the view.
        /// </summary>
        public StatusBarView()
        {
            this.InitializeComponent();
        }


        private void ZoomResetEvenet(object sender, RoutedEventArgs e)
        {
            var dataContext = this.DataContext as GuiModel;
            if (dataContext != null)
            {
                // Fits to the first layer only, so LayerList must hold at least one entry when the
                // button is pressed.
                dataContext.fitToScreen(dataContext.LayerList[0].Data);
            }

        }

        private void ZoomValueChanged(object sender, TextChangedEventArgs e)
        {
            try
            {
                // Partial or non-numeric text throws here and is ignored, so the slider keeps its
                // last value while the user types.
                this.ZoomSlider.Value=Convert.ToDouble(this.TextZoomValue.Text);
            }
            catch (Exception)
            {
            }
        }

    }
}
