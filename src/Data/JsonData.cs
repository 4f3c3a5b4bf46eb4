using SiteLayoutVisualizer.ViewModel;

namespace SiteLayoutVisualizer.Data
{
    public class JsonData : Data
    {
        /// <summary>
        /// Registers no loaders, so every GetData call on it adds nothing.
        /// </summary>
        public JsonData(string runEngineJsonFile, string viLayoutFile):base("")
        {

        }
    }
}
