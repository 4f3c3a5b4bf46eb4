/*
 * Tooltip content bound to one Rectangle, which the constructor takes and sets as DataContext
 * after the XAML has loaded.
 */
namespace SiteLayoutVisualizer.View.ToolTipDesign
{
    using System.Windows;
    using System.Windows.Controls;
    using System.Windows.Shapes;

    /// <summary>
    /// Interaction logic for ToolTipDataView.xaml
    /// </summary>
    public partial class ToolTipDataView : UserControl
    {
        public ToolTipDataView(Rectangle rect)
        {
            this.InitializeComponent();
            this.DataContext = rect;
        }
    }
}
