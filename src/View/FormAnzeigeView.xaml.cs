/*
 * Code-behind of FormAnzeigeView; the constructor only loads the XAML layout through
 * InitializeComponent.
 */
using System.Windows.Controls;

namespace PeltaNor.Alrerio.Scorecard.View
{
    /// <summary>
    /// Interaktionslogik für FormAnzeigeView.xaml
    /// </summary>
    public partial class FormAnzeigeView : UserControl
    {
        public FormAnzeigeView()
        {
            InitializeComponent();
        }
    }
}
