/*
 * Holds one mutable colour and raises PropertyChanged named "Color" on every set, even when the
 * value is unchanged; the constructor writes the field directly, so the first colour raises
 * nothing.
 */
using System.ComponentModel;
using System.Runtime.CompilerServices;
using System.Windows.Media;

namespace SiteLayoutVisualizer.ViewModel
{
    /// <summary>
    /// The colour that the fields of a layer are drawn in.
    /// </summary>
    public class FieldStyle : INotifyPropertyChanged
    {
        private Color _color;
        public event PropertyChangedEventHandler PropertyChanged;

        public FieldStyle(Color color)
        {
            _color = color;
        }

        public Color Color
        {
            get => _color;
            set
            {
                _color = value;
                NotifyPropertyChanged();
            }
        }

        private void NotifyPropertyChanged([CallerMemberName] string propertyName = "")
        {
            PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
        }
    }
}
