using System;
using System.ComponentModel;
using DVR_Portal_2_0.Interfaces;
using DVR_Portal_2_0.Models;

namespace DVR_Portal_2_0.ViewModels
{
    /// <summary>
    /// Base of the portal's view models: change notification, the DVR model they show, the settings store,
    /// the request to close a dialog, and the hooks called when a register group has been read from the DVR.
    /// </summary>
    public abstract class ViewModelBase : INotifyPropertyChanged
    {
        protected DVR _dvr;

        private RegulatorType _dvrType = RegulatorType.DVR2500;

        public event PropertyChangedEventHandler PropertyChanged;

        public event EventHandler RequestClose;

        public virtual string Name { get; protected set; }

        public RegulatorType DVRType
        {
            get { return _dvrType; }
            set
            {
                _dvrType = value;
                OnPropertyChanged(nameof(DVRType));
            }
        }

        protected static ISettings Storage => SettingsManager.Instance;

        protected virtual void OnPropertyChanged(string propertyName)
        {
            PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
        }

        protected virtual void OnRequestClose()
        {
            RequestClose?.Invoke(this, EventArgs.Empty);
        }

        protected virtual void SetupCommands()
        {
        }

        // A register group has been read: by default every value the view shows is refreshed.
        public virtual void Group0x10XXChanged() => OnPropertyChanged(string.Empty);

        public virtual void Group0x11XXChanged() => OnPropertyChanged(string.Empty);

        public virtual void Group0x20XXChanged(bool refreshAll) => OnPropertyChanged(string.Empty);

        public virtual void Group0x30XXChanged() => OnPropertyChanged(string.Empty);

        public virtual void Group0x31XXChanged() => OnPropertyChanged(string.Empty);

        public virtual void Group0x40XXChanged() => OnPropertyChanged(string.Empty);

        public virtual void Group0x54XXChanged() => OnPropertyChanged(string.Empty);

        public virtual void Group0x63XXChanged() => OnPropertyChanged(string.Empty);
    }
}
