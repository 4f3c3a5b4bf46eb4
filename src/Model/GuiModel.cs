/*
 * Main view model: it keeps the Field, SubField and CareArea layers at indices 0, 1 and 2, which
 * every command here indexes directly, and appends an OverLapping layer at index 3 on demand.
 * OpenLayerCommand loads a JsonData source into layers 0 and 2, routes double-clicks on the Field
 * layer to ShowSubFields, and fits the view through the AutoFit delegate the view assigns. Setting
 * ZoomValue pushes a zoom-scaled border to every layer, and area coverage and overlaps are
 * computed on background tasks.
 */
using Microsoft.Win32;
using System;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Linq;
using System.Runtime.CompilerServices;
using System.Threading.Tasks;
using System.Windows;
using System.Windows.Input;
using SiteLayoutVisualizer.Algorithm;
using SiteLayoutVisualizer.Controllers;
using SiteLayoutVisualizer.Data;
using SiteLayoutVisualizer.Layouts;
using SiteLayoutVisualizer.View;
using SiteLayoutVisualizer.ViewModel;

namespace SiteLayoutVisualizer.Model
{
    public class GuiModel : CommonUiCommand, INotifyPropertyChanged
    {
        private ObservableCollection<Layer> _layerList;
        private Translation _translation;
        private double _zoomValue;
        public event PropertyChangedEventHandler PropertyChanged;

        public Translation Translation
        {
            get => _translation;
            set
            {
                _translation = value;
                NotifyPropertyChanged();
            }
        }

        public virtual ObservableCollection<Layer> LayerList
        {
            get => _layerList;
            set
            {
                _layerList = value;
                NotifyPropertyChanged();
            }
        }

        public double ZoomValue
        {
            get => _zoomValue;
            set
            {
                _zoomValue = value;
                NotifyPropertyChanged();
                // Each zoom change reapplies the border, 1 divided by the zoom, in every layer
                // with borders on; the command ignores the value passed here and reads ZoomValue
                // again.
                UpdateBorderCommand.Execute(_zoomValue);
            }
        }

        private void NotifyPropertyChanged([CallerMemberName] string propertyName = "")
        {
            PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
        }

        /// <summary>
        /// Called by fitToScreen with the left, top, width and height of the fields' bounds; while
        /// null, that call throws and is caught there.
        /// </summary>
        public Action<double, double, double, double> AutoFit = null;
        

        #region Initialization

        public GuiModel()
        {
            Translation = new Translation(0, 0);
            _layerList = new ObservableCollection<Layer>
            {
                new Layer("Field") { IsBorderEnabled = true, FieldStyle = new FieldStyle(System.Windows.Media.Colors.Blue), ZIndex = 0 },
                new Layer("SubField") { IsBorderEnabled = true, FieldStyle = new FieldStyle(System.Windows.Media.Colors.Green), ZIndex = 1 },
                new Layer("CareArea") { IsBorderEnabled = true, FieldStyle = new FieldStyle(System.Windows.Media.Colors.Red), ZIndex = 2 }
            };
            // Must follow the layer list: the ZoomValue setter runs UpdateBorderCommand over
            // LayerList, which is still null before it. Zoom 0.005 gives borders of 200 units.
            ZoomValue = 0.005;
            MouseBasedSlectedToolType.MouseLeftButtomDown = ToolType.RubberBandSelection;
        }

        #endregion

        #region Commands

        public ICommand UpdateBorderCommand
        {
            get
            {
                return new RelayCommand<double>((nouse) =>
                {
                    foreach (var layer in LayerList)
                    {
                        layer.UpdateBorder(ZoomValue);
                    }
                });
            }
        }

        public ICommand CalculateAreaCoverageCommand
        {
            get
            {
                return new RelayCommand<string>((string noValue)=>
                {
                    // Both the Field and CareArea layers must hold fields. Coverage is the care
                    // areas' union area over the fields' union area, times 100, with 0.0000001
                    // added to each so a zero union does not divide by zero; 2500 over 10000 gives
                    // 25.0, truncated by the int cast to 25%.
                    if (LayerList[0].Data.Count>0 && LayerList[2].Data.Count > 0)
                    {
                        Task.Factory.StartNew(() =>
                        {
                            var totalfieldArea = SweepLineAlgorithm.Union_Area(LayerList[0].Data.ToArray());
                            var totalcareareaArea = SweepLineAlgorithm.Union_Area(LayerList[2].Data.ToArray());
                            
                            var p = ((totalcareareaArea+.0000001) / (totalfieldArea+.0000001))*100;
                            MessageBox.Show($"Total Area Coverage {(int)p}%");
                        });
                    }
                    else
                    {
                        MessageBox.Show("Incomplete Data");
                    }
                });
            }
        }

        public ICommand CalculateOverlappCommand
        {
            get
            {
                return new RelayCommand<Layer>((Layer layer) =>
                {
                    // A count of 4 is taken to mean the OverLapping layer already exists, so it is
                    // emptied and reused rather than added again.
                    if (LayerList.Count == 4)
                    {
                        LayerList[3].Data.Clear();
                    }
                    else
                    {
                        LayerList.Add(new Layer("OverLapping") { IsBorderEnabled = false, FieldStyle = new FieldStyle(System.Windows.Media.Colors.Black), ZIndex = 0, RotationAngle = 0 });
                    }


                    // The count is read before the task starts; each pair i < j is tested once, so
                    // n fields take n(n-1)/2 tests, 6 for 4 fields. Each overlap adds its
                    // intersection to layer 3, including zero-width ones from touching edges.
                    var count = layer.Data.Count;
                    Task.Factory.StartNew(() =>
                    {

                        for (var i = 0; i < count; i++)
                        {
                            for (var j = i + 1; j < count; j++)
                            {
                                if (layer.Data[i].IsOverlap(layer.Data[j])) LayerList[3].Data.Add(layer.Data[i].GetIntersectedBoundry(layer.Data[j]));
                            }
                        }
                    });
                });
            }
        }

