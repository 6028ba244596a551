using System;
using System.Linq;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Windows;
using System.Windows.Input;
using System.Data.Linq;
using PeltaNor.Alrerio.Scorecard.Model;
using PeltaNor.Alrerio.Scorecard.View;

namespace PeltaNor.Alrerio.Scorecard.ViewModel
{
    /// <summary>
    /// View-Model zur Verwaltung der Team-Indikatoren
    /// </summary>
    public class TeamIndikatorenViewModel : ViewModelBase
    {
        /// <summary>
        /// Referenz auf das verwaltende Grundlagen-View-Model
        /// </summary>
        public GrundlagenViewModel GrundlagenVM { get; set; }

        /// <summary>
        /// aktuell selektierter Indikator
        /// </summary>
        private TeamIndikatoren _selIndikator;
        /// <summary>
        /// aktuell selektierter Indikator
        /// </summary>
        public TeamIndikatoren SelIndikator
        {
            get { return _selIndikator; }
            set
            {
                // IstBearbeiten is derived from SelIndikator, so it is announced here as well.
                // Otherwise bindings to it would keep the old state after a selection change.
                _selIndikator = value;
                this.OnPropertyChanged("SelIndikator");
                this.OnPropertyChanged("IstBearbeiten");
            }
        }

        /// <summary>
        /// eindeutiger Schlüssel des Bereichs des aktuell selektierten Indikators
        /// </summary>
        public char SelIndikatorBereich
        {
            // Needs a selected indicator, because SelIndikator is not checked for null. '\0' means
            // that no area entity is attached.
            get { return (SelIndikator.Bereiche != null) ? SelIndikator.Bereiche.Bereich : '\0'; }
            set
            {
                // The area is loaded in its own short-lived context. The indicator then refers to
                // an entity whose context is already disposed. SingleOrDefault gives null for an
                // unknown key, which clears the area, and throws if the key exists more than once.
                using (ScorecardDataContext dataContext = new ScorecardDataContext())
                {
                    SelIndikator.Bereiche = dataContext.Bereiche.SingleOrDefault(e => (e.Bereich == value));
                }
            }
        }

        /// <summary>
        /// True, wenn der aktuell selektierte Indikator im Bearbeitungsmodus ist
        /// </summary>
        public bool IstBearbeiten
        {
            // An ID greater than 0 marks a row that already exists in the database. A newly
            // created, unsaved indicator fails this check.
            get { return (SelIndikator != null) && (SelIndikator.TeamIndID > 0); }
        }
        /// <summary>
        /// alle Team-Indikatoren
        /// </summary>
        public ObservableCollection<TeamIndikatoren> LstTeamIndikatoren
        {
            get
            {
                // Every read runs a new query and builds a new collection. Bindings pick up
                // database changes only when this property is announced again.
                using (ScorecardDataContext dataContext = new ScorecardDataContext())
                {
                    DataLoadOptions dlo = new DataLoadOptions();
                    // Bereiche is loaded eagerly because the context is disposed before the view
                    // reads the association. A deferred load after disposal would fail.
                    dlo.LoadWith<TeamIndikatoren>(e => e.Bereiche);
                    dataContext.LoadOptions = dlo;
                    // Sorted by area first, then by Sortierung within each area. Indicators with
                    // the same Sortierung have no defined order.
                    return new ObservableCollection<TeamIndikatoren>(dataContext.TeamIndikatoren.OrderBy(e => e.Bereich).ThenBy(e => e.Sortierung));
                }
            }
        }
        /// <summary>
        /// alle Scorecard-Bereiche
        /// </summary>
        public List<Char> LstBereiche
        {
            get
            {
                using (ScorecardDataContext dataContext = new ScorecardDataContext())
                {
                    // Fresh query on every read; gives the area keys offered for selection.
                    return dataContext.Bereiche.Select(e => e.Bereich).ToList();
                }
            }
        }


        /// <summary>
        /// Command zur Neuanlage eines Team-Indikators
        /// </summary>
        private DelegateCommand _neuIndikatorCommand;
        /// <summary>
        /// Command zur Neuanlage eines Team-Indikators
        /// </summary>
        public ICommand NeuIndikatorCommand
        {
            get
            {
                if (_neuIndikatorCommand == null)
                    _neuIndikatorCommand = new DelegateCommand(NeuIndikatorExecuted, NeuIndikatorCanExecute, false);
                return _neuIndikatorCommand;
            }
        }
        /// <summary>
        /// Can-Execute-Methode des Commands zur Neuanlage eines Team-Indikators
        /// </summary>
        /// <returns>Rückgabe</returns>
        public bool NeuIndikatorCanExecute() { return true; }
        /// <summary>
        /// Execute-Methode des Commands zur Neuanlage eines Team-Indikators
        /// </summary>
        public void NeuIndikatorExecuted()
        {
            // New and existing indicators share the same input view and save path. Only the
            // default, still unsaved object tells them apart.
            this.SelIndikator = new TeamIndikatoren();
            this.BeaIndikatorExecuted();
        }

