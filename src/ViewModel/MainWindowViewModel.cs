/*
 * View model for the main window: it holds the selected tab index and status text, raising change
 * notifications when they are set. It lists the files in a "Docs" folder next to the application.
 * It also exposes a command that passes a chosen file path to the operating system to open.
 * FireAllPropertyChanged re-raises the notifications for all three bound properties at once.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Input;
using PeltaNor.Alrerio.Scorecard.Model;
using PeltaNor.Alrerio.Scorecard.Business;
using System.IO;

namespace PeltaNor.Alrerio.Scorecard.ViewModel
{
    /// <summary>
    /// Modelklasse für MainWindow.
    /// </summary>
    public class MainWindowViewModel : ViewModelBase
    {
        #region private Felder

        private Int32 _tabIndex;

        private String _statusText;

        private RelayCommand<String> _oefDokumentCommand;

        #endregion

        #region Konstruktor

        /// <summary>
        /// Konstruktor
        /// </summary>
        public MainWindowViewModel()
        {
            _tabIndex = 0;
            // Initial text shown in the status bar until a caller sets StatusText.
            _statusText = "Alrerio - Scorecard";
        }

        #endregion

        #region Öffentliche Properties

        public Int32 TabIndex
        {
            get { return _tabIndex; }
            set
            {
                _tabIndex = value;
                OnPropertyChanged("TabIndex");
            }
        }

        public String StatusText
        {
            get { return _statusText; }
            set
            {
                _statusText = value;
                OnPropertyChanged("StatusText");
            }

        }

        public List<String> LstDokumente
        {
            get
            {
                // BaseDirectory ends with a separator, so GetDirectoryName returns the folder
                // itself, e.g. "C:\App\" becomes "C:\App", giving "C:\App\Docs".
                String appPath = Path.GetDirectoryName(AppDomain.CurrentDomain.BaseDirectory);
                String lp = Path.Combine(appPath, "Docs");
                // The folder is read again on every get, so the list reflects its current
                // contents. A missing Docs folder makes GetFiles throw.
                return Directory.GetFiles(lp).ToList<String>();
            }
        }

        /// <summary>
        /// Liefert das Command zum Öffnen eines Dokuments.
        /// </summary>
        public ICommand OefDokumentCommand
        {
            get
            {
                // Created on first access and reused afterwards, so bindings always see the same
                // command instance.
                if (_oefDokumentCommand == null)
                    _oefDokumentCommand = new RelayCommand<String>(param => OefDokumentExecuted(param),
                                             param => OefDokumentCanExecute());
                return _oefDokumentCommand;
            }
        }

        #endregion

        #region Öffentliche Methoden

        /// <summary>
        /// Gibt an, ob ein Dokument geöffnet werden kann.
        /// </summary>
        public Boolean OefDokumentCanExecute()
        {
            return true;
        }

        public void OefDokumentExecuted(String dokument)
        {
            // The full path from LstDokumente is passed straight to Process.Start.
            System.Diagnostics.Process.Start(dokument);
        }


        /// <summary>
        /// feuert für alle Properties die OnPropertyChanged Methode
        /// </summary>
        public override void FireAllPropertyChanged()
        {
            OnPropertyChanged("TabIndex");
            OnPropertyChanged("StatusText");
            // LstDokumente has no backing field, so this notification makes bindings re-read the
            // Docs folder.
            OnPropertyChanged("LstDokumente");
        }

        #endregion
    }
}
