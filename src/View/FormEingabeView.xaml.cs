using System.Windows.Controls;
using PeltaNor.Alrerio.Scorecard.Model;

namespace PeltaNor.Alrerio.Scorecard.View
{
    /// <summary>
    /// Interaktionslogik für FormEingabeView.xaml
    /// </summary>
    public partial class FormEingabeView : UserControl
    {
        public FormEingabeView()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Eventhandler zum Ereignis "SelectionChanged" der Auswahl eines Ziels des Teams: das
        /// gewählte Ziel wird dem Formular-Ziel zugeordnet.
        /// </summary>
        /// <param name="sender">Sender</param>
        /// <param name="e">Event-Argument</param>
        private void ZielTeam_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            ComboBox auswahl = (ComboBox)sender;
            if (auswahl.SelectedItem != null)
                ((FormularZiele)auswahl.DataContext).SelectedZiel = (Ziele)auswahl.SelectedItem;
        }
    }
}
