using System;
using System.ComponentModel;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Data;
using System.Windows.Input;
using PeltaNor.Alrerio.Scorecard.Bericht;
using PeltaNor.Alrerio.Scorecard.Model;
using PeltaNor.Alrerio.Scorecard.ViewModel;
using System.Data.Linq;
using System.IO;

namespace PeltaNor.Alrerio.Scorecard.View
{
    /// <summary>
    /// Interaktionslogik für AlrerioScorecard.xaml
    /// </summary>
    public partial class AlrerioScorecard : Window
    {
        /// <summary>
        /// Beschriftung der Bereich-Spalte der Scorecard
        /// </summary>
        public string LblScorecardBereich { get; set; }
        public AlrerioScorecard()
        {
            InitializeComponent();
            // This is the same text that dataGridScorecard_Sorting compares column headers
            // against.
            LblScorecardBereich = "Bereich";
        }

        /// <summary>
        /// Eventhandler zum Ereignis "New" des Menüs "File"
        /// </summary>
        /// <param name="sender">Sender</param>
        /// <param name="e">Event-Argument</param>
        private void MenuFileNew_Click(object sender, RoutedEventArgs e)
        {
            NeuesDokumentAnlegen();
        }

        /// <summary>
        /// Eventhandler zum Ereignis "Open" des Menüs "File"
        /// </summary>
        /// <param name="sender">Sender</param>
        /// <param name="e">Event-Argument</param>
        private void MenuFileOpen_Click(object sender, RoutedEventArgs e)
        {
            VorhandenesDokumentLaden();
        }

        /// <summary>
        /// Eventhandler zum Ereignis "Save" des Menüs "File"
        /// </summary>
        /// <param name="sender">Sender</param>
        /// <param name="e">Event-Argument</param>
        private void MenuFileSave_Click(object sender, RoutedEventArgs e)
        {
            AktuellesDokumentSpeichern();
        }

        /// <summary>
        /// Eventhandler zum Ereignis "Save As" des Menüs "File"
        /// </summary>
        /// <param name="sender">Sender</param>
        /// <param name="e">Event-Argument</param>
        private void MenuFileSaveAs_Click(object sender, RoutedEventArgs e)
        {
            DokumentSpeichernUnter();
        }

        /// <summary>
        /// Eventhandler zum Ereignis "Import" des Menüs "File"
        /// </summary>
        /// <param name="sender">Sender</param>
        /// <param name="e">Event-Argument</param>
        private void MenuFileImport_Click(object sender, RoutedEventArgs e)
        {
            ScorecardImportieren();
        }

        /// <summary>
        /// Eventhandler zum Ereignis "Close" des Menüs "File"
        /// </summary>
        /// <param name="sender">Sender</param>
        /// <param name="e">Event-Argument</param>
        public void MenuFileClose_Click(object sender, RoutedEventArgs e)
        {
            Close();
        }

        /// <summary>
        /// Eventhandler zum Ereignis "Delete" des Menüs "File".
        /// </summary>
        /// <param name="sender">Sender</param>
        /// <param name="e">Event-Argument</param>
        public void MenuFileDelete_Click(object sender, RoutedEventArgs e)
        {
            DokumentLoeschen();
        }

        /// <summary>
        /// Eventhandler zum Ereignis "Team-Level" des Menüs "Bericht"
        /// </summary>
        /// <param name="sender">Sender</param>
        /// <param name="e">Event-Argument</param>
        private void MenuReportTeam_Click(object sender, RoutedEventArgs e)
        {
            // The report is built first, then the report tab gets focus.
            TeamBerichtErstellen();
            tabReport.Focus();
        }
        /// <summary>
        /// Eventhandler zum Ereignis "Bereich-Level" des Menüs "Bericht"
        /// </summary>
        /// <param name="sender">Sender</param>
        /// <param name="e">Event-Argument</param>
        private void MenuReportBereich_Click(object sender, RoutedEventArgs e)
        {
            // The report is built first, then the report tab gets focus.
            BereichBerichtErstellen();
            tabReport.Focus();
        }

        /// <summary>
        /// Eventhandler zum Ereignis "Export" des Menüs "Bericht"
        /// </summary>
        /// <param name="sender">Sender</param>
        /// <param name="e">Event-Argument</param>
        private void MenuReportExport_Click(object sender, RoutedEventArgs e)
        {
            BerichtExportieren();
        }

        /// <summary>
        /// Eventhandler zum Ereignis "Help Contents" des Menüs "?"
        /// </summary>
        /// <param name="sender">Sender</param>
        /// <param name="e">Event-Argument</param>
        private void CmdHelpContents_Executed(object sender, ExecutedRoutedEventArgs e)
        {
            MessageBox.Show("This will get executed when the user clicks the Help Contents menu item");
        }

        /// <summary>
        /// Eventhandler zum Ereignis "Help Index" des Menüs "?"
        /// </summary>
        /// <param name="sender">Sender</param>
        /// <param name="e">Event-Argument</param>
        private void CmdHelpIndex_Executed(object sender, ExecutedRoutedEventArgs e)
        {
            MessageBox.Show("This will get executed when the user clicks the Index menu item");
        }

