/*
 * Writes small input files into fresh temporary folders and reads them through JsonData and
 * CsvData, checking what each data index fills, that a file that is not JSON adds nothing and logs
 * an error, and that CSV sub-fields are grouped by parent.
 */
using System.Collections.ObjectModel;
using System.IO;
using System.Linq;
using System.Threading;
using SiteLayoutVisualizer.Data;
using SiteLayoutVisualizer.Layouts;
using SiteLayoutVisualizer.Logger;
using Xunit;

namespace SiteLayoutVisualizer.Tests
{
    public class DataTests
    {
        /// <summary>
        /// Each call makes a new temporary subdirectory, so files written by one test, even with
        /// the same name, never collide.
        /// </summary>
        private static string WriteFile(string name, string text)
        {
            var directory = Directory.CreateTempSubdirectory("SiteLayoutVisualizer").FullName;
            var path = Path.Combine(directory, name);
            File.WriteAllText(path, text);
            return path;
        }

        [Fact]
        public void JsonDataFillsFieldsCareAreasAndTheSubFieldsOfOneParent()
        {
            var viLayout = WriteFile("layout.json",
                "{ \"Fields\": [ { \"Id\": 1, \"Xmin\": 0, \"Ymin\": 0, \"Xmax\": 100, \"Ymax\": 50 }, { \"Id\": 2, \"Xmin\": 100, \"Ymin\": 0, \"Xmax\": 200, \"Ymax\": 50 } ]," +
                "  \"CareAreas\": [ { \"Id\": 7, \"Xmin\": 10, \"Ymin\": 10, \"Xmax\": 40, \"Ymax\": 40 } ] }");
            var runInspection = WriteFile("run.json",
                "{ \"ViLayout\": \"layout.json\", \"SubFields\": [ { \"Id\": 11, \"Xmin\": 0, \"Ymin\": 0, \"Xmax\": 50, \"Ymax\": 50, \"Squence\": 1 }," +
                "  { \"Id\": 21, \"Xmin\": 100, \"Ymin\": 0, \"Xmax\": 150, \"Ymax\": 50, \"Squence\": 2 } ] }");
            var data = new JsonData(runInspection, viLayout);
            var fields = new ObservableCollection<Field>();
            var careAreas = new ObservableCollection<Field>();
            var subFields = new ObservableCollection<Field>();

            // Index 0 fills fields and index 1 care areas; index 2 takes a parent, here fields[1]
            // with Id 2, and adds only sub-field 21, the one whose Squence is 2.
            data.GetData(0, fields);
            data.GetData(1, careAreas);
            data.GetData(2, fields[1], subFields);

            Assert.Equal(new[] { "0,0,100,50", "100,0,200,50" }, fields.Select(field => field.ToString()));
            Assert.Equal(7, Assert.Single(careAreas).Id);
            var subField = Assert.Single(subFields);
            Assert.Equal((21, 2, "100,0,150,50"), (subField.Id, subField.Squence, subField.ToString()));
        }

        [Fact]
        public void JsonDataAddsNothingFromAFileThatIsNotJsonAndLogsAnError()
        {
            var notJson = WriteFile("layout.json", "Id,Xmin,Ymin,Xmax,Ymax");
            // The run inspection path names no file; the asserted error is for the layout file,
            // whose path starts the logged message.
            var data = new JsonData("missing.json", notJson);
            var fields = new ObservableCollection<Field>();

            data.GetData(0, fields);

            Assert.Empty(fields);
            // Messages is read through the type and checked with Contains, so messages logged by
            // other tests do not break this check.
            Assert.Contains(Logger.Logger.Messages, message => message.Type == LogType.Error && message.Message.StartsWith(notJson));
        }

        [Fact]
        public void CsvDataReadsFieldColumnsInItsOrderAndGroupsSubFieldsByTheSixthColumn()
        {
            // Columns come in the order Id,Xmin,Xmax,Ymin,Ymax, so row 1,0,100,5,50 becomes Xmin
            // 0, Ymin 5, Xmax 100, Ymax 50, printed 0,5,100,50.
            var fieldFile = WriteFile("fields.csv", "Id,Xmin,Xmax,Ymin,Ymax\n1,0,100,5,50\n2,100,200,5,50");
            var subFieldFile = WriteFile("subfields.csv", "11,0,50,0,25,1\n12,50,100,0,25,1\n21,100,150,0,25,2");
            // The middle path names no file; the sub-field file sits at index 2, the index later
            // passed to GetData.
            var data = new CsvData(new[] { fieldFile, "missing.csv", subFieldFile }, null);
            var fields = new ObservableCollection<Field>();
            var subFields = new ObservableCollection<Field>();

            data.GetData(0, fields);
            // The sub-field file is read in the background; its publisher is there once it is read.
            for (var i = 0; i < 100 && subFields.Count == 0; i++)
            {
                // Polls up to 100 times, 20 ms apart, about two seconds, stopping once any
                // sub-field arrives.
                Thread.Sleep(20);
                data.GetData(2, fields[0], subFields);
            }

            Assert.Equal(new[] { "0,5,100,50", "100,5,200,50" }, fields.Select(field => field.ToString()));
            // Rows 11 and 12 share sixth-column value 1 and go to fields[0]; row 21, with value 2,
            // is left out.
            Assert.Equal(new[] { 11, 12 }, subFields.Select(field => field.Id));
            Assert.Equal("50,0,100,25", subFields[1].ToString());
        }
    }
}
