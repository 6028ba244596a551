/*
 * TeamIndikatorenViewModel swaps this control into GrundlagenVM.VwTeamIndikatoren after a cancel,
 * save or delete, with itself as DataContext.
 */
using System.Windows;
using System.Windows.Controls;

namespace PeltaNor.Alrerio.Scorecard.View
{
    /// <summary>
    /// Interaction logic for TeamIndikatorAnzeigeView.xaml
    /// </summary>
    public partial class TeamIndikatorAnzeigeView : UserControl
    {
        public TeamIndikatorAnzeigeView()
        {
            InitializeComponent();
        }
    }
}
