/*
 * Tooltip content for a layer button. MainWindow sets the layer as its DataContext when it builds
 * each button.
 */
namespace SiteLayoutVisualizer.View.ToolTipDesign
{
    using System.Windows;
    using System.Windows.Controls;

    /// <summary>
    /// Interaction logic for ButtonToolTipView.xaml
    /// </summary>
    public partial class ButtonToolTipView : UserControl
    {
        public ButtonToolTipView()
        {
            this.InitializeComponent();
        }

    }
}
