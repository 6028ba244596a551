/*
 * Code-behind of HausIndikatorAnzeigeView; the constructor does nothing except load the XAML
 * layout through InitializeComponent.
 */
using System.Windows.Controls;

namespace PeltaNor.Alrerio.Scorecard.View
{
    /// <summary>
    /// Interaktionslogik für HausIndikatorAnzeigeView.xaml
    /// </summary>
    public partial class HausIndikatorAnzeigeView : UserControl
    {
        public HausIndikatorAnzeigeView()
        {
            InitializeComponent();
        }
    }
}
