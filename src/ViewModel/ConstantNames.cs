namespace SiteLayoutVisualizer.ViewModel
{
    /// <summary>
    /// Names and paths that the whole program shares.
    /// </summary>
    public static class ConstantNames
    {
        /// <summary>
        /// The folder in which a run inspection file's Vi Layout file is looked up.
        /// </summary>
        public static string DefaultViLayoutPath { get; set; }
    }
}
