/*
 * Lists every public static colour of the Colors class, preselects the one equal to the given
 * FieldStyle's colour, and writes each new pick straight into that FieldStyle, so its listeners
 * see the change before OK is pressed; OK only closes the window.
 */
namespace SiteLayoutVisualizer.View
{
    using System.Linq;
    using System.Reflection;
    using System.Windows;
    using System.Windows.Controls;
    using System.Windows.Media;
    using SiteLayoutVisualizer.ViewModel;

    /// <summary>
    /// Changes the colour of a layer's FieldStyle; the layer redraws in it at once.
    /// </summary>
    public partial class FieldPropertiesWindow : Window
    {
        private readonly FieldStyle _fieldStyle;

        public FieldPropertiesWindow(FieldStyle fieldStyle)
        {
            this.InitializeComponent();
            this._fieldStyle = fieldStyle;
            var colors = typeof(Colors).GetProperties(BindingFlags.Public | BindingFlags.Static);
            this.ColorList.ItemsSource = colors;
            // A style colour that matches no named colour leaves FirstOrDefault null, so nothing
            // is selected.
            this.ColorList.SelectedItem = colors.FirstOrDefault(color => (Color)color.GetValue(null) == fieldStyle.Color);
        }

        private void ColorChanged(object sender, SelectionChangedEventArgs e)
        {
            if (this.ColorList.SelectedItem is PropertyInfo color)
            {
                this._fieldStyle.Color = (Color)color.GetValue(null);
            }
        }

        private void OkClick(object sender, RoutedEventArgs e)
        {
            this.Close();
        }
    }
}
