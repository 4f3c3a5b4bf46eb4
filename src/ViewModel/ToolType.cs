/*
 * Enumerates five tool modes, with None as the default zero value.
 */
namespace SiteLayoutVisualizer.ViewModel
{
    public enum ToolType { None , Properties , SubFieldGen , RubberBandSelection , ScrollPanning }
}
