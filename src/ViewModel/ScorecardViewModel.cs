/*
 * Backs a scorecard screen that switches between a filter view, where teams and report periods are
 * picked, and a rendered report. The list getters load teams and periods from a new data context
 * on each read and keep the result in fields, and the select-all, display and can-display code
 * then works on those fields, so the lists must have been read before any of it runs. The display
 * command builds a WinForms ReportViewer from an embedded RDLC and the current selection, wraps it
 * for WPF and swaps ViewContent to the report view. Print and export act on that viewer, so they
 * need a prior display.
 */
namespace PeltaNor.Alrerio.Scorecard.ViewModel
{
    using System.Windows.Controls;
    using System.Windows.Input;
    using System.Collections.ObjectModel;
    using System;
    using System.Linq;
    using PeltaNor.Alrerio.Scorecard.Model;
    using System.Reflection;
    using View;
    using Microsoft.Reporting.WinForms;
    using System.Windows.Forms.Integration;
    using System.Windows;
    using System.IO;

    public class ScorecardViewModel : ViewModelBase
    {
        // Private Felder für Eigenschaften

        private UserControl _filterView;
        /// <summary>
        /// Holds whichever view is currently shown: the filter view from the constructor or a
        /// report view built by AnzScorecardExecuted.
        /// </summary>
        private UIElement _viewContent;
        /// <summary>
        /// Set only by the LstTeams getter; the commands read this field, not the property, so they
        /// see the collection the binding last fetched.
        /// </summary>
        private ObservableCollection<Teams> _lstTeams;
        /// <summary>
        /// Set only by the LstBerichtsZeitraeume getter and shared with the commands in the same
        /// way as _lstTeams.
        /// </summary>
        private ObservableCollection<Zeitraeume> _lstBerichtsZeitraeume;
        /// <summary>
        /// Created anew by every display run and used by print and export, so it is null until the
        /// first display.
        /// </summary>
        private ReportViewer _scReportViewer;

        // Private Felder für Commands
        private DelegateCommand _allTeamsCommand;
        private DelegateCommand _allBerichtsZeitraeumeCommand;
        private DelegateCommand _anzScorecardCommand;
        private DelegateCommand _neuScorecardCommand;
        private DelegateCommand _druScorecardCommand;
        private DelegateCommand _expScorecardCommand;

        // 
        // Konstruktor
        //

        public ScorecardViewModel()
        {
            // The filter view is built once and kept, so NeuScorecardExecuted can return to it
            // with its bindings intact.
            _filterView = new ScorecardFilterView();
            _filterView.DataContext = this;

            _viewContent = _filterView;
        }

        // 
        // öffentliche Eigenschaften
        //

        public ObservableCollection<Teams> LstTeams
        {
            get
            {
                // Every read opens its own context and builds a fresh collection, so each re-read
                // by a binding replaces the objects the selection flags were set on.
                using (var scDataContext = new ScorecardDataContext())
                {                    
                    _lstTeams = new ObservableCollection<Teams>(scDataContext.Teams);                    
                }

                return _lstTeams;
            }
        }

        public ObservableCollection<Zeitraeume> LstBerichtsZeitraeume
        {
            get
            {
                using (var scDataContext = new ScorecardDataContext())
                {
                    _lstBerichtsZeitraeume = new ObservableCollection<Zeitraeume>(scDataContext.Zeitraeume);                    
                }

                return _lstBerichtsZeitraeume;
            }
        }

        public UIElement ViewContent
        {
            get { return _viewContent; }
            set
            {
                _viewContent = value;
                OnPropertyChanged("ViewContent");
            }
        }

        /// <summary>
        /// Has no change notification, so it is assigned before the report view is created and
        /// given this DataContext; the view then reads the current host when it binds.
        /// </summary>
        public WindowsFormsHost ScoreCardReportViewer
        {
            get;
            set;
        }

        //
        // Commands
        //

