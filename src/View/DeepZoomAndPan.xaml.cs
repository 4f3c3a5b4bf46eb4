namespace SiteLayoutVisualizer.View
{
    using System;
    using System.ComponentModel;
    using System.Windows;
    using System.Windows.Controls;
    using System.Windows.Input;
    using System.Windows.Media;
    using System.Windows.Shapes;
    using SiteLayoutVisualizer.Layouts;
    using SiteLayoutVisualizer.Model;
    using SiteLayoutVisualizer.View.ToolTipDesign;
    using SiteLayoutVisualizer.ViewModel;

    /// <summary>
    /// The render area: draws every layer of the GuiModel it is given as DataContext, showing the
    /// layout point (x, y) at ((x - Translation.Left) * ZoomValue, (y - Translation.Top) * ZoomValue).
    /// </summary>
    public partial class DeepZoomAndPan : UserControl
    {
        private GuiModel _model;
        private Translation _translation;
        private Point? _dragStart;

        public DeepZoomAndPan()
        {
            this.InitializeComponent();
            this.DataContextChanged += (sender, e) => this.ViewChanged(sender, null);
        }

        /// <summary>
        /// Shows the layout rectangle at (left, top) of the given size so that it fills the render area.
        /// </summary>
        public void AutoFit(double left, double top, double width, double height)
        {
            if (this._model == null) return;
            this._model.Translation.Left = left;
            this._model.Translation.Top = top;
            var zoom = Math.Min(this.RenderArea.ActualWidth / width, this.RenderArea.ActualHeight / height);
            // A render area not laid out yet, or an empty rectangle, leaves the zoom as it is.
            if (zoom > 0 && !double.IsInfinity(zoom)) this._model.ZoomValue = zoom;
        }

        /// <summary>
        /// The layout point shown at the given point of the render area.
        /// </summary>
        public Point LayoutPoint(Point renderPoint)
        {
            return new Point(renderPoint.X / this._model.ZoomValue + this._model.Translation.Left,
                renderPoint.Y / this._model.ZoomValue + this._model.Translation.Top);
        }

        private void ViewChanged(object sender, PropertyChangedEventArgs e)
        {
            if (this._model != this.DataContext)
            {
                if (this._model != null) this._model.PropertyChanged -= this.ViewChanged;
                this._model = this.DataContext as GuiModel;
                if (this._model != null) this._model.PropertyChanged += this.ViewChanged;
            }

            if (this._translation != this._model?.Translation)
            {
                if (this._translation != null) this._translation.PropertyChanged -= this.ViewChanged;
                this._translation = this._model?.Translation;
                if (this._translation != null) this._translation.PropertyChanged += this.ViewChanged;
            }

            if (this._translation == null) return;
            var zoom = this._model.ZoomValue;
            this.ViewTransform.Matrix = new Matrix(zoom, 0, 0, zoom, -this._translation.Left * zoom, -this._translation.Top * zoom);
        }

        /// <summary>
        /// A double-click on a field, or a click with the SubField tool, asks its layer for the
        /// sub-fields; the Properties tool shows a field's values; Pan and Select start a drag.
        /// </summary>
        private void RenderAreaMouseDown(object sender, MouseButtonEventArgs e)
        {
            if (this._model == null) return;
            var rectangle = e.OriginalSource as Rectangle;
            var tool = this._model.MouseBasedSlectedToolType.MouseLeftButtomDown;
            if (rectangle?.DataContext is Field field && (e.ClickCount == 2 || tool == ToolType.SubFieldGen))
            {
                FindLayer(rectangle)?.DoubleClickOnLayerAction.Execute(field.GetObject);
            }
            else if (rectangle?.DataContext is Field && tool == ToolType.Properties)
            {
                this._model.ShowProperties(rectangle, e);
            }
            else if (tool == ToolType.ScrollPanning || tool == ToolType.RubberBandSelection)
            {
                this._dragStart = e.GetPosition(this.RenderArea);
                this.RenderArea.CaptureMouse();
            }
        }

        private void RenderAreaMouseMove(object sender, MouseEventArgs e)
        {
            if (this._dragStart == null) return;
            var start = this._dragStart.Value;
            var point = e.GetPosition(this.RenderArea);
            if (this._model.MouseBasedSlectedToolType.MouseLeftButtomDown == ToolType.ScrollPanning)
            {
                // The layout moves with the pointer.
                this._model.Translation.Left -= (point.X - start.X) / this._model.ZoomValue;
                this._model.Translation.Top -= (point.Y - start.Y) / this._model.ZoomValue;
                this._dragStart = point;
                return;
            }
            Canvas.SetLeft(this.SelectionBand, Math.Min(start.X, point.X));
            Canvas.SetTop(this.SelectionBand, Math.Min(start.Y, point.Y));
            this.SelectionBand.Width = Math.Abs(point.X - start.X);
            this.SelectionBand.Height = Math.Abs(point.Y - start.Y);
            this.SelectionBand.Visibility = Visibility.Visible;
        }

        /// <summary>
        /// Ends a drag; a band drawn with the Select tool is zoomed to through GuiModel.AutoFit.
        /// </summary>
        private void RenderAreaMouseUp(object sender, MouseButtonEventArgs e)
        {
            this.RenderArea.ReleaseMouseCapture();
            if (this._dragStart != null && this.SelectionBand.Visibility == Visibility.Visible
                && this.SelectionBand.Width > 0 && this.SelectionBand.Height > 0)
            {
                var topLeft = this.LayoutPoint(new Point(Canvas.GetLeft(this.SelectionBand), Canvas.GetTop(this.SelectionBand)));
                this._model.AutoFit?.Invoke(topLeft.X, topLeft.Y,
                    this.SelectionBand.Width / this._model.ZoomValue, this.SelectionBand.Height / this._model.ZoomValue);
            }
            this.SelectionBand.Visibility = Visibility.Collapsed;
            this._dragStart = null;
        }

        /// <summary>
        /// The layer that a field's rectangle is drawn in.
        /// </summary>
        private static Layer FindLayer(DependencyObject element)
        {
            while (element != null && !((element as FrameworkElement)?.DataContext is Layer))
            {
                element = VisualTreeHelper.GetParent(element);
            }
            return (element as FrameworkElement)?.DataContext as Layer;
        }

        private void FieldLoaded(object sender, RoutedEventArgs e)
        {
            var rectangle = (Rectangle)sender;
            if (!(rectangle.DataContext is Field field)) return;
            rectangle.Width = Math.Max(0, field.Xmax - field.Xmin);
            rectangle.Height = Math.Max(0, field.Ymax - field.Ymin);
            if (rectangle.ToolTip == null) rectangle.ToolTip = new ToolTipDataView(rectangle);
        }
    }
}
