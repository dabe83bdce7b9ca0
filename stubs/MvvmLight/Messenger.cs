// Stand-in for GalaSoft.MvvmLight.Messaging.Messenger (MvvmLightLibs is not served here).
// Only Default, Register<T>(recipient, action) and Send<T>(message) are called; CommunityToolkit.Mvvm's
// WeakReferenceMessenger does the work, so a recipient is held weakly, as in MvvmLight.
using System;
using CommunityToolkit.Mvvm.Messaging;

namespace GalaSoft.MvvmLight.Messaging
{
    public class Messenger
    {
        private readonly IMessenger _messenger = new WeakReferenceMessenger();

        public static Messenger Default { get; } = new Messenger();

        public void Register<TMessage>(object recipient, Action<TMessage> action) where TMessage : class
        {
            _messenger.Register<object, TMessage>(recipient, (r, message) => action(message));
        }

        public void Send<TMessage>(TMessage message) where TMessage : class
        {
            _messenger.Send(message);
        }
    }
}