        public ICommand AllTeamsCommand
        {
            get
            {
                // Commands are created on first access and then reused, as are the other command
                // properties below.
                if (_allTeamsCommand == null)
                {
                    _allTeamsCommand = new DelegateCommand(this.AllTeamsExecuted, this.AllTeamsCanExecute);
                }

                return _allTeamsCommand;
            }
        }

        public bool AllTeamsCanExecute()
        {
            return true;
        }

        public void AllTeamsExecuted()
        {
            // Toggles: if any team is unselected, all become selected; otherwise all are cleared.
            // With three teams and two selected, one press selects all three and the next clears
            // all three. An empty list takes the else branch and changes nothing.
            if (_lstTeams.Where(e => e.IsSelected == false).Count() > 0)
            {
                foreach (var team in _lstTeams)
                {
                    team.IsSelected = true;
                }
            }
            else
            {
                foreach (var team in _lstTeams)
                {
                    team.IsSelected = false;
                }
            }
        }

        public ICommand AllBerichtsZeitraeumeCommand
        {
            get
            {
                if (_allBerichtsZeitraeumeCommand == null)
                {
                    _allBerichtsZeitraeumeCommand = new DelegateCommand(this.AllBerichtsZeitraeumeExecuted, this.AllBerichtsZeitraeumeCanExecute);
                }

                return _allBerichtsZeitraeumeCommand;
            }
        }

        public bool AllBerichtsZeitraeumeCanExecute()
        {
            return true;
        }

        public void AllBerichtsZeitraeumeExecuted()
        {
            // Same toggle as for teams: any unselected period means select all, otherwise clear
            // all.
            if (_lstBerichtsZeitraeume.Where(e => e.IsSelected == false).Count() > 0)
            {
                foreach (var berichtsZeitraum in _lstBerichtsZeitraeume)
                {
                    berichtsZeitraum.IsSelected = true;
                }
            }
            else
            {
                foreach (var berichtsZeitraum in _lstBerichtsZeitraeume)
                {
                    berichtsZeitraum.IsSelected = false;
                }
            }
        }

        public ICommand AnzScorecardCommand
        {
            get
            {
                if (_anzScorecardCommand == null)
                {
                    _anzScorecardCommand = new DelegateCommand(this.AnzScorecardExecuted, this.AnzScorecardCanExecute);
                }

                return _anzScorecardCommand;
            }
        }

        public bool AnzScorecardCanExecute()
        {
            // True only when at least one team and at least one period are selected, which also
            // keeps the team-name aggregation in AnzScorecardExecuted from running on an empty
            // selection.
            if (_lstTeams.Where(e => e.IsSelected == true).Count() > 0)
            {
                return _lstBerichtsZeitraeume.Where(e => e.IsSelected == true).Count() > 0;
            }
            else
            {
                return false;
            }
        }

