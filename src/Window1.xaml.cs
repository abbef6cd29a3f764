/*
 * Shows a Syncfusion chart whose single series is bound to 100 points, and lets the user drag one
 * point with the left mouse button. A press stores the whole-number X position under the cursor in
 * index. Each move with the button held recomputes that index, converts the cursor to X and Y
 * chart values, clamps Y to 0–10 and writes both into the Measure at that position. Measure raises
 * PropertyChanged on each change, so the bound series can pick up the edits. Exceptions from the
 * conversions are swallowed.
 */
using System;
using System.Collections.ObjectModel;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.ComponentModel;

namespace Drag_Drop_Datapoints
{
    /// <summary>
    /// Interaction logic for Window1.xaml
    /// </summary>
    public partial class Window1 : Window
    {
        /// <summary>
        /// Items are only added in CreateDatas, so a point's position in the list identifies it,
        /// even after dragging changes its X.
        /// </summary>
        private ObservableCollection<Measure> measurments = new ObservableCollection<Measure>();    
        /// <summary>
        /// A whole number from rounding the X-axis value under the cursor. For example, 41.6
        /// becomes 42.
        /// </summary>
        double index;
        public Window1()
        {
            InitializeComponent();
           
           // Filled before binding, so the series starts with all 100 points.
           CreateDatas();
            this.area.Series[0].DataSource = measurments;
            this.area.Series[0].BindingPathX = "X";
            this.area.Series[0].BindingPathsY = new string[] { "Y" };
            this.area.MouseLeftButtonDown += area_MouseLeftButtonDown;
            this.area.MouseMove += area_MouseMove;
        }
        void area_MouseLeftButtonDown(object sender, MouseButtonEventArgs e)
        {
            Syncfusion.Windows.Chart.ChartArea area = sender as Syncfusion.Windows.Chart.ChartArea;
            Syncfusion.Windows.Chart.ChartSeries series = this.area.Series[0];
            // Only events whose source is the chart area itself count, not events from its child
            // elements.
            if (e.Source.Equals(sender))
            {
                Point point = e.GetPosition(series);
                try
                {
                    // ToString("0") rounds to the nearest whole number. Any failure is ignored and
                    // leaves index unchanged.
                    int x = int.Parse(area.PointToValue(series.XAxis, point).ToString("0"));
                    index = x;
                }
                catch
                {
                }
            }
        }
        public void CreateDatas()
        {
            for (int i = 0; i < 100; i++)
            {
                measurments.Add(new Measure() { X = i, Y = 5 });
            }
        }

        void area_MouseMove(object sender, MouseEventArgs e)
        {
            if (e.LeftButton == MouseButtonState.Pressed)
            {
                Syncfusion.Windows.Chart.ChartArea area = sender as Syncfusion.Windows.Chart.ChartArea;
                Syncfusion.Windows.Chart.ChartSeries series = this.area.Series[0];
                if (e.Source.Equals(sender))
                {
                   
                    Point point = e.GetPosition(series);
                    try
                    {
                        // Recomputed on every move, so the edit goes to whichever position is
                        // under the cursor, not the one first pressed.
                        int x = int.Parse(area.PointToValue(series.XAxis, point).ToString("0"));
                        index = x;
                        double Xvalue = area.PointToValue(area.PrimaryAxis, point);
                        double Yvalue = area.PointToValue(area.SecondaryAxis, point);
                        // Only Y is clamped; for example, 12.3 becomes 10 and -1 becomes 0. X is
                        // not limited.
                        if (Yvalue >= 10)
                        {
                            Yvalue = 10;
                        }
                        else if (Yvalue <= 0)
                        {
                            Yvalue = 0;
                        }
                        // If index is outside 0–99, no point changes.
                        for (int i = 0; i < measurments.Count; i++)
                        {
                            if (i == index)
                            {
                                // Because NaN equals nothing, the following assignments always
                                // raise PropertyChanged, even when the new value matches the old.
                                measurments[i].X = double.NaN;
                                measurments[i].Y = double.NaN;
                                measurments[i].X = Xvalue;
                                measurments[i].Y = Yvalue;
                            }
                        }

                    }
                    catch
                    {
                    }
                }
            }
        }
    }
    public class Measure : INotifyPropertyChanged
    {
        private double x;
        public double X
        {
            get
            {
                return x;
            }
            set
            {
                // Equal values raise no event.
                if (x != value)
                {
                    x = value;
                    OnPropertyChanged("X");
                }
            }
        }
        private double y;
        public double Y
        {
            get
            {
                return y;
            }
            set
            {
                if (y != value)
                {
                    y = value;
                    OnPropertyChanged("Y");
                }
            }
        }
        public event PropertyChangedEventHandler PropertyChanged;
        protected virtual void OnPropertyChanged(string propertyName = null)
        {
            // The handler is copied to a local, so the null check and the call use the same
            // delegate.
            PropertyChangedEventHandler handler = PropertyChanged;
            if (handler != null) handler(this, new PropertyChangedEventArgs(propertyName));
        }
    }
}