        /// <summary>
        /// Eventhandler zum Ereignis "Help About" des Menüs "?"
        /// </summary>
        /// <param name="sender">Sender</param>
        /// <param name="e">Event-Argument</param>
        private void CmdHelpAbout_Executed(object sender, ExecutedRoutedEventArgs e)
        {
            MessageBox.Show("Scorecard-Anwendung - Alrerio - Erstellt 2013 von Max Mustermann", "Über Scorecard");
        }

        /// <summary>
        /// Eventhandler zum Ereignis "Punkt-Zuordnung" des Menüs "Settings"
        /// </summary>
        /// <param name="sender">Sender</param>
        /// <param name="e">Event-Argument</param>
        private void CmdSettingsPoints_Executed(object sender, ExecutedRoutedEventArgs e)
        {
            // Modal; returns only after the dialog is closed.
            new PunktZuordnungDlg().ShowDialog();
        }

        /// <summary>
        /// Eventhandler zum Ereignis "Team-Indikatoren" des Menüs "Settings"
        /// </summary>
        /// <param name="sender">Sender</param>
        /// <param name="e">Event-Argument</param>
        private void CmdSettingTeamIndikatoren_Executed(object sender, ExecutedRoutedEventArgs e)
        {
            // Modal; returns only after the dialog is closed.
            new GrundlagenDlg().ShowDialog();
        }

        /// <summary>
        /// Eventhandler zum Ereignis "CommitEdit" der Scorecard-Tabelle
        /// </summary>
        /// <param name="sender">Sender</param>
        /// <param name="e">Event-Argument</param>
        private void dataGridScorecard_CommitEdit(object sender, DataGridRowEventArgs e)
        {
            CommitEdit(sender);
        }

        /// <summary>
        /// Eventhandler zum Ereignis "CommitEdit" der Team-Kosten-Tabelle
        /// </summary>
        /// <param name="sender">Sender</param>
        /// <param name="e">Event-Argument</param>
        private void dataGridTeamKosten_CommitEdit(object sender, DataGridRowEventArgs e)
        {
            CommitEdit(sender);
        }

        /// <summary>
        /// Eventhandler zum Ereignis "CommitEdit" der Team-Manko-Tabelle
        /// </summary>
        /// <param name="sender">Sender</param>
        /// <param name="e">Event-Argument</param>
        private void dataGridTeamManko_CommitEdit(object sender, DataGridRowEventArgs e)
        {
            CommitEdit(sender);
        }

        /// <summary>
        /// Commit-Methode für die Speicherung von Änderungen im Report
        /// </summary>
        /// <param name="sender">Sender</param>
        private void CommitEdit(object sender)
        {
            // Acts only when the event comes from a DataGrid. The view model is taken from this
            // window's DataContext.
            var dataGrid = sender as DataGrid;
            if (dataGrid == null) return;
            ((AlrerioScorecardViewModel)this.DataContext).SelektierteSpaltenAktualisieren();
        }

        /// <summary>
        /// Eventhandler zum Ereignis "SelectionChanged" der Scorecard-Tabelle
        /// </summary>
        /// <param name="sender">Sender</param>
        /// <param name="e">Event-Argument</param>
        private void dataGridScorecard_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            // Needs the sender to sit inside a AlrerioScorecard whose DataContext is a
            // AlrerioScorecardViewModel. Otherwise this throws.
            AlrerioScorecard alrerioScorecard = (Window.GetWindow((DependencyObject)sender) as AlrerioScorecard);
            ((AlrerioScorecardViewModel)alrerioScorecard.DataContext).SelektierteSpaltenAktualisieren();
        }

        /// <summary>
        /// Eventhandler zum Ereignis "Click" der Header der Scorecard-Tabelle.
        /// Dient der Sortierung der Spalten der Tabelle.
        /// </summary>
        /// <param name="sender">Sender</param>
        /// <param name="e">Event-Argument</param>
        public void dataGridScorecard_Sorting(object sender, DataGridSortingEventArgs e)
        {
            // The area column is left out of the custom sorting.
            if (e.Column.Header.ToString() != LblScorecardBereich)
            {
                CollectionViewSource cvsReport = (CollectionViewSource)this.FindResource("cvsScorecard");
                cvsReport.SortDescriptions.Clear();
                // Rows are always sorted by Sortierung first. The clicked column therefore only
                // orders rows that share the same Sortierung.
                cvsReport.SortDescriptions.Add(new SortDescription { PropertyName = "Sortierung", Direction = ListSortDirection.Ascending });
                // The brackets address a row indexer by the header text. The verbatim @"\n"
                // replaces the two characters backslash and n, not a line break. Example: header
                // "A\nB" gives "[A B]". A column that is unsorted or ascending is sorted
                // descending.
                cvsReport.SortDescriptions.Add(new SortDescription { PropertyName = "[" + e.Column.Header.ToString().Replace(@"\n", " ") + "]", Direction = e.Column.SortDirection == ListSortDirection.Descending ? ListSortDirection.Ascending : ListSortDirection.Descending });
                // Applies the new sort descriptions to the view. The column keeps the direction
                // for the next click, and the grid's own sort must not replace these descriptions.
                cvsReport.View.Refresh();
                e.Column.SortDirection = cvsReport.SortDescriptions[1].Direction;
                e.Handled = true;
            }
        }
    }
}
