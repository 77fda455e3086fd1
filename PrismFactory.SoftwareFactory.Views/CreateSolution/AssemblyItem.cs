/*
 * Holds one assembly's file name and a flag for whether that file was found, raising
 * PropertyChanged after each set so bound lists refresh; the Prism assemblies page view model
 * creates and flags these items.
 */
using System.ComponentModel;

namespace PrismFactory.SoftwareFactory.Views.CreateSolution
{
    public class AssemblyItem : INotifyPropertyChanged
    {
        private string name;
        private bool exists;

        public string Name
        {
            get { return name; }
            set
            {
                name = value;
                OnNotifyPropertyCahnged("Name");
            }
        }

        public bool Exists
        {
            get { return exists; }
            set
            {
                exists = value;
                OnNotifyPropertyCahnged("Exists");
            }
        }

        /// <summary>
        /// Raises the event only when a handler is attached, and it fires on every set, even when
        /// the value is unchanged.
        /// </summary>
        private void OnNotifyPropertyCahnged(string propertyName)
        {
            if (PropertyChanged != null)
            {
                PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
            }
        }

        public event PropertyChangedEventHandler PropertyChanged;
    }
}
