using DVR_Portal_2_0.Messages;
using DVR_Portal_2_0.Models;
using DVR_Portal_2_0.ViewModels;
using DvrSimulator;
using GalaSoft.MvvmLight.Messaging;
using Xunit;

namespace DVR_Portal_2_0.Tests
{
    public class SetupDialogTests
    {
        [Fact]
        public void CommPortSetupStoresTheChoiceOnOKAndDropsItOnCancel()
        {
            SettingsFile.ReadAll();
            var comm = new CommViewModel(new SimulatedDvr(new DVR2500()));
            var setup = new CommPortSetupViewModel(comm);
            var closed = 0;
            setup.RequestClose += (s, e) => closed++;
            var stored = comm.DataBits;

            setup.DataBits = 5;
            setup.CancelCommand.Execute(null);
            Assert.Equal(stored, comm.DataBits);
            Assert.Equal(stored, setup.DataBits);

            setup.DataBits = 5;
            setup.OKCommand.Execute(null);
            Assert.Equal(5, comm.DataBits);
            Assert.Equal(2, closed);
            comm.DataBits = stored;
        }

        [Fact]
        public void LoginPutsThePasswordWholeInTheDvrModelAndAsksForItsWrite()
        {
            var dvr = new DVR2500();
            var login = new LoginViewModel(dvr);
            var logins = 0;
            Messenger.Default.Register<PropertyChangedMessage>(this, m => { if (m.Name == "Login") logins++; });

            login.Password = "longpass";
            login.OKCommand.Execute(null);
            login.Password = "abc";
            login.OKCommand.Execute(null);

            Assert.Equal("abc", dvr.USER_PASSWORD);
            Assert.Equal(2, logins);
        }
    }
}
