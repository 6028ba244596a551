using System.Windows;
using System.Windows.Controls;
using PeltaNor.Alrerio.Scorecard.ViewModel;

namespace PeltaNor.Alrerio.Scorecard.View
{
    /// <summary>
    /// Interaktionslogik für MainWindow.xaml
    /// </summary>
    public partial class MainWindow : Window
    {
        public MainWindow()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Eventhandler zum Ereignis "SelectionChanged" der Tabs: die Listen des gewählten Tabs
        /// und des Hauptfensters werden neu gelesen.
        /// </summary>
        /// <param name="sender">Sender</param>
        /// <param name="e">Event-Argument</param>
        private void TabControl_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            // Auswahlwechsel in Listen der Tabs steigen bis hierher auf.
            if (e.OriginalSource != sender) return;
            TabItem tab = ((TabControl)sender).SelectedItem as TabItem;
            FrameworkElement inhalt = tab != null ? tab.Content as FrameworkElement : null;
            ViewModelBase tabVM = inhalt != null ? inhalt.DataContext as ViewModelBase : null;
            if (tabVM != null) tabVM.FireAllPropertyChanged();
            ((ViewModelBase)DataContext).FireAllPropertyChanged();
        }

        /// <summary>
        /// Eventhandler zum Ereignis "Scorecard-Dokument" des Menüs "Bearbeiten"
        /// </summary>
        /// <param name="sender">Sender</param>
        /// <param name="e">Event-Argument</param>
        private void MenuScorecardDokument_Click(object sender, RoutedEventArgs e)
        {
            new AlrerioScorecard { Owner = this }.Show();
        }
    }
}
