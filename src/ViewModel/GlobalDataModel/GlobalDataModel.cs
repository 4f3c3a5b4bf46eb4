namespace SiteLayoutVisualizer.ViewModel
{
    /// <summary>
    /// The tool choices that the toolbar, the palette and the render area share.
    /// </summary>
    public static partial class GlobalDataModel
    {
        /// <summary>
        /// The tool that a left mouse button press in the render area uses.
        /// </summary>
        public class MouseBasedSlectedTool
        {
            public ToolType MouseLeftButtomDown { get; set; }
        }

        /// <summary>
        /// Where the sub-fields of a field are shown, one choice for the whole program.
        /// </summary>
        public static class WindowSelectionTool
        {
            public static WindowType ToolType { get; set; }
        }
    }
}
