using System.Net.NetworkInformation;
using System.Threading.Tasks;

namespace DalvaVo
{
    /// <summary>
    /// The home page's state: the login address, the loading and no-internet layers, and the reload.
    /// </summary>
    public class HomePageVM : ViewModelFirst
    {
        public string URLString => Constants.ApplicationURL;

        string _htmlData;
        public string HTMLData
        {
            get
            {
                return _htmlData;
            }
            set
            {
                _htmlData = value;
                RaisePropertyChanged("HTMLData");
            }
        }

        bool _toggleReload;
        public bool ToggleReload
        {
            get
            {
                return _toggleReload;
            }
            set
            {
                // Each change reloads the web view.
                _toggleReload = value;
                RaisePropertyChanged("ToggleReload");
            }
        }

        bool _isLoading = true;
        public bool IsLoading
        {
            get
            {
                return _isLoading;
            }
            set
            {
                _isLoading = value;
                RaisePropertyChanged("IsLoading");
            }
        }

        bool _hasInternet = true;
        public bool HasInternet
        {
            get
            {
                return _hasInternet;
            }
            set
            {
                _hasInternet = value;
                RaisePropertyChanged("HasInternet");
            }
        }

        /// <summary>
        /// Checks the network again and, with a network, reloads the web view. Runs on the caller's
        /// thread, since views are bound to these values.
        /// </summary>
        protected override Task RefreshData()
        {
            HasInternet = NetworkInterface.GetIsNetworkAvailable();
            if (HasInternet)
            {
                ToggleReload = !ToggleReload;
            }
            return Task.CompletedTask;
        }
    }
}
