/*
 * Dialog for editing the points of each Bereich. The constructor joins the Bereiche table from the
 * database with the mapping stored in the settings into an editable list, and the grid shows that
 * list. Saving commits any pending grid edit, turns the list back into the settings string and
 * stores it. Every Bereich from the database is written, including those left at 1, and entries
 * for Bereiche that are no longer in the table are dropped.
 */
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using PeltaNor.Alrerio.Scorecard.Bericht;
using PeltaNor.Alrerio.Scorecard.Model;
using PeltaNor.Alrerio.Scorecard.Properties;

namespace PeltaNor.Alrerio.Scorecard.View
{
    /// <summary>
    /// Interaktionslogik für PunktZuordnungDlg.xaml: die Punkte je Bereich, gespeichert als
    /// Benutzereinstellung.
    /// </summary>
    public partial class PunktZuordnungDlg : Window
    {
        /// <summary>
        /// Zeile der Tabelle: ein Bereich mit seinen Punkten
        /// </summary>
        public class BereichPunkte
        {
            public char Bereich { get; set; }
            public string Beschreibung { get; set; }
            public int Punkte { get; set; }
        }

        /// <summary>
        /// The same list instance is the grid's ItemsSource and the source for saving, so edits in
        /// the grid land directly in it.
        /// </summary>
        private readonly List<BereichPunkte> _bereichPunkte;

        public PunktZuordnungDlg()
        {
            InitializeComponent();
            Dictionary<char, int> punkte = ScorecardBericht.PunkteLesen(Settings.Default.PunktZuordnung);
            using (ScorecardDataContext dataContext = new ScorecardDataContext())
            {
                // Bereiche ohne Zuordnung zählen 1 Punkt.
                _bereichPunkte = dataContext.Bereiche.ToList().Select(b => new BereichPunkte { Bereich = b.Bereich, Beschreibung = b.Beschreibung, Punkte = punkte.ContainsKey(b.Bereich) ? punkte[b.Bereich] : 1 }).ToList();
            }
            dataGridPunkte.ItemsSource = _bereichPunkte;
        }

        private void Speichern_Click(object sender, RoutedEventArgs e)
        {
            // Without this commit, a value still being edited in the grid would be missing from
            // the list.
            dataGridPunkte.CommitEdit(DataGridEditingUnit.Row, true);
            // Bereich codes must be unique, otherwise ToDictionary throws.
            Settings.Default.PunktZuordnung = ScorecardBericht.PunkteSchreiben(_bereichPunkte.ToDictionary(b => b.Bereich, b => b.Punkte));
            Settings.Default.Save();
            Close();
        }
    }
}
