using System.Collections.Generic;
using Drag_Drop_Datapoints;
using Xunit;

namespace Drag_Drop_Datapoints.Tests
{
    // Measure's change notification: the chart redraws on it, and Window1's drag rests on it.
    public class MeasureTests
    {
        private static List<string> Watch(Measure measure)
        {
            List<string> raised = new List<string>();
            measure.PropertyChanged += (sender, e) => raised.Add(e.PropertyName);
            return raised;
        }

        [Fact]
        public void SettingTheSameValueRaisesNothing()
        {
            Measure measure = new Measure() { X = 3, Y = 5 };
            List<string> raised = Watch(measure);
            measure.X = 3;
            measure.Y = 5;
            Assert.Empty(raised);
        }

        [Fact]
        public void SettingAnotherValueRaisesOnceWithThePropertysName()
        {
            Measure measure = new Measure() { X = 3, Y = 5 };
            List<string> raised = Watch(measure);
            measure.X = 4;
            measure.Y = 7.5;
            Assert.Equal(new[] { "X", "Y" }, raised);
        }

        [Fact]
        public void NaNThenTheOldValueRaisesTwice()
        {
            // The step in area_MouseMove that forces a redraw of a point dropped where it was.
            Measure measure = new Measure() { X = 3, Y = 5 };
            List<string> raised = Watch(measure);
            measure.X = double.NaN;
            measure.Y = double.NaN;
            measure.X = 3;
            measure.Y = 5;
            Assert.Equal(new[] { "X", "Y", "X", "Y" }, raised);
        }
    }
}
