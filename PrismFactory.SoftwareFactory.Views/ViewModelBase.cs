/*
 * Base for the wizard page view models: it raises PropertyChanged and answers IDataErrorInfo by
 * running the subclass's DoPropertyValidation for names listed in ValidatedProperties. IsValid
 * fails on the first listed property that reports an error and otherwise defers to
 * DoGlobalValidation, which subclasses may override.
 */
using System;
using System.ComponentModel;

namespace PrismFactory.SoftwareFactory.Views
{
    public abstract class ViewModelBase : INotifyPropertyChanged, IDataErrorInfo
    {
        /// <summary>
        /// Property names matched exactly against the names passed to the indexer; a name not
        /// listed always counts as valid.
        /// </summary>
        protected string[] ValidatedProperties = new string[] { };
        public event PropertyChangedEventHandler PropertyChanged;
        protected abstract void DoPropertyValidation(string propertyName, ref string error);

        protected void OnPropertyChanged(string propertyName)
        {
            if (PropertyChanged != null)
            {
                PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
            }
        }

        #region IDataErrorInfo Members

        public bool IsValid
        {
            get
            {
                foreach (var property in ValidatedProperties)
                {
                    if (GetValidationError(property) != null)
                        return false;
                }
                // The global error text is discarded; only the boolean result matters here.
                string fake = "";
                return DoGlobalValidation(ref fake);
            }
        }
        public string this[string columnName]
        {
            get { return GetValidationError(columnName); }
        }
        public string Error
        {
            // No object-level error is ever reported, so a global failure shows only through
            // IsValid.
            get { return null; }
        }

        #endregion

        protected string GetValidationError(string propertyName)
        {
            if (Array.IndexOf(ValidatedProperties, propertyName) < 0) return null;
            string error = null;
            DoPropertyValidation(propertyName, ref error);
            return error;
        }

        protected virtual bool DoGlobalValidation(ref string error)
        {
            return true;
        }
    }
}
