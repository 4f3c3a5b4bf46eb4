/*
 * Main window: it sets the default Vi layout folder to the current working directory, builds a
 * GuiModel as its data context, shows the pointer position in layout coordinates as the mouse
 * moves, and keeps one toolbar button per layer in step with the model's LayerList.
 */
namespace SiteLayoutVisualizer.View
{
    using System.Collections.ObjectModel;
    using System.Windows;
    using System.Windows.Controls;
    using System.Windows.Input;
    using SiteLayoutVisualizer.Model;
    using SiteLayoutVisualizer.View.ToolTipDesign;
    using SiteLayoutVisualizer.ViewModel;
    using System.IO;
    public partial class MainWindow : Window
    {
        private readonly ObservableCollection<string> _observableCollection = new ObservableCollection<string>();

        /// <summary>
        /// window intialization
        /// </summary>
        /// 

        public MainWindow()
        {
            // This is read at construction, before the lot folder dialog can change the working
            // directory.
            ConstantNames.DefaultViLayoutPath = Directory.GetCurrentDirectory();

            // This fills twenty strings, "0", "100" and so on up to "1900".
            for (double i = 0; i < 2000; i += 100)
            {
                this._observableCollection.Add(i.ToString());
            }
            // RenderUIWindow exists only after InitializeComponent, so the model's AutoFit copy
            // has to come after it.
            InitializeComponent();
            var model = new GuiModel();
            model.AutoFit = this.RenderUIWindow.AutoFit;
            this.DataContext = model;
        }

        private void RenderUIWindowMouseMove(object sender, MouseEventArgs e)
        {
            // LayoutPoint turns the position relative to RenderUIWindow into layout coordinates.
            // With "0.###", 12.34567 shows as "X: 12.346" and 5.0 shows as "X: 5".
            var point = this.RenderUIWindow.LayoutPoint(e.GetPosition(this.RenderUIWindow));
            this.X.Content = $"X: {point.X:0.###}";
            this.Y.Content = $"Y: {point.Y:0.###}";
        }

        private void ToolBarView_Loaded(object sender, RoutedEventArgs e)
        {
            var model = (GuiModel)this.DataContext;
            // Any change to LayerList, whether an add, a remove or a reset, rebuilds every button.
            model.LayerList.CollectionChanged += (collection, change) => this.AddLayerButtons(model);
            this.AddLayerButtons(model);
        }

        /// <summary>
        /// A button per layer: a click shows or hides the layer, or restyles it while Tool > Style
        /// Tool is checked.
        /// </summary>
        private void AddLayerButtons(GuiModel model)
        {
            // Clearing first leaves exactly one button per layer after each rebuild.
            this.ToolBarView.ViewAndStyleTool.Children.Clear();
            foreach (var layer in model.LayerList)
            {
                var button = new Button { Content = layer.Name, Margin = new Thickness(2), ToolTip = new ButtonToolTipView { DataContext = layer } };
                button.Click += (clicked, click) =>
                {
                    // IsChecked is a nullable bool, so an unchecked or indeterminate style tool
                    // toggles visibility on the layer captured for this button.
                    if (this.menu.style_tool_select.IsChecked == true) layer.StyleChangeCommand.Execute(layer);
                    else layer.IsVisibile = !layer.IsVisibile;
                };
                this.ToolBarView.ViewAndStyleTool.Children.Add(button);
            }
        }
    }
}