        /// <summary>
        /// Takes the run inspection and Vi Layout files: every layer is cleared, then the fields
        /// and care areas are loaded, the Field layer gets its sub-fields and the view is fitted.
        /// </summary>
        public ICommand OpenLayerCommand
        {
            get
            {
                return new RelayCommand<string[]>((string[] files) =>
                {
                    // files[0] is the run inspection file and files[1] the Vi Layout file;
                    // JsonData reads both here, before any layer is cleared.
                    var data = new JsonData(files[0], files[1]);
                    foreach (var layer in LayerList)
                    {
                        // Clears every layer, including SubField and any OverLapping layer, so
                        // nothing from an earlier file is left behind.
                        layer.Data.Clear();
                    }
                    data.GetData(0, LayerList[0].Data);
                    // Care areas go to index 2; the SubField layer at index 1 is filled only on
                    // demand through ShowSubFields.
                    data.GetData(1, LayerList[2].Data);
                    // The closure keeps this JsonData, so later double-clicks read sub-fields from
                    // the files opened here.
                    LayerList[0].GetSubField = (parentField) => ShowSubFields(data, parentField);
                    IntializeHelper();
                });
            }
        }

        /// <summary>
        /// Shows a field's sub-fields where WindowSelectionTool says: in a window of their own, or
        /// in the SubField layer for this field or for every field.
        /// </summary>
        private void ShowSubFields(IData data, Field field)
        {
            switch (GlobalDataModel.WindowSelectionTool.ToolType)
            {
                case GlobalDataModel.WindowType.NewWindow:
                    // The new window gets its own GuiModel with fresh layers, a copy of the parent
                    // field and that field's sub-fields, so its plotted flags stay apart from this
                    // model's.
                    var fieldModel = new GuiModel();
                    fieldModel.LayerList[0].Data.Add(new Field(field.Id, field.Xmin, field.Ymin, field.Xmax, field.Ymax, field.Squence));
                    data.GetData(2, field, fieldModel.LayerList[1].Data);
                    new FieldDetailsView { DataContext = fieldModel, Title = $"Field {field.Id}" }.Show();
                    break;
                case GlobalDataModel.WindowType.SameWindow:
                    PlotSubFields(data, field);
                    break;
                case GlobalDataModel.WindowType.AllField:
                    foreach (var eachField in LayerList[0].Data)
                    {
                        PlotSubFields(data, eachField);
                    }
                    break;
            }
            // Refreshes the borders of this model's SubField layer so newly plotted sub-fields
            // match the current zoom.
            LayerList[1].UpdateBorder(ZoomValue);
        }

        /// <summary>
        /// Adds a field's sub-fields to the SubField layer once.
        /// </summary>
        private void PlotSubFields(IData data, Field field)
        {
            // The flag keeps repeated double-clicks or AllField passes from adding the same
            // sub-fields twice; fields reloaded by OpenLayerCommand are new objects, so their
            // flags start false.
            if (field.IsChildAreaPlotted) return;
            data.GetData(2, field, LayerList[1].Data);
            field.IsChildAreaPlotted = true;
        }

        /// <summary>
        /// Fits the view to the bounds of all fields of the collection; an empty source throws and
        /// is just written to the console.
        /// </summary>
        public void fitToScreen(ObservableCollection<Field> source)
        {
            try
            {
                // Min and Max throw InvalidOperationException on an empty collection, which the
                // catch below prints.
                var Xmin = source.Min(field => field.Xmin);
                var Ymin = source.Min(field => field.Ymin);
                var Xmax = source.Max(field => field.Xmax);
                var Ymax = source.Max(field => field.Ymax);

                
                // Width and height are the extents of the bounds: fields spanning x 20 to 400 give
                // width 380.
                AutoFit.Invoke(Xmin, Ymin, Xmax-Xmin, Ymax-Ymin);
                AutoFit.Invoke(Xmin, Ymin, Xmax - Xmin, Ymax - Ymin);
            }
            catch (Exception e)
            {
                Console.WriteLine(e);
            }


        }
        

        public void ShowProperties(object sender, MouseButtonEventArgs e)
        {
            // sender must be a Rectangle whose DataContext is a Field; anything else throws
            // InvalidCastException.
            var selectedField = (Field)((System.Windows.Shapes.Rectangle)sender).DataContext;
            
            // GetPosition(null) gives the point relative to the window's root element, which then
            // becomes the panel's Left and Top.
            var relativeMousePoint = e.GetPosition(null);

            var editPropertyFloatingPanel = new FloatingPanel()
            {
                Title = "Properties",
                Width = 200,
                Height = 200,
                DataContext = selectedField,
                Left = relativeMousePoint.X,
                Top = relativeMousePoint.Y
            };

            var propertyView = new Properties();
            
            editPropertyFloatingPanel.FloatLayout.Children.Add(propertyView);
            // ShowDialog blocks until the panel closes; the handler is then detached from this
            // rectangle, so each attachment opens the panel once.
            editPropertyFloatingPanel.ShowDialog();
            ((System.Windows.Shapes.Rectangle)sender).MouseLeftButtonDown -= ShowProperties;
        }
        #endregion

        private bool _leftToolBar;

        public bool LeftToolBar
        {
            get => _leftToolBar;

            set
            {
                _leftToolBar = value;
                NotifyPropertyChanged();
            }
        }

        public void IntializeHelper()
        {
            fitToScreen(LayerList[0].Data);
            LeftToolBar = true;
        }
    }
}
