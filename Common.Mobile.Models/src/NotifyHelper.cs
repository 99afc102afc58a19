using System.ComponentModel;
using System.Runtime.CompilerServices;

namespace Common.Mobile.Models
{
    /// <summary>
    /// Base of the bindable models. OnPropertyChanged with no name raises the change for the
    /// calling property.
    /// </summary>
    public class NotifyHelper : INotifyPropertyChanged
    {
        public event PropertyChangedEventHandler PropertyChanged;

        protected void OnPropertyChanged([CallerMemberName] string propertyName = null)
        {
            PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
        }
    }
}
