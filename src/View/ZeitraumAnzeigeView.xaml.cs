/*
 * Code-behind of ZeitraumAnzeigeView; the constructor does nothing except load the XAML layout
 * through InitializeComponent.
 */
using System.Windows.Controls;

namespace PeltaNor.Alrerio.Scorecard.View
{
    /// <summary>
    /// Interaktionslogik für ZeitraumAnzeigeView.xaml
    /// </summary>
    public partial class ZeitraumAnzeigeView : UserControl
    {
        public ZeitraumAnzeigeView()
        {
            InitializeComponent();
        }
    }
}
