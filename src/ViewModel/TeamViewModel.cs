using System;
using System.Linq;
using System.Collections.ObjectModel;
using System.Windows;
using System.Windows.Input;
using PeltaNor.Alrerio.Scorecard.Model;
using PeltaNor.Alrerio.Scorecard.View;

namespace PeltaNor.Alrerio.Scorecard.ViewModel
{
    /// <summary>
    /// View-Model zur Verwaltung von Teams
    /// </summary>
    public class TeamViewModel : ViewModelBase
    {
        /// <summary>
        /// Referenz auf das verwaltende Grundlagen-View-Model
        /// </summary>
        public GrundlagenViewModel GrundlagenVM { get; set; }

        /// <summary>
        /// aktuell selektiertes Team
        /// </summary>
        private Teams _selTeam;
        /// <summary>
        /// aktuell selektiertes Team
        /// </summary>
        public Teams SelTeam
        {
            get { return _selTeam; }
            set
            {
                _selTeam = value;
                this.OnPropertyChanged("SelTeam");
            }
        }

        /// <summary>
        /// True, wenn das aktuell selektierte Team im Bearbeitungsmodus ist
        /// </summary>
        public bool IstBearbeiten
        {
            // Unlike the indicator view model, any selection counts as editing, including a new
            // team without an ID.
            get { return (SelTeam != null); }
        }
        /// <summary>
        /// alle Teams
        /// </summary>
        public ObservableCollection<Teams> LstTeams
        {
            get
            {
                using (ScorecardDataContext dataContext = new ScorecardDataContext())
                {
                    // All teams in database order, read again on every access. The entities are
                    // detached once the context is disposed.
                    return new ObservableCollection<Teams>(dataContext.Teams);
                }
            }
        }

        /// <summary>
        /// Command zur Neuanlage eines Teams
        /// </summary>
        private DelegateCommand _neuTeamCommand;
        /// <summary>
        /// Command zur Neuanlage eines Teams
        /// </summary>
        public ICommand NeuTeamCommand
        {
            get
            {
                if (_neuTeamCommand == null)
                    _neuTeamCommand = new DelegateCommand(NeuTeamExecuted, NeuTeamCanExecute, false);
                return _neuTeamCommand;
            }
        }
        /// <summary>
        /// Can-Execute-Methode des Commands zur Neuanlage eines Teams
        /// </summary>
        /// <returns>Rückgabe</returns>
        public bool NeuTeamCanExecute() { return true; }
        /// <summary>
        /// Execute-Methode des Commands zur Neuanlage eines Teams
        /// </summary>
        public void NeuTeamExecuted()
        {
            // A new, empty team goes through the same input view and save path as an existing one.
            this.SelTeam = new Teams();
            this.BeaTeamExecuted();
        }

        /// <summary>
        /// Command zur Bearbeiten eines Teams
        /// </summary>
        private DelegateCommand _beaTeamCommand;
        /// <summary>
        /// Command zur Bearbeiten eines Teams
        /// </summary>
        public ICommand BeaTeamCommand
        {
            get
            {
                if (_beaTeamCommand == null)
                    _beaTeamCommand = new DelegateCommand(BeaTeamExecuted, BeaTeamCanExecute, false);
                return _beaTeamCommand;
            }
        }
        /// <summary>
        /// Can-Execute-Methode des Commands zur Bearbeiten eines Teams
        /// </summary>
        /// <returns>Rückgabe</returns>
        public bool BeaTeamCanExecute() { return SelTeam != null; }
        /// <summary>
        /// Execute-Methode des Commands zur Bearbeiten eines Teams
        /// </summary>
        public void BeaTeamExecuted()
        {
            // The view is replaced by a new instance. The DataContext binds it to SelTeam of this
            // view model.
            this.GrundlagenVM.VwTeams = new TeamEingabeView();
            this.GrundlagenVM.VwTeams.DataContext = this;
        }

        /// <summary>
        /// Command zum Abbrechen bei der Bearbeitung eines Teams
        /// </summary>
        private DelegateCommand _abbTeamCommand;
        /// <summary>
        /// Command zum Abbrechen bei der Bearbeitung eines Teams
        /// </summary>
        public ICommand AbbTeamCommand
        {
            get
            {
                if (_abbTeamCommand == null)
                    _abbTeamCommand = new DelegateCommand(AbbTeamExecuted, AbbTeamCanExecute, false);
                return _abbTeamCommand;
            }
        }
        /// <summary>
        /// Can-Execute-Methode des Commands zum Abbrechen bei der Bearbeitung eines Teams
        /// </summary>
        /// <returns>Rückgabe</returns>
        public bool AbbTeamCanExecute() { return true; }
        /// <summary>
        /// Execute-Methode des Commands zum Abbrechen bei der Bearbeitung eines Teams
        /// </summary>
        public void AbbTeamExecuted()
        {
            // Cancel only drops the selection; nothing is written to the database.
            this.SelTeam = null;
            this.GrundlagenVM.VwTeams = new TeamAnzeigeView();
            this.GrundlagenVM.VwTeams.DataContext = this;
        }

