/*
 * Holds the document and report actions of the AlrerioScorecard window: new, open, save, save as,
 * import from the database, delete, build a report and export it. These actions share the window's
 * view model, reached through DataContext, which keeps the Dokument and its Pfad. DokumentAnzeigen
 * is where a document enters the view model and where the grid columns are rebuilt for it. A null
 * Pfad marks an unsaved document; it sends saving to the save-as dialog and makes deletion do
 * nothing. Reports read the points mapping from the settings just before each one is built.
 */
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Data;
using System.IO;
using Microsoft.Win32;
using PeltaNor.Alrerio.Scorecard.Bericht;
using PeltaNor.Alrerio.Scorecard.Business;
using PeltaNor.Alrerio.Scorecard.Model;
using PeltaNor.Alrerio.Scorecard.Properties;
using PeltaNor.Alrerio.Scorecard.ViewModel;

namespace PeltaNor.Alrerio.Scorecard.View
{
    /// <summary>
    /// Dokument- und Berichtsfunktionen des Fensters AlrerioScorecard
    /// </summary>
    public partial class AlrerioScorecard
    {
        private const string DokumentFilter = "Scorecard-Dokument (*.scorecard)|*.scorecard";

        /// <summary>
        /// The cast fails if DataContext holds any other type, so the window's DataContext must be
        /// an AlrerioScorecardViewModel.
        /// </summary>
        private AlrerioScorecardViewModel ScorecardVM
        {
            get { return (AlrerioScorecardViewModel)DataContext; }
        }

        /// <summary>
        /// Starting with an empty document means the view model and the grid columns are set up
        /// before any menu action runs.
        /// </summary>
        private void Window_Loaded(object sender, RoutedEventArgs e)
        {
            NeuesDokumentAnlegen();
        }

        /// <summary>
        /// Reicht das Ende einer Zeilenbearbeitung an den CommitEdit-Handler der Tabelle weiter.
        /// </summary>
        private void DataGrid_RowEditEnding(object sender, DataGridRowEditEndingEventArgs e)
        {
            // Wraps the edited row in DataGridRowEventArgs so the existing CommitEdit handlers can
            // serve. Any grid other than the Scorecard and Kosten grids goes to the Manko handler.
            DataGridRowEventArgs args = new DataGridRowEventArgs(e.Row);
            if (sender == dataGridScorecard)
                dataGridScorecard_CommitEdit(sender, args);
            else if (sender == dataGridTeamKosten)
                dataGridTeamKosten_CommitEdit(sender, args);
            else
                dataGridTeamManko_CommitEdit(sender, args);
        }

        /// <summary>
        /// Zeigt das Dokument an: eine Spalte der Scorecard je Team und Berichtszeitraum.
        /// </summary>
        private void DokumentAnzeigen(ScorecardDokument dokument, string pfad)
        {
            // Dokument is assigned first, because its setter realigns Kosten and Manko and
            // rebuilds an open report, and Zeilen then returns the new document's rows for the
            // CollectionViewSource.
            ScorecardVM.Dokument = dokument;
            ScorecardVM.Pfad = pfad;
            ((CollectionViewSource)FindResource("cvsScorecard")).Source = ScorecardVM.Zeilen;
            // Keeps column 0, the Bereich column, and removes the value columns left from the
            // previous document.
            while (dataGridScorecard.Columns.Count > 1)
                dataGridScorecard.Columns.RemoveAt(1);
            dataGridScorecard.Columns[0].Header = LblScorecardBereich;
            // Each value column binds to the ScorecardZeile string indexer. For example, the key
            // "Team A Q1" gives the path "[Team A Q1]". A document without Spalten shows only the
            // Bereich column.
            foreach (string spalte in dokument.Spalten)
                dataGridScorecard.Columns.Add(new DataGridTextColumn { Header = spalte, Binding = new Binding("[" + spalte + "]") });
        }

        private void NeuesDokumentAnlegen()
        {
            // The null Pfad makes the first save ask for a file name.
            DokumentAnzeigen(new ScorecardDokument(), null);
        }

        private void VorhandenesDokumentLaden()
        {
            OpenFileDialog dialog = new OpenFileDialog { Filter = DokumentFilter };
            // ShowDialog returns bool?, and "== true" excludes both cancel (false) and null.
            if (dialog.ShowDialog(this) == true)
                DokumentAnzeigen(ScorecardDokument.Laden(dialog.FileName), dialog.FileName);
        }

        private void AktuellesDokumentSpeichern()
        {
            // An unsaved document has no file yet, so the user is asked for one.
            if (ScorecardVM.Pfad == null)
                DokumentSpeichernUnter();
            else
                ScorecardVM.Dokument.Speichern(ScorecardVM.Pfad);
        }

        private void DokumentSpeichernUnter()
        {
            SaveFileDialog dialog = new SaveFileDialog { Filter = DokumentFilter };
            if (dialog.ShowDialog(this) == true)
            {
                // Pfad is set before writing, so later saves go straight to this file.
                ScorecardVM.Pfad = dialog.FileName;
                ScorecardVM.Dokument.Speichern(dialog.FileName);
            }
        }

        /// <summary>
        /// Baut ein neues Dokument aus den Team-Indikator-Werten aller Formulare der Datenbank.
        /// </summary>
        private void ScorecardImportieren()
        {
            // Both tables are read completely, and the import yields a new document with a null
            // Pfad. A view row whose TeamID is missing from Teams makes Importieren throw.
            using (ScorecardDataContext dataContext = new ScorecardDataContext())
            {
                DokumentAnzeigen(ScorecardDokument.Importieren(dataContext.vwScorecardTeam.ToList(), dataContext.Teams.ToList()), null);
            }
        }

        private void DokumentLoeschen()
        {
            // An unsaved document has no file to delete.
            if (ScorecardVM.Pfad == null) return;
            // The default button is No, so pressing Enter does not delete.
            if (MessageBox.Show("Wollen Sie das Dokument \"" + ScorecardVM.Pfad + "\" wirklich löschen?", "Dokument löschen", MessageBoxButton.YesNo, MessageBoxImage.Question, MessageBoxResult.No) == MessageBoxResult.Yes)
            {
                File.Delete(ScorecardVM.Pfad);
                // Switches to an empty document so that Pfad no longer points at the deleted file.
                NeuesDokumentAnlegen();
            }
        }

        private void TeamBerichtErstellen()
        {
            // Read anew for each report, so points saved in PunktZuordnungDlg apply at once.
            // Punkte has to be set first, because the view model passes it on to the calculation.
            ScorecardVM.Punkte = ScorecardBericht.PunkteLesen(Settings.Default.PunktZuordnung);
            ScorecardVM.TeamBerichtErstellen();
        }

        private void BereichBerichtErstellen()
        {
            ScorecardVM.Punkte = ScorecardBericht.PunkteLesen(Settings.Default.PunktZuordnung);
            ScorecardVM.BereichBerichtErstellen();
        }

        private void BerichtExportieren()
        {
            // There is nothing to export until a report has been built.
            if (ScorecardVM.Bericht == null) return;
            SaveFileDialog dialog = new SaveFileDialog { Filter = "CSV-Datei (*.csv)|*.csv" };
            if (dialog.ShowDialog(this) == true)
                ScorecardBericht.Exportieren(ScorecardVM.Bericht, dialog.FileName);
        }
    }
}
