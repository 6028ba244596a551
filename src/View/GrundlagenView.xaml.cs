/*
 * Code-behind of GrundlagenView; the constructor only loads the XAML layout through
 * InitializeComponent.
 */
using System.Windows.Controls;

namespace PeltaNor.Alrerio.Scorecard.View
{
    /// <summary>
    /// Interaktionslogik für GrundlagenView.xaml
    /// </summary>
    public partial class GrundlagenView : UserControl
    {
        public GrundlagenView()
        {
            InitializeComponent();
        }
    }
}
