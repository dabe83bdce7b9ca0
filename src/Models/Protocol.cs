/*
 * Defines the abstract register protocol that sits on a communication device, held as a
 * CommViewModel. Subclasses read a run of registers into a two-dimensional byte array and write
 * one back from a start address. They also report connection state, comm error text, device
 * status, error code and how many commands were sent.
 */
using System;
using DVR_Portal_2_0.ViewModels;

namespace DVR_Portal_2_0.Models
{
    public abstract class Protocol : IDisposable
    {
        public abstract CommViewModel CommDevice { get; set; }
        public abstract bool IsConnected { get; }
        public abstract String CommErrorMessage { get; }
        public abstract String DeviceStatus { get; }
        public abstract byte ErrorCode {get;}
        public abstract bool ErrorMessageReceived { get; }
        public abstract int NumberOfCommandsSent { get; }

        public abstract bool Connect();
        public abstract bool Disconnect();
        public abstract byte[,] Read(ushort RegisterStartAddress, ushort NumberOfRegistersToRead);
        public abstract bool Write(ushort RegisterStartAddress, byte[,] DataToWrite);
        public abstract void Dispose();

        public abstract void UpdateDeviceStatus(String Status);
    }
}
