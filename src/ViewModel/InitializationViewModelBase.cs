/*
 * Base for view models that implement INotifyPropertyChanged, raising a notification only for
 * names that match a real property of the instance.
 */
#region USING DIRECTIVES

using System.ComponentModel;

#endregion USING DIRECTIVES

namespace Initialization.ViewModel
{
    public class InitializationViewModelBase : INotifyPropertyChanged
    {
        #region INotifyPropertyChanged Implementation

        public event PropertyChangedEventHandler PropertyChanged;

        /// <summary>
        /// To verify a property name
        /// </summary>
        /// <param name="propertyName"></param>
        /// <returns></returns>
        public bool VerifyPropertyName(string propertyName)
        {
            // TypeDescriptor looks the name up among the instance's properties, so an unknown or
            // misspelled name returns false.
            if (TypeDescriptor.GetProperties(this)[propertyName] == null)
            {
                return false;
            }
            else
                return true;
        }

        /// <summary>
        /// Raises PropertyChanged notification
        /// </summary>
        /// <param name="propertyName"></param>
        protected virtual void OnPropertyChanged(string propertyName)
        {
            // An unknown name is dropped without raising anything.
            if (!VerifyPropertyName(propertyName)) return;
            // Copying the delegate first means a handler removed on another thread after the null
            // check cannot cause a call through null.
            PropertyChangedEventHandler handler = PropertyChanged;

            if (handler == null)
                return;
            var e = new PropertyChangedEventArgs(propertyName);
            handler(this, e);
        }

        #endregion INotifyPropertyChanged Implementation
    }
}
