/*
 * Defines the abstract base for a serial-style port link, using the Parity and StopBits types from
 * System.IO.Ports. Subclasses supply the settings, each paired with a list of allowed values, plus
 * connect, disconnect, byte read and write, and an error message. The shared Redim helper resizes
 * byte buffers.
 */
using System;
using System.Linq;
using System.IO.Ports;

namespace DVR_Portal_2_0.Models
{
    public abstract class Comm : IDisposable
    {
        public abstract string[] PortsAvailable { get; }
        public abstract string Port { get; set; }
        public abstract int[] BaudRatesAvailable { get; }
        public abstract int BaudRate { get; set; }
        public abstract UInt16[] DataBitsAvailable { get; }
        public abstract UInt16 DataBits { get; set; }
        public abstract string[] StopBitsAvailable { get; }
        public abstract StopBits StopBits { get; set; }
        public abstract Parity Parity { get; set; }
        public abstract int ReadTimeout { get; set; }
        public abstract int WriteTimeout { get; set; }
        public abstract bool IsConnected { get; }
        public abstract int BytesToRead { get; }
        public abstract Byte[] DataReadFromPort { get; }
        public abstract String ErrorMessage { get; }

        public abstract bool Connect();
        public abstract bool Disconnect();
        public abstract Byte[] Read(int NumberOfBytesToRead);
        public abstract bool Write(Byte[] DataToWrite);
        public abstract void Dispose();

        protected static Array Redim(Array originalArray, int newSize)
        {
            // Builds a new array with the same element type and copies only the first min(old
            // length, newSize) items, so resizing 5 items to 3 keeps items 0 to 2, and resizing 3
            // to 5 leaves the last two items at their default.
            Array newArray = Array.CreateInstance(originalArray.GetType().GetElementType(), newSize);

            Array.Copy(originalArray, 0, newArray, 0, Math.Min(originalArray.Length, newSize));

            return newArray;
        }
    }
}
