/*
 * Toolbar control whose layer button panel, ViewAndStyleTool, is filled by MainWindow and not by
 * this class.
 */
namespace SiteLayoutVisualizer.View
{
    using System.Windows;
    using System.Windows.Controls;

    /// <summary>
    /// Interaction logic for ToolBarView.xaml
    /// </summary>
    public partial class ToolBarView : UserControl
    {
        public ToolBarView()
        {
            this.InitializeComponent();
        }
    }
}
