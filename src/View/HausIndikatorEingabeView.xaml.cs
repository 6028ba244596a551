/*
 * Code-behind of HausIndikatorEingabeView; the constructor does nothing except load the XAML
 * layout through InitializeComponent.
 */
using System.Windows.Controls;

namespace PeltaNor.Alrerio.Scorecard.View
{
    /// <summary>
    /// Interaktionslogik für HausIndikatorEingabeView.xaml
    /// </summary>
    public partial class HausIndikatorEingabeView : UserControl
    {
        public HausIndikatorEingabeView()
        {
            InitializeComponent();
        }
    }
}
