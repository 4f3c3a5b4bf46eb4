/*
 * Holds a mutable left/top pair and raises PropertyChanged on each set of either, even to an equal
 * value; the constructor writes the fields directly, so no event is raised at creation.
 */
using System.ComponentModel;
using System.Runtime.CompilerServices;

namespace SiteLayoutVisualizer.ViewModel
{
    /// <summary>
    /// The layout point, in layout units, that the render area shows at its top-left corner.
    /// </summary>
    public class Translation : INotifyPropertyChanged
    {
        private double _left;
        private double _top;
        public event PropertyChangedEventHandler PropertyChanged;

        public Translation(double left, double top)
        {
            _left = left;
            _top = top;
        }

        public double Left
        {
            get => _left;
            set
            {
                _left = value;
                NotifyPropertyChanged();
            }
        }

        public double Top
        {
            get => _top;
            set
            {
                _top = value;
                NotifyPropertyChanged();
            }
        }

        private void NotifyPropertyChanged([CallerMemberName] string propertyName = "")
        {
            // CallerMemberName supplies "Left" or "Top", so a listener can tell which coordinate
            // changed; with no listener the null-conditional skips the call.
            PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
        }
    }
}
