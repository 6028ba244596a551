/*
 * Code-behind of the GrundlagenDlg window; the constructor only loads its XAML layout through
 * InitializeComponent.
 */
using System.Windows;

namespace PeltaNor.Alrerio.Scorecard.View
{
    /// <summary>
    /// Interaktionslogik für GrundlagenDlg.xaml
    /// </summary>
    public partial class GrundlagenDlg : Window
    {
        public GrundlagenDlg()
        {
            InitializeComponent();
        }
    }
}
