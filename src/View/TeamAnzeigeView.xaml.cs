using System.Windows.Controls;

namespace PeltaNor.Alrerio.Scorecard.View
{
    /// <summary>
    /// Interaction logic for TeamAnzeigeView.xaml
    /// </summary>
    public partial class TeamAnzeigeView : UserControl
    {
        public TeamAnzeigeView()
        {
            // Display view; the view model that creates it sets its DataContext.
            InitializeComponent();
        }
    }
}
