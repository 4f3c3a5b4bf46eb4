/*
 * Nests a three-value window enum inside the partial static GlobalDataModel class.
 */
namespace SiteLayoutVisualizer.ViewModel
{
    public static partial class GlobalDataModel
    {
        public enum WindowType { NewWindow , SameWindow , AllField }
    }
}
