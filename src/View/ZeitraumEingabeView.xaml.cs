/*
 * Code-behind of ZeitraumEingabeView; the constructor does nothing except load the XAML layout
 * through InitializeComponent.
 */
using System.Windows.Controls;

namespace PeltaNor.Alrerio.Scorecard.View
{
    /// <summary>
    /// Interaktionslogik für ZeitraumEingabeView.xaml
    /// </summary>
    public partial class ZeitraumEingabeView : UserControl
    {
        public ZeitraumEingabeView()
        {
            InitializeComponent();
        }
    }
}
