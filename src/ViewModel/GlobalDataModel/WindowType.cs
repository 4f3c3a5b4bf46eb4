namespace SiteLayoutVisualizer.ViewModel.GlobalDataModel
{
    /// <summary>
    /// Modes for where a layout is shown.
    /// </summary>
    public enum WindowType { NewWindow , SameWindow , AllField }
}
