/*
 * Loads rectangles from three CSV files and publishes them by layer number through the Data base.
 * Layers 0 and 1 read their file again on each GetData call. The third file is parsed once on a
 * background task into the subfield map, and only then is layer 2 registered, so relational
 * requests for layer 2 find no publisher until that task finishes. Each row must be all numbers,
 * and its column count is taken from the file's first line.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.IO;
using System.Linq;
using System.Runtime.CompilerServices;
using System.Threading.Tasks;
using SiteLayoutVisualizer.Layouts;

namespace SiteLayoutVisualizer.Data
{
    public class CsvData: Data
    {
        /// <summary>
        /// Sub-field lists keyed by the sequence column, filled by GetSubField and read by
        /// GetSubfield.
        /// </summary>
        private Dictionary<int, List<Field>> subfield;
        int id = 0;
        readonly object _totalSizeLock = new object();
        readonly object _uplodedSizeLock = new object();

        public CsvData(string[] filePath, Action[] actions):base("CSV")
        {
            // filePath must hold at least three entries; the lambdas capture it, so each GetData
            // call reads the file anew.
            RegisterPublisher(0, (Fields) => UploadFileToDb(filePath[0], Fields));
            RegisterPublisher(1, (Fields) => UploadFileToDb(filePath[1], Fields));
            subfield = new Dictionary<int, List<Field>>();
            Task.Factory.StartNew(() =>
            {
                GetSubField(filePath[2]);
                RegisterPublisher(2, GetSubfield);
            });
        }

        protected virtual void OnPropertyChanged([CallerMemberName] string propertyName = null)
        {
            PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
        }

        public event PropertyChangedEventHandler PropertyChanged;

        #region Actions

        void GetField(ObservableCollection<Field> fields)
        {
            fields.Add(new Field(0 ,20, 120, 220, 180));
        }

        void GetCareArea(ObservableCollection<Field> fields)
        {
            fields.Add(new Field(0 ,100, 100, 200, 200));
            fields.Add(new Field(0 ,200, 200, 300, 300));
            fields.Add(new Field(0 ,300, 300, 400, 400));
        }

        void GetSubfield(Field mainField, ObservableCollection<Field> fields)
        {
            // Sub-fields are matched by a sequence value equal to the parent's Id; a parent with
            // no entry adds nothing.
            if (!subfield.ContainsKey(mainField.Id)) return;
            foreach (var field in subfield[mainField.Id])
            {
                fields.Add(field);
            }
        }

        #endregion

        #region Helper functions

        void UploadFileToDb(string fileName, ObservableCollection<Field> fields)
        {
            if (!File.Exists(fileName)) return;
            var dataList = File.ReadAllLines(fileName);
            // The first line fixes the column count for the whole file: with 5 columns rows get
            // sequence 0, with 6 the last column is the sequence, and any other count adds
            // nothing.
            var fieldLength = dataList.FirstOrDefault()?.Split(',').Length;
            var linenumber = 1;
            foreach (var line in dataList)
            {
                try
                {
                    var data = line.Split(',').Select(item => Convert.ToDouble(item)).ToArray();

                    if (fieldLength == 5)
                    {
                        // Columns are read as id, xmin, xmax, ymin, ymax: the row 7,10,50,20,60
                        // gives Id 7, Xmin 10, Ymin 20, Xmax 50, Ymax 60.
                        fields.Add(new Field((int)data[0], data[1], data[3], data[2], data[4]));
                    }

                    else if (fieldLength == 6)
                    {
                        fields.Add(new Field((int) data[0], data[1], data[3], data[2], data[4],(int)data[5]));
                    }
                }
                catch (Exception e)
                {
                    // A header row or a line that cannot be parsed is skipped and reported, as in
                    // GetSubField.
                    Console.WriteLine($"Line:{linenumber},{e}");
                }
                linenumber++;
            }
        }

        void GetSubField(string fileName)
        {
            if (!File.Exists(fileName)) return;
            var dataList = File.ReadAllLines(fileName);
            var fieldLength = dataList.FirstOrDefault()?.Split(',').Length;
            var subID = 0;
            var subFieldList = new List<Field>();
            var linenumber = 1;
            foreach (var line in dataList)
            {
                try
                {
                    var data = line.Split(',').Select(item => Convert.ToDouble(item)).ToArray();

                    if (fieldLength == 6)
                    {
                        // Rows are grouped in runs of equal sequence; when the value changes, the
                        // run gathered so far is stored under the previous value. For sequences
                        // 3,3,5 the map ends with 0 holding an empty list, 3 two fields and 5 one;
                        // a later run with a value already stored replaces the earlier list.
                        if (subID != (int)data[5])
                        {
                            subfield[subID] = subFieldList;
                            subFieldList = new List<Field>();
                            subID = (int)data[5];
                        }
                        subFieldList.Add(new Field((int) data[0], data[1], data[3], data[2],data[4], (int)data[5]));
                    }
                }
                catch (Exception e)
                {
                    Console.WriteLine($"Line:{linenumber},{e}");
                }
                linenumber++;
            }
            // Stores the last run, which the loop itself never flushes.
            subfield[subID] = subFieldList;
        }

        #endregion

        
    }
}
