/*
 * Axis-aligned rectangle with an Id, a sequence number and a border thickness, whose setters raise
 * PropertyChanged so bound views follow edits. It also gives the overlap test, overlap area and
 * intersection rectangle between two rectangles, and a flag marking whether its sub-fields have
 * been added to a layer.
 */
using System;
using System.ComponentModel;
using System.Runtime.CompilerServices;
using System.Windows;
using SiteLayoutVisualizer.View;

namespace SiteLayoutVisualizer.Layouts
{
    public class Field: INotifyPropertyChanged
    {
        private int _id;
        private int _squence;
        private double _xmin;
        private double _ymin;
        private double _xmax;
        private double _ymax;
        
        public double Xmin
        {
            get => _xmin;
            set
            {
                _xmin = value;
                NotifyPropertyChanged();
            }

        }

        public double Ymin
        {
            get => _ymin;
            set
            {
                _ymin = value;
                NotifyPropertyChanged();
            }
        }

        public double Xmax
        {
            get => _xmax;
            set
            {
                _xmax = value;
                NotifyPropertyChanged();
            }
        }

        public double Ymax
        {
            get => _ymax;
            set
            {
                _ymax = value;
                NotifyPropertyChanged();
            }
        }

        public int Id
        {
            get => _id;
            set
            {
                _id = value;
                NotifyPropertyChanged();
            }
        }

        public int Squence
        {
            get => _squence;
            set
            {
                _squence = value;
                NotifyPropertyChanged();
            }
        }

        /// <summary>
        /// Set by Layer to 1 divided by the zoom value, or to 0 when borders are switched off; it
        /// starts at 0.
        /// </summary>
        public double Border
        {
            get => _border;
            set
            {
                _border = value;
                NotifyPropertyChanged();
            }
        }
        public event PropertyChangedEventHandler PropertyChanged;

        private void NotifyPropertyChanged([CallerMemberName] string propertyName = "")
        {
            PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
        }

        /// <summary>
        /// Constructors chain: without an id it is -1, and without a sequence it is 0.
        /// </summary>
        public Field(double xmin, double ymin, double xmax, double ymax):this(-1,xmin, ymin, xmax, ymax)
        {
        }
        
        public Field(int id, double xmin, double ymin, double xmax, double ymax) : 
            this(id, xmin, ymin, xmax, ymax,0)
        { 
        }

        private double _border = 0.0; 
        /// <summary>
        /// Assigns backing fields directly, so construction raises no PropertyChanged.
        /// </summary>
        public Field(int id, double xmin, double ymin, double xmax, double ymax, int squence)
        {
            _id = id;
            _xmin = xmin;
            _ymin = ymin;
            _xmax = xmax;
            _ymax = ymax;
            _squence = squence;
            IsChildAreaPlotted = false;
        }

        public Field GetObject => this;
        /// <summary>
        /// Plain property without notification; GuiModel sets it once this field's sub-fields have
        /// been plotted.
        /// </summary>
        public bool IsChildAreaPlotted { get; set; }

        public override string ToString()
        {
            return $"{Xmin},{Ymin},{Xmax},{Ymax}";
        }

        /// <summary>
        /// Edges that only touch count as overlapping because the tests use strict greater-than:
        /// Xmax 10 against Xmin 10 returns true.
        /// </summary>
        public bool IsOverlap(Field rectangle)
        {
            if (Xmin > rectangle.Xmax || rectangle.Xmin > Xmax)
                return false;

            if (Ymin > rectangle.Ymax || rectangle.Ymin > Ymax)
                return false;

            return true;
        }

        /// <summary>
        /// Intersection area, clamped to 0 when apart: (0,0,10,10) with (5,5,20,20) gives 5 by 5,
        /// so 25.
        /// </summary>
        public double GetArea(Field rec1)
        {
            var x1 = Math.Max(Xmin, rec1.Xmin);
            var x2 = Math.Min(Xmax, rec1.Xmax);
            var y1 = Math.Max(Ymin, rec1.Ymin);
            var y2 = Math.Min(Ymax, rec1.Ymax);
            return Math.Max(0, x2 - x1) * Math.Max(0, y2 - y1);
        }

        /// <summary>
        /// Returns the intersection as a new Field with Id -2, or null when IsOverlap is false;
        /// touching edges give a zero-width rectangle.
        /// </summary>
        public Field GetIntersectedBoundry(Field rec1)
        {
            if (IsOverlap(rec1))
            {
                var x1 = Math.Max(Xmin, rec1.Xmin);
                var x2 = Math.Min(Xmax, rec1.Xmax);
                var y1 = Math.Max(Ymin, rec1.Ymin);
                var y2 = Math.Min(Ymax, rec1.Ymax);
                return new Field(-2, x1, y1, x2, y2);
            } 
            return null;
        }
    }
}
