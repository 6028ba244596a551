using System.Windows;

namespace PeltaNor.Alrerio.Scorecard
{
    /// <summary>
    /// Interaktionslogik für App.xaml
    /// </summary>
    public partial class App : Application
    {
    }
}