        /// <summary>
        /// Command zur Speicherung eines Teams
        /// </summary>
        private DelegateCommand _speTeamCommand;
        /// <summary>
        /// Command zur Speicherung eines Teams
        /// </summary>
        public ICommand SpeTeamCommand
        {
            get
            {
                if (_speTeamCommand == null)
                    _speTeamCommand = new DelegateCommand(SpeTeamExecuted, SpeTeamCanExecute, false);
                return _speTeamCommand;
            }
        }
        /// <summary>
        /// Can-Execute-Methode des Commands zur Speicherung eines Teams
        /// </summary>
        /// <returns>Rückgabe</returns>
        public bool SpeTeamCanExecute() { return (SelTeam != null) && (!String.IsNullOrWhiteSpace(SelTeam.Titel)); }
        /// <summary>
        /// Execute-Methode des Commands zur Speicherung eines Teams
        /// </summary>
        public void SpeTeamExecuted()
        {
            using (ScorecardDataContext dataContext = new ScorecardDataContext())
            {
                // A team that is not found by its ID is inserted as a new row. This is the path
                // taken by a team created with NeuTeamExecuted.
                Teams team = dataContext.Teams.SingleOrDefault(e => (e.TeamID == this.SelTeam.TeamID));
                if (team == null)
                {
                    team = new Teams();
                    dataContext.Teams.InsertOnSubmit(team);
                }
                // Only the title is copied from the detached SelTeam to the tracked entity.
                team.Titel = this.SelTeam.Titel;
                dataContext.SubmitChanges();
            }
            ((MainWindowViewModel)Application.Current.MainWindow.DataContext).StatusText = "Team \"" + this.SelTeam.Titel + "\" gespeichert";
            // Cleared only after the status text has read the title.
            this.SelTeam = null;
            this.GrundlagenVM.aktualisiereFormEingabeVM();
            this.GrundlagenVM.VwTeams = new TeamAnzeigeView();
            this.GrundlagenVM.VwTeams.DataContext = this;
        }

        /// <summary>
        /// Command zur Löschung eines Teams
        /// </summary>
        private DelegateCommand _loeTeamCommand;
        /// <summary>
        /// Command zur Löschung eines Teams
        /// </summary>
        public ICommand LoeTeamCommand
        {
            get
            {
                if (_loeTeamCommand == null)
                    _loeTeamCommand = new DelegateCommand(LoeTeamExecuted, LoeTeamCanExecute, false);
                return _loeTeamCommand;
            }
        }
        /// <summary>
        /// Can-Execute-Methode des Commands zur Löschung eines Teams
        /// </summary>
        /// <returns>Rückgabe</returns>
        public bool LoeTeamCanExecute()
        {
            // Only teams that already have a database ID can be deleted.
            return ((SelTeam != null) && (SelTeam.TeamID > 0));
        }
        /// <summary>
        /// Execute-Methode des Commands zur Löschung eines Teams
        /// </summary>
        public void LoeTeamExecuted()
        {
            using (ScorecardDataContext dataContext = new ScorecardDataContext())
            {
                // If no row matches the ID, nothing is deleted and no message is shown.
                Teams team = dataContext.Teams.SingleOrDefault(e => (e.TeamID == this.SelTeam.TeamID));
                if (team != null)
                {
                    dataContext.Teams.DeleteOnSubmit(team);
                    try
                    {
                        // A SqlException, such as a delete rejected because forms still refer to
                        // the team, is reported and not rethrown.
                        dataContext.SubmitChanges();
                        ((MainWindowViewModel)Application.Current.MainWindow.DataContext).StatusText = "Team \"" + team.Titel + "\" gelöscht";
                    }
                    catch (System.Data.SqlClient.SqlException)
                    {
                        MessageBox.Show("Team \"" + team.Titel + "\" konnte nicht gelöscht werden! Möglicherweise existieren noch Formulare zu diesem Team, welche zuerst gelöscht werden müssen.", "Team nicht gelöscht!", MessageBoxButton.OK, MessageBoxImage.Stop);
                    }
                }
            }
            // The display view is restored whether the delete succeeded or not.
            this.SelTeam = null;
            this.GrundlagenVM.aktualisiereFormEingabeVM();
            this.GrundlagenVM.VwTeams = new TeamAnzeigeView();
            this.GrundlagenVM.VwTeams.DataContext = this;
        }

        public override void FireAllPropertyChanged()
        {
            // Announcing the list makes bindings re-read all teams from the database.
            this.OnPropertyChanged("LstTeams");
        }
    }
}
