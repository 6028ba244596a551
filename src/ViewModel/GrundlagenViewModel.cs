/*
 * Builds the four settings views (teams, house indicators, team indicators, periods) once in the
 * constructor, each paired with a new view model whose GrundlagenVM property points back to this
 * instance. The Vw properties expose those controls for binding and raise change notification when
 * a control is replaced. A lazily created command moves the main window to its Grundlagen tab and
 * sets the status text. aktualisiereFormEingabeVM finds the form-entry control by name in the main
 * window and tells its view model to start a new form.
 */
using System.Windows.Controls;
using System.Windows;

using PeltaNor.Alrerio.Scorecard.View;

namespace PeltaNor.Alrerio.Scorecard.ViewModel
{
    public class GrundlagenViewModel : ViewModelBase
    {

        #region "UserControls managen"

        // UserControl, die die View mit den Einstellungsmenues zum konfigurieren von Scorecards etc. darstellen
        private UserControl _vwTeams;
        private UserControl _vwHausIndikatoren;
        private UserControl _vwTeamIndikatoren;
        private UserControl _vwZeitraeume;

        #endregion

        // Konstruktor
        public GrundlagenViewModel()
        {
            // Zuordnen des Controls mit der Teamanzeige

            _vwTeams = new TeamAnzeigeView();
            // Each block follows the same order: create the view, create its view model, set the
            // back-reference, then make it the DataContext, so the reference is already set when
            // the view's bindings read the view model.
            TeamViewModel myTeamVM = new TeamViewModel();
            myTeamVM.GrundlagenVM = this;
            _vwTeams.DataContext = myTeamVM;

            _vwHausIndikatoren = new HausIndikatorAnzeigeView();
            HausIndikatorenViewModel myHsIndVM = new HausIndikatorenViewModel();
            myHsIndVM.GrundlagenVM = this;
            _vwHausIndikatoren.DataContext = myHsIndVM;

            _vwTeamIndikatoren = new TeamIndikatorAnzeigeView();
            TeamIndikatorenViewModel myTmIndVM = new TeamIndikatorenViewModel();
            myTmIndVM.GrundlagenVM = this;
            _vwTeamIndikatoren.DataContext = myTmIndVM;

            _vwZeitraeume = new ZeitraumAnzeigeView();
            ZeitraumViewModel myZeitVM = new ZeitraumViewModel();
            myZeitVM.GrundlagenVM = this;
            _vwZeitraeume.DataContext = myZeitVM;

        }

        #region "User Controls"

        // Properties
        public UserControl VwTeams
        {
            get { return _vwTeams; }
            set
            {
                // The string passed to OnPropertyChanged must match the property name exactly, or
                // bound views will not pick up the new control.
                _vwTeams = value;
                OnPropertyChanged("VwTeams");
            }
        }

        public UserControl VwHausIndikatoren
        {
            get { return _vwHausIndikatoren; }
            set
            {
                _vwHausIndikatoren = value;
                OnPropertyChanged("VwHausIndikatoren");
            }
        }

        public UserControl VwTeamIndikatoren
        {
            get { return _vwTeamIndikatoren; }
            set
            {
                _vwTeamIndikatoren = value;
                OnPropertyChanged("VwTeamIndikatoren");
            }
        }

        public UserControl VwZeitraeume
        {
            get { return _vwZeitraeume; }
            set 
            { 
                _vwZeitraeume = value;
                OnPropertyChanged("VwZeitraeume");
            }
        }

        #endregion

        #region "Publishing Commands"

        /// <summary>
        /// Created on the first read of NeuGrundlagenCommand and reused on every later read, so
        /// bindings share one command instance.
        /// </summary>
        private DelegateCommand _neuGrundlagenCommand;
        public System.Windows.Input.ICommand NeuGrundlagenCommand
        {
            get
            {
                if (_neuGrundlagenCommand == null)
                {
                    _neuGrundlagenCommand = new DelegateCommand(
                        () => this.NeuGrundlagenExecuted(),
                        () => this.NeuGrundlagenCanExecute(),
                        false
                        );
                }
                return _neuGrundlagenCommand;
            }
        }

        public bool NeuGrundlagenCanExecute()
        {
            // Always true, so the command is never disabled.
            return true;
        }

        /// <summary>
        /// Gets the main window's view model by casting its DataContext; only the tab change is
        /// guarded by the null check.
        /// </summary>
        public void NeuGrundlagenExecuted()
        {
            // Wechsel auf Beurteilungstab
            MainWindowViewModel mainVM = System.Windows.Application.Current.MainWindow.DataContext as MainWindowViewModel;
            if (mainVM != null)
            {
                // Index 1 is the Grundlagen tab.
                mainVM.TabIndex = 1;
            }

            // Statustext setzen
            mainVM.StatusText = "Grundlagen festlegen";
        }

        #endregion

        /// <summary>
        /// Looks up the control by its XAML name "formEingabeView"; if the control is missing or
        /// its DataContext is not a FormEingabeViewModel, the method does nothing.
        /// </summary>
        public void aktualisiereFormEingabeVM()
        {
            // Aktualisierung der Tabanzeige - damit ins aufrufende FormEingabeViewModel gesprungen werden kann, muss hier die direkte Verlinkung
            // gesucht werden, da auf anderem Wege nicht auf den DataContext zugegriffen werden kann.
            UserControl formEingabeControl = System.Windows.Application.Current.MainWindow.FindName("formEingabeView") as UserControl;
            if (formEingabeControl != null)
            {
                FormEingabeViewModel formEingabeVM = formEingabeControl.DataContext as FormEingabeViewModel;
                if (formEingabeVM != null)
                {
                    formEingabeVM.NeuFormular();
                }
            }
        }
    }
}
