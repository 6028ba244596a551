/*
 * View model for browsing forms (Formulare), optionally filtered by a selected team. The team and
 * form lists query the database on every read, and setting SelTeam signals the form list and the
 * filter button's visibility so they are re-evaluated. Edit and new commands find
 * FormEingabeViewModel through the element named formEingabeView in the main window, hand it a
 * form, and switch to tab index 2. FireAllPropertyChanged signals both database-backed lists
 * again.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using PeltaNor.Alrerio.Scorecard.Model;
using PeltaNor.Alrerio.Scorecard.View;

namespace PeltaNor.Alrerio.Scorecard.ViewModel
{
    public class FormAnzeigeViewModel : ViewModelBase
    {
        #region Datapart
        /// <summary>
        /// Each read opens a new context and runs a new query. ToList materializes the teams before
        /// the context is disposed.
        /// </summary>
        public List<Teams> LstTeams
        {
            get
            {
                using (ScorecardDataContext dbCtxt = new ScorecardDataContext())
                {
                    return dbCtxt.Teams.ToList(); 
                }
            }
        }

        private Teams _selTeam;
        public Teams SelTeam
        {
            get { return _selTeam; }
            set
            {
                // The form list and the filter button's visibility both depend on the team, so
                // they are signalled too.
                _selTeam = value;
                OnPropertyChanged("SelTeam");
                OnPropertyChanged("LstFormulare");
                OnPropertyChanged("LoeFilterVisible");
            }
        }
        private Formulare _selFormular;
        public Formulare SelFormular
        {
            get { return _selFormular; }
            set
            {
                _selFormular = value;
                OnPropertyChanged("SelFormular");
            }
        }

        /// <summary>
        /// Each read builds a new collection inside the context, so the query runs before disposal.
        /// Team, period, form goals and their goals are loaded with each form so they can be read
        /// afterwards.
        /// </summary>
        public ObservableCollection<Formulare> LstFormulare
        {
            get
            {
                using (ScorecardDataContext dbCtxt = new ScorecardDataContext())
                {
                    var loadOptions = new System.Data.Linq.DataLoadOptions();
                    loadOptions.LoadWith<Formulare>(e => e.Teams);
                    loadOptions.LoadWith<Formulare>(e => e.Zeitraeume);
                    loadOptions.LoadWith<Formulare>(e => e.FormularZiele);
                    loadOptions.LoadWith<FormularZiele>(e => e.Ziele);
                    dbCtxt.LoadOptions = loadOptions;

                    // With a team selected, only its forms are returned (matched by TeamID);
                    // without one, all forms are returned.
                    if(SelTeam != null)
                    {
                        return new ObservableCollection<Formulare>(dbCtxt.Formulare.Where(e => e.TeamID == SelTeam.TeamID));
                    }

                    return new ObservableCollection<Formulare>(dbCtxt.Formulare);
                }
            }
        }
        #endregion

        #region Command LoeFilter

        /// <summary>
        /// Bindable command for delete filter of team button
        /// </summary>
        private DelegateCommand _loeFilter;

        public ICommand LoeFilter
        {
            get
            {
                if (_loeFilter == null)
                {
                    _loeFilter = new DelegateCommand(
                    LoeFilterExecuted,
                    LoeFilterCanExecute);
                }

                return _loeFilter;
            }
        }

        /// <summary>
        /// Deletes the filter
        /// </summary>
        public void LoeFilterExecuted()
        {
            // Goes through the setter, so the form list and visibility are signalled and all forms
            // are shown.
            SelTeam = null;
        }

        /// <summary>
        /// Returns true if delete filter is possebled
        /// </summary>
        /// <returns>True if an Team is selected, false otherwise</returns>
        public bool LoeFilterCanExecute()
        {
            // Enabled only when a team filter is set.
            return SelTeam != null;
        }

        /// <summary>
        /// Hidden rather than Collapsed, so the button keeps its layout space while invisible.
        /// </summary>
        public Visibility LoeFilterVisible
        {
            get
            {
                if (!LoeFilterCanExecute())   
                {
                    return Visibility.Hidden;
                }
                return Visibility.Visible;
            }
        }
        #endregion

        #region Command BeaFormularCommand
        /// <summary>
        /// Bindable command for edit form button
        /// </summary>
        private DelegateCommand _beaFormularCommand;

        public ICommand BeaFormularCommand
        {
            get
            {
                if (_beaFormularCommand == null)
                {
                    _beaFormularCommand = new DelegateCommand(
                    BeaFormularExecuted,
                    BeaFormularCanExecute);
                }

                return _beaFormularCommand;
            }
        }

        /// <summary>
        /// Returns true if a form is selected.
        /// </summary>
        /// <returns>True if a Formular is selected, false otherwise</returns>
        public Boolean BeaFormularCanExecute()
        {
            // Edit requires a selected form, so SelFormular is non-null when the execute method
            // reads its FormID.
            return SelFormular != null;
        }

        /// <summary>
        /// Opens the selected form for editing
        /// </summary>
        public void BeaFormularExecuted()
        {
            // If the view or its view model is not found, no form is loaded, but the tab is still
            // switched below.
            UserControl vwFormEingabe = App.Current.MainWindow.FindName("formEingabeView") as UserControl;
            if (vwFormEingabe != null)
            {
                FormEingabeViewModel fEingVM = vwFormEingabe.DataContext as FormEingabeViewModel;
                if (fEingVM != null)
                {
                    fEingVM.setFormular(SelFormular.FormID);
                }
            }

            // in Tab wechseln
            MainWindowViewModel vM = App.Current.MainWindow.DataContext as MainWindowViewModel;
            if (vM != null) vM.TabIndex = 2;
        }
        #endregion

        #region Command NeuFormularCommand
        /// <summary>
        /// Start a new form
        /// </summary>
        public ICommand NeuFormularCommand
        {
            get
            {
                if (_neuFormularCommand == null)
                {
                    _neuFormularCommand = new DelegateCommand(
                    NeuFormularExecuted,
                    NeuFormularCanExecute);
                }

                return _neuFormularCommand;
            }
        }
        /// <summary>
        /// Returns true if this command can execute at the time.
        /// </summary>
        /// <returns>Always true</returns>
        public Boolean NeuFormularCanExecute()
        {
            return true;
        }

        /// <summary>
        /// Hier wird die Wertung neu eingegeben
        /// </summary>
        public void NeuFormularExecuted()
        {
            UserControl vwFormEingabe = App.Current.MainWindow.FindName("formEingabeView") as UserControl;
            if (vwFormEingabe != null)
            {
                FormEingabeViewModel fEingVM = vwFormEingabe.DataContext as FormEingabeViewModel;
                if (fEingVM != null)
                {
                    // The input view model gets an empty form first, and neuDbctx is called on it
                    // after that.
                    fEingVM.SelFormular = new Formulare();
                    fEingVM.neuDbctx();
                }
            }

            ((MainWindowViewModel)App.Current.MainWindow.DataContext).StatusText = "Neues Formular";
            // in Tab wechseln
            MainWindowViewModel vM = App.Current.MainWindow.DataContext as MainWindowViewModel;
            // Switches to tab index 2 only if the main window's DataContext is a
            // MainWindowViewModel.
            if (vM != null) vM.TabIndex = 2;
        }
        private DelegateCommand _neuFormularCommand;
        #endregion

        /// <summary>
        /// Both lists are queried again on their next read; a selected team still filters the form
        /// list.
        /// </summary>
        public override void FireAllPropertyChanged()
        {
            OnPropertyChanged("LstTeams");
            OnPropertyChanged("LstFormulare");
            
        }
    }
}
