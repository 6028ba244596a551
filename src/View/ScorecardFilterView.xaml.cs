/*
 * Code-behind of ScorecardFilterView; the constructor does nothing except load the XAML layout
 * through InitializeComponent.
 */
using System.Windows.Controls;

namespace PeltaNor.Alrerio.Scorecard.View
{
    /// <summary>
    /// Interaktionslogik für ScorecardFilterView.xaml
    /// </summary>
    public partial class ScorecardFilterView : UserControl
    {
        public ScorecardFilterView()
        {
            InitializeComponent();
        }
    }
}
