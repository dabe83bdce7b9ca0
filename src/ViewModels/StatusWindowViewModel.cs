namespace DVR_Portal_2_0.ViewModels
{
    public class StatusWindowViewModel : ViewModelBase
    {
        private string _statusMessage;

        public StatusWindowViewModel()
        {
            Progress = 0;
            StatusMessage = string.Empty;
        }

        public int Progress { get; set; }

        public string StatusMessage
        {
            get
            {
                return _statusMessage;
            }
            set
            {
                _statusMessage = value;
                OnPropertyChanged("StatusMessage");
            }
        }
    }
}
