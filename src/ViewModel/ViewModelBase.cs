using System.ComponentModel;

namespace PeltaNor.Alrerio.Scorecard.ViewModel
{
    /// <summary>
    ///   The base class for all ViewModel classes displayed by components
    ///   of the UI.  This class provides notification of property
    ///   changes that can be consumed by a view.
    /// </summary>
    public abstract class ViewModelBase : INotifyPropertyChanged
    {
        /// <summary>
        ///   Raised when a property used in binding has changed.
        /// </summary>
        public event PropertyChangedEventHandler PropertyChanged;

        /// <summary>
        ///   Raises the <see cref="PropertyChanged"/> event.
        /// </summary>
        /// <param name = "propertyName">
        ///   The name of the property that has changed.
        /// </param>
        public virtual void OnPropertyChanged(string propertyName)
        {
            // The handler is copied to a local first, so a subscriber leaving between the null
            // test and the call cannot cause a null call.
            var handler = PropertyChanged;
            if (handler != null)
            {
                var args = new PropertyChangedEventArgs(propertyName);
                handler(this, args);
            }
        }

        /// <summary>
        /// When overridden, raises the <see cref="PropertyChanged" /> event for all properties.
        /// </summary>
        public virtual void FireAllPropertyChanged()
        {
        }
    }
}
