/*
 * Declares two overloads that fill a caller-supplied observable Field collection for a layer id,
 * one also taking a Field.
 */
using SiteLayoutVisualizer.Layouts;
using System.Collections.ObjectModel;

namespace SiteLayoutVisualizer.Data
{
    public interface IData
    {
        void GetData(int layerId , ObservableCollection<Field> fields);
        void GetData(int layerId , Field field , ObservableCollection<Field> fields);
    }
}
