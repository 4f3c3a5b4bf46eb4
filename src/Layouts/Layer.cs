/*
 * A named drawing layer: an observable collection of fields plus display settings (style, border
 * toggle, visibility, z-order, rotation) that raise PropertyChanged for binding. Its commands are
 * built anew on each read. Border thickness is written to every field on a background task under
 * the lock the constructor registers with WPF for the collection, so bound views and these loops
 * do not use it at once. A double-click on a field is handed to whatever GetSubField the owner
 * assigned.
 */
using System;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Linq;
using System.Runtime.CompilerServices;
using System.Threading.Tasks;
using System.Windows;
using System.Windows.Data;
using System.Windows.Input;
using SiteLayoutVisualizer.Controllers;
using SiteLayoutVisualizer.View;
using SiteLayoutVisualizer.ViewModel;

namespace SiteLayoutVisualizer.Layouts
{
    public class Layer : INotifyPropertyChanged
    {
        private double _rotationAngle;
        private FieldStyle _fieldStyle;
        private bool _isBorderEnabled;
        private bool _isVisibile;
        private int _zIndex;
        /// <summary>
        /// Assigned by the owning model; while null, DoubleClickOnLayerAction does nothing.
        /// </summary>
        public Action<Field> GetSubField;
        private ObservableCollection<Field> _data;
        public event PropertyChangedEventHandler PropertyChanged;

        private void NotifyPropertyChanged([CallerMemberName] string propertyName = "")
        {
            PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
        }

        #region Command
        /// <summary>
        /// The command parameter is the zoom value handed to UpdateBorder.
        /// </summary>
        public ICommand BorderCommand => new RelayCommand<double>(UpdateBorder);

        public ICommand StyleChangeCommand
        {
            get
            {
                // The layer comes from the command parameter, not from this instance; ShowDialog
                // blocks until the style window is closed.
                return new RelayCommand<Layer>((Layer layer) =>
                {
                    var propertyWindow = new FieldPropertiesWindow(layer.FieldStyle)
                    {
                        Title = layer.Name,
                    };
                    propertyWindow.ShowDialog();
                });
            }
        }

        public ICommand DoubleClickOnLayerAction
        {
            get
            {
                return new RelayCommand<Field>((Field fieldobject) =>
                {
                    GetSubField?.Invoke(fieldobject);
                });
            }
        } 
        #endregion
        
        public string Name { get; set; }

        public ObservableCollection<Field> Data
        {
            get => _data;
            set
            {
                _data = value;
                NotifyPropertyChanged();
            }
        }
        
        public FieldStyle FieldStyle
        {
            get => _fieldStyle;

            set
            {
                _fieldStyle = value;
                NotifyPropertyChanged();
            }
        }

        public bool IsBorderEnabled
        {
            get => _isBorderEnabled;

            set
            {
                // Switching off clears borders before the flag is stored; switching on shows
                // nothing until the next UpdateBorder call.
                if (!value) RemoveBorder();
                _isBorderEnabled = value;
                NotifyPropertyChanged();
            }
        }

        public bool IsVisibile
        {
            get => _isVisibile;

            set
            {
                // A layer named Die ignores this setter and keeps its initial visible state.
                if (Name != "Die")
                {
                    _isVisibile = value;
                    NotifyPropertyChanged();
                }
            }
        }

        public int ZIndex
        {
            get => _zIndex;


            set
            {
                _zIndex = value;
                NotifyPropertyChanged();
            }
        }

        public double RotationAngle
        {

            get => _rotationAngle;
            set
            {
                _rotationAngle = value;
                NotifyPropertyChanged();
            }

        }

        readonly object _dataLock = new object();

        public Layer(string name)
        {
            Name = name;
            Data = new ObservableCollection<Field>();
            // Registers _dataLock with WPF so bindings reading Data lock the same object that
            // UpdateBorder and RemoveBorder take.
            BindingOperations.EnableCollectionSynchronization(Data, _dataLock);
            _isVisibile = true;
        }

        public void UpdateBorder(double zoomValue)
        {
            if (IsBorderEnabled)
                Task.Factory.StartNew(() =>
                {
                    // Runs off the UI thread, so Data is walked under _dataLock.
                    lock (_dataLock)
                    {
                        foreach (var field in Data)
                        {
                            // Thickness is the inverse of zoom: zoom 0.005 gives 200 and zoom 2
                            // gives 0.5; zoom 0 gives infinity in double arithmetic, not an
                            // exception.
                            field.Border = 1 / zoomValue;
                        }
                    }
                });
        }



        public void RemoveBorder()
        {
            // The loop runs off the UI thread under _dataLock; any exception it raises is swallowed.
            Task.Factory.StartNew(() =>
            {
                lock (_dataLock)
                {

                    try
                    {
                        foreach (var field in Data)
                        {
                            field.Border = 0;
                        }
                    }
                    catch (Exception)
                    {

                    }
                }

            });
        }

        public override string ToString()
        {
            return Name;
        }

        public Translation GetTranslation()
        {
            // Left and Top are the smallest Xmin and Ymin over the fields: fields starting at x 20
            // and 100 and y 180 and 100 give Left 20, Top 100. An empty layer gives Translation(0,
            // 0).
            if (Data.Count != 0)
            {
                var translateTo = new Translation(0, 0)
                {
                    Left = Data.Min(m => m.Xmin),
                    Top = Data.Min(m => m.Ymin)
                };
                return translateTo;
            }
            return new Translation(0, 0);
        }
    }
}
