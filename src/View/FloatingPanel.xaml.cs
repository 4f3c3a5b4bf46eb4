namespace SiteLayoutVisualizer.View
{
    using System.Windows;

    /// <summary>
    /// A small window whose FloatLayout holds the view put in it.
    /// </summary>
    public partial class FloatingPanel : Window
    {
        public FloatingPanel()
        {
            this.InitializeComponent();
        }
    }
}
