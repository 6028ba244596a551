using System;
using System.IO;
using System.Windows.Input;
using System.Diagnostics;
using PeltaNor.Alrerio.Scorecard.Model;

namespace PeltaNor.Alrerio.Scorecard.ViewModel
{
    /// <summary>
    /// Start page commands. The command parameter names the document or link to open.
    /// </summary>
    public class StartViewModel : ViewModelBase
    {
        private RelayCommand<string> _oefDokumentCommand;
        /// <summary>
        /// Command zum öffnen der verfügbaren Dokumente
        /// </summary>
        public ICommand OefDokumentCommand
        {
            get
            {
                if (_oefDokumentCommand == null)
                    _oefDokumentCommand = new RelayCommand<string>(OefDokumentExecuted, param => this.OefDokumentCanExecute());
                return _oefDokumentCommand;
            }
        }
        /// <summary>
        ///  Can-Execute-Methode der Command zum öffnen der verfügbaren Dokumente
        /// </summary>
        /// <returns>Rückgabe</returns>
        public bool OefDokumentCanExecute() { return true; }
        /// <summary>
        /// Execute-Methode des Command zum öffnen der verfügbaren Dokumente
        /// </summary>
        public void OefDokumentExecuted(string dokument)
        {
            // BaseDirectory ends with a separator, so GetDirectoryName only removes that
            // separator. Example: "C:\App\" gives "C:\App".
            string path = Path.GetDirectoryName(AppDomain.CurrentDomain.BaseDirectory);
            string dateiPath = Path.Combine(path, "Docs");
            // The file is opened with the program associated with its type. A missing file raises
            // an exception that is not caught here.
            Process.Start(dateiPath + @"\" + dokument);
        }


        private RelayCommand<string> _oefLinkCommand;
        /// <summary>
        /// Command zum öffnen der verfügbaren Webseiten
        /// </summary>
        public ICommand OefLinkCommand
        {
            get
            {
                if (_oefLinkCommand == null)
                    _oefLinkCommand = new RelayCommand<string>(OefLinkExecuted, param => this.OefLinkCanExecute());
                return _oefLinkCommand;
            }
        }
        /// <summary>
        ///  Can-Execute-Methode der Command zum öffnen der verfügbaren Webseiten
        /// </summary>
        /// <returns>Rückgabe</returns>
        public bool OefLinkCanExecute() { return true; }
        /// <summary>
        /// Execute-Methode des Command zum öffnen der verfügbaren Webseiten
        /// </summary>
        public void OefLinkExecuted(string link)
        {
            // The link is passed to the shell unchanged, so a web address opens in the default
            // browser.
            ProcessStartInfo sInfo = new ProcessStartInfo(link);
            Process.Start(sInfo);
        }
    }
}
