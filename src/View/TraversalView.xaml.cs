/*
 * User control without code-behind logic of its own. Its constructor only loads the XAML layout.
 */
namespace SiteLayoutVisualizer.View
{
    using SiteLayoutVisualizer.Model;
    using System.Windows;
    using System.Windows.Controls;

    /// <summary>
    /// Interaction logic for TraversalView.xaml
    /// </summary>
    public partial class TraversalView : UserControl
    {
        public TraversalView()
        {
            this.InitializeComponent();
        }
    }
}
