/*
 * TeamViewModel shows this control in GrundlagenVM.VwTeams for editing a team, setting itself as
 * its DataContext.
 */
using System.Windows;
using System.Windows.Controls;

namespace PeltaNor.Alrerio.Scorecard.View
{
    /// <summary>
    /// Interaction logic for TeamEingabeView.xaml
    /// </summary>
    public partial class TeamEingabeView : UserControl
    {
        public TeamEingabeView()
        {
            InitializeComponent();
        }
    }
}