        /// <summary>
        /// Command zur Bearbeiten eines Team-Indikators
        /// </summary>
        private DelegateCommand _beaIndikatorCommand;
        /// <summary>
        /// Command zur Bearbeiten eines Team-Indikators
        /// </summary>
        public ICommand BeaIndikatorCommand
        {
            get
            {
                if (_beaIndikatorCommand == null)
                    _beaIndikatorCommand = new DelegateCommand(BeaIndikatorExecuted, BeaIndikatorCanExecute, false);
                return _beaIndikatorCommand;
            }
        }
        /// <summary>
        /// Can-Execute-Methode des Commands zur Bearbeiten eines Team-Indikators
        /// </summary>
        /// <returns>Rückgabe</returns>
        public bool BeaIndikatorCanExecute() { return SelIndikator != null; }
        /// <summary>
        /// Execute-Methode des Commands zur Bearbeiten eines Team-Indikators
        /// </summary>
        public void BeaIndikatorExecuted()
        {
            // The view is swapped by creating a new instance. The DataContext has to be set so
            // that the input view binds to SelIndikator of this view model.
            this.GrundlagenVM.VwTeamIndikatoren = new TeamIndikatorEingabeView();
            this.GrundlagenVM.VwTeamIndikatoren.DataContext = this;
        }

        /// <summary>
        /// Command zum Abbrechen bei der Bearbeitung von Team-Indikator
        /// </summary>
        private DelegateCommand _abbIndikatorCommand;
        /// <summary>
        /// Command zum Abbrechen bei der Bearbeitung von Team-Indikator
        /// </summary>
        public ICommand AbbIndikatorCommand
        {
            get
            {
                if (_abbIndikatorCommand == null)
                    _abbIndikatorCommand = new DelegateCommand(AbbIndikatorExecuted, AbbIndikatorCanExecute, false);
                return _abbIndikatorCommand;
            }
        }
        /// <summary>
        /// Can-Execute-Methode des Commands zum Abbrechen bei der Bearbeitung von Team-Indikator
        /// </summary>
        /// <returns>Rückgabe</returns>
        public bool AbbIndikatorCanExecute() { return true; }
        /// <summary>
        /// Execute-Methode des Commands zum Abbrechen bei der Bearbeitung von Team-Indikator
        /// </summary>
        public void AbbIndikatorExecuted()
        {
            // Cancel writes nothing. Edits to the detached object are lost, because the list is
            // read again from the database.
            this.SelIndikator = null;
            this.GrundlagenVM.VwTeamIndikatoren = new TeamIndikatorAnzeigeView();
            this.GrundlagenVM.VwTeamIndikatoren.DataContext = this;
        }

