using System.Windows;

namespace Drag_Drop_Datapoints
{
    /// <summary>
    /// Interaction logic for App.xaml
    /// </summary>
    public partial class App : Application
    {
    }
}
