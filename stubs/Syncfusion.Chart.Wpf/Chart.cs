// Stand-in for Syncfusion's WPF chart, a paid library that no registry here serves.
// It holds only what Window1 uses: a chart area with one axis across and one up, and
// series that draw their bound points as dots and map pointer positions to values.
using System;
using System.Collections;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Markup;
using System.Windows.Media;

[assembly: XmlnsDefinition("http://schemas.syncfusion.com/wpf", "Syncfusion.Windows.Chart")]

namespace Syncfusion.Windows.Chart
{
    /// <summary>
    /// Holds one ChartArea and shows it.
    /// </summary>
    public class Chart : Decorator
    {
    }

    /// <summary>
    /// One axis of a chart area; the area tells which one it is.
    /// </summary>
    public class ChartAxis
    {
    }

    /// <summary>
    /// Empty: Window1.xaml sets one as a series' AdornmentsInfo.
    /// </summary>
    public class ChartAdornmentInfo
    {
    }

    /// <summary>
    /// The series of a chart area; a series added becomes the area's child and fills it.
    /// </summary>
    public class ChartSeriesCollection : Collection<ChartSeries>
    {
        private ChartArea area;

        public ChartSeriesCollection(ChartArea area)
        {
            this.area = area;
        }

        protected override void InsertItem(int index, ChartSeries item)
        {
            base.InsertItem(index, item);
            area.Children.Add(item);
        }
    }

    /// <summary>
    /// The plot: its width runs along the primary axis (X), its height up the secondary axis (Y).
    /// </summary>
    [ContentProperty("Series")]
    public class ChartArea : Grid
    {
        private ChartSeriesCollection series;
        private ChartAxis primaryAxis = new ChartAxis();
        private ChartAxis secondaryAxis = new ChartAxis();

        public ChartArea()
        {
            series = new ChartSeriesCollection(this);
            // A transparent background makes a press on an empty part hit the area itself.
            Background = Brushes.Transparent;
        }

        public ChartSeriesCollection Series
        {
            get
            {
                return series;
            }
        }

        public ChartAxis PrimaryAxis
        {
            get
            {
                return primaryAxis;
            }
        }

        public ChartAxis SecondaryAxis
        {
            get
            {
                return secondaryAxis;
            }
        }

        /// <summary>
        /// Turns a point in the area into the axis' value.
        /// </summary>
        public double PointToValue(ChartAxis axis, Point point)
        {
            if (axis == primaryAxis)
            {
                return point.X / ActualWidth * Maximum(axis);
            }
            return (ActualHeight - point.Y) / ActualHeight * Maximum(axis);
        }

        // An axis runs from 0 to the greatest bound value along it, rounded up to a whole ten
        // and at least 10.
        internal double Maximum(ChartAxis axis)
        {
            double maximum = 10;
            foreach (ChartSeries chartSeries in series)
            {
                foreach (object item in chartSeries.DataSource)
                {
                    double value = chartSeries.Value(item, axis == primaryAxis);
                    if (value > maximum)
                    {
                        maximum = value;
                    }
                }
            }
            return Math.Ceiling(maximum / 10) * 10;
        }
    }

    /// <summary>
    /// Draws each bound item as a dot at its X and first Y, and redraws when an item changes.
    /// </summary>
    public class ChartSeries : FrameworkElement
    {
        private IEnumerable dataSource;
        private string bindingPathX;
        private string[] bindingPathsY;
        private ChartAdornmentInfo adornmentsInfo;

        public ChartSeries()
        {
            // Presses and moves over the dots reach the area.
            IsHitTestVisible = false;
        }

        public IEnumerable DataSource
        {
            get
            {
                return dataSource;
            }
            set
            {
                dataSource = value;
                foreach (object item in value)
                {
                    INotifyPropertyChanged notifying = item as INotifyPropertyChanged;
                    if (notifying != null)
                    {
                        notifying.PropertyChanged += item_PropertyChanged;
                    }
                }
                InvalidateVisual();
            }
        }

        public string BindingPathX
        {
            get
            {
                return bindingPathX;
            }
            set
            {
                bindingPathX = value;
            }
        }

        public string[] BindingPathsY
        {
            get
            {
                return bindingPathsY;
            }
            set
            {
                bindingPathsY = value;
            }
        }

        public ChartAdornmentInfo AdornmentsInfo
        {
            get
            {
                return adornmentsInfo;
            }
            set
            {
                adornmentsInfo = value;
            }
        }

        public ChartAxis XAxis
        {
            get
            {
                return ((ChartArea)Parent).PrimaryAxis;
            }
        }

        // Reads an item's X, or its first Y, through the binding paths.
        internal double Value(object item, bool alongX)
        {
            string path = alongX ? bindingPathX : bindingPathsY[0];
            return Convert.ToDouble(item.GetType().GetProperty(path).GetValue(item, null));
        }

        protected override void OnRender(DrawingContext drawingContext)
        {
            ChartArea area = (ChartArea)Parent;
            double maximumX = area.Maximum(area.PrimaryAxis);
            double maximumY = area.Maximum(area.SecondaryAxis);
            foreach (object item in dataSource)
            {
                Point point = new Point(Value(item, true) / maximumX * ActualWidth,
                    ActualHeight - Value(item, false) / maximumY * ActualHeight);
                drawingContext.DrawEllipse(Brushes.SteelBlue, null, point, 3, 3);
            }
        }

        private void item_PropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            InvalidateVisual();
        }
    }
}