        /// <summary>
        /// Command zur Speicherung eines Team-Indikators
        /// </summary>
        private DelegateCommand _speIndikatorCommand;
        /// <summary>
        /// Command zur Speicherung eines Team-Indikators
        /// </summary>
        public ICommand SpeIndikatorCommand
        {
            get
            {
                if (_speIndikatorCommand == null)
                    _speIndikatorCommand = new DelegateCommand(SpeIndikatorExecuted, SpeIndikatorCanExecute, false);
                return _speIndikatorCommand;
            }
        }
        /// <summary>
        /// Can-Execute-Methode des Commands zur Speicherung eines Team-Indikators
        /// </summary>
        /// <returns>Rückgabe</returns>
        public bool SpeIndikatorCanExecute() {
            // Saving needs an area, a non-blank description and a Sortierung greater than 0.
            // WertMin, WertMax and Ziel are not checked here.
            return (SelIndikator != null) && (SelIndikator.Bereich != '\0') && (!String.IsNullOrWhiteSpace(SelIndikator.Beschreibung)) && (SelIndikator.Sortierung.HasValue && (SelIndikator.Sortierung > 0));
        }
        /// <summary>
        /// Execute-Methode des Commands zur Speicherung eines Team-Indikators
        /// </summary>
        public void SpeIndikatorExecuted()
        {
            using (ScorecardDataContext dataContext = new ScorecardDataContext())
            {
                // The row is looked up by ID in a fresh context. The values are then copied field
                // by field, because SelIndikator is not tracked by this context.
                TeamIndikatoren indikator = dataContext.TeamIndikatoren.SingleOrDefault(e => (e.TeamIndID == this.SelIndikator.TeamIndID));
                if (indikator == null)
                    indikator = new TeamIndikatoren();
                // The area is looked up again in this context, so the association points to an
                // entity tracked by the same context that submits.
                indikator.Bereiche = dataContext.Bereiche.SingleOrDefault(e => (e.Bereich == this.SelIndikator.Bereich));
                indikator.Beschreibung = this.SelIndikator.Beschreibung;
                indikator.Interpretationshilfe = this.SelIndikator.Interpretationshilfe;
                indikator.WertMin = this.SelIndikator.WertMin;
                indikator.WertMax = this.SelIndikator.WertMax;
                indikator.Ziel = this.SelIndikator.Ziel;
                indikator.Sortierung = this.SelIndikator.Sortierung;
                indikator.IstProzent = this.SelIndikator.IstProzent;
                dataContext.SubmitChanges();
            }
            ((MainWindowViewModel)Application.Current.MainWindow.DataContext).StatusText = "Indikator \"" + this.SelIndikator.Beschreibung + "\" gespeichert";
            // The selection is cleared only after the status text has read its description.
            this.SelIndikator = null;
            // The form entry is reset after every successful save, so it shows the changed
            // indicator.
            this.GrundlagenVM.aktualisiereFormEingabeVM();
            this.GrundlagenVM.VwTeamIndikatoren = new TeamIndikatorAnzeigeView();
            this.GrundlagenVM.VwTeamIndikatoren.DataContext = this;
        }

        /// <summary>
        /// Command zur Löschung eines Team-Indikators
        /// </summary>
        private DelegateCommand _loeIndikatorCommand;
        /// <summary>
        /// Command zur Löschung eines Team-Indikators
        /// </summary>
        public ICommand LoeIndikatorCommand
        {
            get
            {
                if (_loeIndikatorCommand == null)
                    _loeIndikatorCommand = new DelegateCommand(LoeIndikatorExecuted, LoeIndikatorCanExecute, false);
                return _loeIndikatorCommand;
            }
        }
        /// <summary>
        /// Can-Execute-Methode des Commands zur Löschung eines Team-Indikators
        /// </summary>
        /// <returns>Rückgabe</returns>
        public bool LoeIndikatorCanExecute()
        {
            return ((SelIndikator != null) && (SelIndikator.TeamIndID > 0));
        }
        /// <summary>
        /// Execute-Methode des Commands zur Löschung eines Team-Indikators
        /// </summary>
        public void LoeIndikatorExecuted()
        {
            using (ScorecardDataContext dataContext = new ScorecardDataContext())
            {
                // If the row is already gone, nothing is deleted and no message is shown. The view
                // is still reset below.
                TeamIndikatoren indikator = dataContext.TeamIndikatoren.SingleOrDefault(e => (e.TeamIndID == this.SelIndikator.TeamIndID));
                if (indikator != null)
                {
                    dataContext.TeamIndikatoren.DeleteOnSubmit(indikator);
                    try
                    {
                        // A SqlException, such as a delete rejected while forms still refer to the
                        // indicator, is shown to the user and not rethrown. Other exception types
                        // propagate.
                        dataContext.SubmitChanges();
                        ((MainWindowViewModel)Application.Current.MainWindow.DataContext).StatusText = "Indikator \"" + indikator.Beschreibung + "\" gelöscht";
                    }
                    catch (System.Data.SqlClient.SqlException)
                    {
                        MessageBox.Show("Indikator \"" + indikator.Beschreibung + "\" konnte nicht gelöscht werden! Möglicherweise existieren noch Formulare zu diesem Indikator, welche zuerst gelöscht werden müssen.", "Indikator nicht gelöscht!", MessageBoxButton.OK, MessageBoxImage.Stop);
                    }
                }
            }
            // Reached whether the delete succeeded, failed or found no row, so the display view is
            // always restored.
            this.SelIndikator = null;
            this.GrundlagenVM.aktualisiereFormEingabeVM();
            this.GrundlagenVM.VwTeamIndikatoren = new TeamIndikatorAnzeigeView();
            this.GrundlagenVM.VwTeamIndikatoren.DataContext = this;
        }

        public override void FireAllPropertyChanged()
        {
            // Announcing the list makes bindings read it again, which runs a new database query.
            this.OnPropertyChanged("LstTeamIndikatoren");
        }
    }
}
