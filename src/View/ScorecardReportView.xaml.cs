/*
 * Code-behind of ScorecardReportView; the constructor does nothing except load the XAML layout
 * through InitializeComponent.
 */
using System.Windows.Controls;

namespace PeltaNor.Alrerio.Scorecard.View
{
    /// <summary>
    /// Interaktionslogik für ScorecardReportView.xaml
    /// </summary>
    public partial class ScorecardReportView : UserControl
    {
        public ScorecardReportView()
        {
            InitializeComponent();
        }
    }
}