        public void AnzScorecardExecuted()
        {
                // 
                // das publizierte RDLC aus dem Manifest holen
                // 

                int ScorecardCount = 0;

                // aussuchen, welches RLDC gebraucht wird
                string resourceName = Assembly.GetExecutingAssembly().GetManifestResourceNames()
                                          .Where(resource => resource.EndsWith("ScorecardReport.rdlc"))
                                          .First();
                
                // Strom zum Lesen anlegen
                Stream reportStream = Assembly.GetExecutingAssembly().GetManifestResourceStream(resourceName);

                // Report Viewer initalisieren und für Darstellung vorbereiten
                _scReportViewer = new ReportViewer();
                // The stream is disposed only after the definition has been loaded from it.
                _scReportViewer.LocalReport.LoadReportDefinition(reportStream);
                reportStream.Dispose();

                // Data sources are cleared before the two named sources are added below.
                _scReportViewer.LocalReport.DataSources.Clear();

                // 
                // SetParameters der Werte
                // 

                string teamName = "";

                // wenn alle Teams ausgewählt sind, gilt der Befehl für die gesamte Firma

                if (_lstTeams.Where(t => t.IsSelected == false).Count() == 0)
                {
                    // Used when no team is left unselected, in place of listing every team title.
                    teamName = "Gesamtes Unternehmen";
                }
                else
                {
                    // Joins the selected titles with a comma and a space, e.g. titles A and B give
                    // "A, B".
                    teamName = _lstTeams.Where(t => t.IsSelected == true)
                                        .Select(t => t.Titel)
                                        .Aggregate((string current, string next) => current + ", " + next);                
                }

                // The parameter name must match a parameter declared in the embedded report
                // definition.
                _scReportViewer.LocalReport.SetParameters(new ReportParameter("Teams", teamName));

                // 
                // die DataSource neu laden = neue Daten holen
                // 

                using (var scDataContext = new ScorecardDataContext())
                {
                    // The query is deferred, so the Typ filter added below becomes part of the
                    // same query before anything is fetched.
                    var lstScorecardTeam = from e in scDataContext.vwScorecardTeam
                                           where _lstBerichtsZeitraeume.Where(z => z.IsSelected == true).Select(z => z.ZeitraumID).Contains(e.ZeitraumID) &&
                                                 _lstTeams.Where(t => t.IsSelected == true).Select(t => t.TeamID).Contains(e.TeamID)
                                           select e;

                    // nur Einträge vom Typ 0 berücksichtigen, wenn mehr als 1 Team selektiert ist

                    if (_lstTeams.Where(t => t.IsSelected == true).Count() > 1)
                        lstScorecardTeam = lstScorecardTeam.Where(e => e.Typ == 0);

                    // Counts distinct forms, not rows; rows with FormIDs 5, 5 and 7 give 2. The
                    // number only feeds the status text.
                    ScorecardCount = lstScorecardTeam.Select(e => e.FormID).Distinct().Count();

                    // On an empty result the view and status stay as they are, although
                    // _scReportViewer has already been replaced by the new, unfilled viewer.
                    if (lstScorecardTeam.Count() == 0)
                    {
                        MessageBox.Show("Für den angegebenen Filter wurden keine Daten gefunden!", "Achtung", MessageBoxButton.OK, MessageBoxImage.Asterisk);
                        return;
                    }

                    // ToList fetches the rows while the context is still open; the source name
                    // must match a dataset name in the report definition.
                    _scReportViewer.LocalReport.DataSources.Add(new ReportDataSource("vwScorecardTeam", lstScorecardTeam.ToList()));                    

                    // 
                    // filterobjekt der datenbasis für die darstellung übergeben
                    // 

                    var selZeitraeume = _lstBerichtsZeitraeume.Where(z => z.IsSelected == true).Select(z => z.ZeitraumID).ToList();

                    // The house data is filtered by the selected periods only, not by team; the
                    // IDs are first copied into a local list for the Contains test.
                    _scReportViewer.LocalReport.DataSources.Add(new ReportDataSource("vwScorecardHaus", scDataContext.vwScorecardHaus
                                                                                                    .Where(e => selZeitraeume.Contains(e.ZeitraumID))
                                                                                                    .ToList()));
                }

                // 
                // Report Viewer und Darstellung parametrisieren
                // 

                _scReportViewer.SetDisplayMode(DisplayMode.PrintLayout);
                // Shows whole pages at the width of the control.
                _scReportViewer.ZoomMode = ZoomMode.PageWidth;
                _scReportViewer.BorderStyle = System.Windows.Forms.BorderStyle.None;
                // With the viewer toolbar hidden, printing and exporting go through
                // DruScorecardCommand and ExpScorecardCommand.
                _scReportViewer.ShowToolBar = false;
                
                // Report Viewer einkapseln, um Darstellung in WPF darstellen zu können

                ScoreCardReportViewer = new WindowsFormsHost();
                // The WinForms viewer has to sit inside a WindowsFormsHost to be shown in the WPF
                // report view.
                ScoreCardReportViewer.Child = _scReportViewer;

                // 
                // Anzeige wechseln 
                // 

                var scorecardReport = new ScorecardReportView();
                scorecardReport.DataContext = this;

                // Setting the property raises the change notice that swaps the displayed view.
                ViewContent = scorecardReport;

                //
                // StatusInfo
                // 

                var mVM = Application.Current.MainWindow.DataContext as MainWindowViewModel;
                // E.g. a count of 2 gives "Scorecard über 2 Formulare erstellt".
                mVM.StatusText = "Scorecard über " + ScorecardCount + " Formulare erstellt";
        }

