namespace SiteLayoutVisualizer.View
{
    using SiteLayoutVisualizer.Model;
    using SiteLayoutVisualizer.ViewModel;
    using System;
    using System.Windows;
    using System.Windows.Controls;
    using System.Windows.Media;
    using SiteLayoutVisualizer.Logger;

    /// <summary>
    /// This class is the UserControl to which different tool will be treated as child in the canvas here in this xaml.
    /// This define the size of the canvas and the canvas placement in the render window.
    /// </summary>
    public partial class Tool : UserControl
    {
        /// <summary>
        /// Holds the last highlighted tool button so its yellow background can be reset to white
        /// when another one gets focus.
        /// </summary>
        public Button PreviouseSelected = null;
        /// <summary>
        /// Initalaizes the canvas which will be acting as base where the each tool is attached.
        /// </summary>
        public Tool()
        {
            this.InitializeComponent();
        }

        private void ToolChanged(object sender, RoutedEventArgs e)
        {
            // The Back button unchecks the View toggle.
            this.View.IsChecked = false;
        }

        private void GotFocusEvent(object sender, RoutedEventArgs e)
        {
            try
            {
                // On the first focus there is no earlier button to reset, so only the new one is
                // highlighted.
                if (this.PreviouseSelected == null)
                {
                    this.PreviouseSelected = (Button)sender;
                    this.PreviouseSelected.Background = Brushes.Yellow;
                }
                else
                {
                    this.PreviouseSelected.Background = Brushes.White;
                    this.PreviouseSelected = (Button)sender;
                    this.PreviouseSelected.Background = Brushes.Yellow;
                }
            }
            catch (Exception exception)
            {
                // The cast throws for senders that are not Button, such as the View ToggleButton.
                // In that case the reference is cleared and the previous highlight is left as it
                // is.
                SiteLayoutVisualizer.Logger.Logger.Log("Tool.GotFocusEvent()", LogType.Warning, exception.Message);
                this.PreviouseSelected = null;
            }
        }

        private void LostFocusEvent(object sender, RoutedEventArgs e)
        {

        }

        private void BorderSizeChange(object sender, RoutedEventArgs e)
        {
            if (this.border != null)
            {
                // Checked grows the border to fill the whole 200x200 control, starting at the
                // top-left corner.
                border.Width = 200;
                border.Height = 200;
                border.SetValue(Canvas.LeftProperty, 0.0);
                border.SetValue(Canvas.TopProperty, 0.0);

            }
        }

        private void BorderSizeReverse(object sender, RoutedEventArgs e)
        {
            if (this.border != null)
            {
                // Unchecked restores the XAML values, 100x100 at (50,50), which centres the border
                // in the 200x200 control.
                border.Width = 100;
                border.Height = 100;
                border.SetValue(Canvas.LeftProperty, 50.0);
                border.SetValue(Canvas.TopProperty, 50.0);
            }
        }
        private void ViewLayout_OnSizeChanged(object sender, SizeChangedEventArgs e)
        {
           
        }

    }
}
