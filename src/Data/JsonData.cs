using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.IO;
using System.Linq;
using System.Text.Json.Nodes;
using SiteLayoutVisualizer.Layouts;
using SiteLayoutVisualizer.Logger;
using SiteLayoutVisualizer.ViewModel;

namespace SiteLayoutVisualizer.Data
{
    public class JsonData : Data
    {
        /// <summary>
        /// Publishes the Vi Layout file's "Fields" as 0 and "CareAreas" as 1, and as 2 the run
        /// inspection file's "SubFields" whose Squence is the Id of the given parent field.
        /// </summary>
        public JsonData(string runEngineJsonFile, string viLayoutFile):base("")
        {
            var fieldList = ReadFields(viLayoutFile, "Fields");
            var careAreaList = ReadFields(viLayoutFile, "CareAreas");
            var subFieldList = ReadFields(runEngineJsonFile, "SubFields");
            RegisterPublisher(0, (fields) => Publish(fieldList, fields));
            RegisterPublisher(1, (fields) => Publish(careAreaList, fields));
            RegisterPublisher(2, (mainField, fields) => Publish(subFieldList.Where(field => field.Squence == mainField.Id), fields));
        }

        /// <summary>
        /// Each call adds new Field objects, so two views never share one field's border.
        /// </summary>
        private static void Publish(IEnumerable<Field> source, ObservableCollection<Field> fields)
        {
            foreach (var field in source)
            {
                fields.Add(new Field(field.Id, field.Xmin, field.Ymin, field.Xmax, field.Ymax, field.Squence));
            }
        }

        /// <summary>
        /// A missing file or key gives no field; a file that cannot be read as such JSON gives none
        /// and is logged.
        /// </summary>
        private static List<Field> ReadFields(string fileName, string key)
        {
            var fields = new List<Field>();
            if (!File.Exists(fileName)) return fields;
            try
            {
                var items = JsonNode.Parse(File.ReadAllText(fileName))?[key]?.AsArray();
                if (items == null) return fields;
                foreach (var item in items)
                {
                    double Value(string name) => item[name]?.GetValue<double>() ?? 0;
                    fields.Add(new Field((int)Value("Id"), Value("Xmin"), Value("Ymin"), Value("Xmax"), Value("Ymax"), (int)Value("Squence")));
                }
            }
            catch (Exception e)
            {
                SiteLayoutVisualizer.Logger.Logger.Log("JsonData.ReadFields()", LogType.Error, $"{fileName}: {e.Message}");
                fields.Clear();
            }
            return fields;
        }
    }
}