        public ICommand NeuScorecardCommand
        {
            get
            {
                if (_neuScorecardCommand == null)
                {
                    _neuScorecardCommand = new DelegateCommand(this.NeuScorecardExecuted, this.NeuScorecardCanExecute);
                }

                return _neuScorecardCommand;
            }
        }       

        public bool NeuScorecardCanExecute()
        {
            return true;
        }

        public void NeuScorecardExecuted()
        {
            // Returns to the kept filter view; team and period selections remain as long as the
            // lists are not re-read.
            ViewContent = _filterView;

            // Tab ScorecardErstellung anzeigen

            var mainVM = Application.Current.MainWindow.DataContext as MainWindowViewModel;
            if (mainVM != null) mainVM.TabIndex = 4;

            mainVM.StatusText = "Neue Scorecard";
        }

        public ICommand DruScorecardCommand
        {
            get
            {
                if (_druScorecardCommand == null)
                {
                    _druScorecardCommand = new DelegateCommand(this.DruScorecardExecuted, this.DruScorecardCanExecute);
                }

                return _druScorecardCommand;
            }
        }

        public bool DruScorecardCanExecute()
        {
            return true;
        }

        public void DruScorecardExecuted()
        {
            // Re-checks the viewer status after each Yes and leaves on No, so the dialog only
            // opens once printing is possible.
            while (!_scReportViewer.CurrentStatus.CanPrint)
            {
                if (MessageBox.Show("Scorecard noch nicht bereit zum Drucken. Erneut versuchen?", "Information", MessageBoxButton.YesNo, MessageBoxImage.Asterisk) == MessageBoxResult.No) return;
            }

            _scReportViewer.PrintDialog();
        }

        public ICommand ExpScorecardCommand
        {
            get
            {
                if (_expScorecardCommand == null)
                {
                    _expScorecardCommand = new DelegateCommand(this.ExpScorecardExecuted, this.ExpScorecardCanExecute);
                }

                return _expScorecardCommand;
            }
        }

        public bool ExpScorecardCanExecute()
        {
            return true;
        }

        public void ExpScorecardExecuted()
        {
            while (!_scReportViewer.CurrentStatus.CanExport)
            {
                if (MessageBox.Show("Scorecard noch nicht bereit zum Exportieren. Erneut versuchen?", "Information", MessageBoxButton.YesNo, MessageBoxImage.Asterisk) == MessageBoxResult.No) return;
            }

            RenderingExtension pdfExt = null;

            // Looks for the extension whose name is exactly "PDF" (case-sensitive); if none is
            // found, nothing is exported.
            foreach (RenderingExtension ext in _scReportViewer.LocalReport.ListRenderingExtensions())
            {
                if (ext.Name.Equals("PDF"))
                {
                    pdfExt = ext;
                    break;
                }
            }

            if (pdfExt != null)
            {
                // Opens the export dialog preset to the PDF format.
                _scReportViewer.ExportDialog(pdfExt);
            }
        }

        //
        // private & protected Methoden
        //

        private void HandleStatusChangedEvent(object sender, EventArgs a)
        {
            // Raises a change notice for the print command property.
            OnPropertyChanged("DruScorecardCommand");
        }

        //
        // public Methoden
        //

        public override void FireAllPropertyChanged()
        {
            // UI-Darstellung auf den Ausgangszustand setzen
            OnPropertyChanged("LstTeams");
            // Makes the bindings re-read both lists, which reloads them from the database as fresh
            // objects and so brings the filter back to its starting state.
            OnPropertyChanged("LstBerichtsZeitraeume");
        }
    }
}
