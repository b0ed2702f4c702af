// A plain stand-in for the smart-card reader library, written for this project.
// This machine has no PC/SC readers: the manager lists no reader, finds no card and never raises
// a reader event. A card object can still be made for a reader name and ATR (as the library
// hands one out), but it holds no certificates.
using System;
using System.Security.Cryptography.X509Certificates;

namespace BspConsulting.Security.SmartCards
{
    public enum ReaderState
    {
        Uninitialized,
        Inserted,
        Removed,
        Ejected,
        Unknown
    }

    public class SmartCardReaderStateChangedEventArgs : EventArgs
    {
        public SmartCardReaderStateChangedEventArgs(string readerName, string cardAtr, ReaderState state)
        {
            ReaderName = readerName;
            CardAtr = cardAtr;
            State = state;
        }

        public string CardAtr { get; }
        public string ReaderName { get; }
        public ReaderState State { get; }
    }

    public class X509SmartCardCertificate2 : X509Certificate2
    {
    }

    public class SmartCardReader
    {
        public SmartCardReader(string name) { Name = name; }

        public string Name { get; }

        public bool IsCardInserted => false;
    }

    public class SmartCard : IDisposable
    {
        public SmartCard(string reader, string atr, params string[] names)
        {
            Reader = reader;
            ATR = atr;
            Names = names ?? new string[0];
        }

        public string ATR { get; }
        public string[] Names { get; }
        public string Reader { get; }

        public event EventHandler Ejected;

        public X509SmartCardCertificate2[] GetAvailableCertificates() => new X509SmartCardCertificate2[0];

        public void Dispose()
        {
            Ejected = null;
        }
    }

    public class SmartCardManager : IDisposable
    {
        private SmartCardManager() { }

        public static SmartCardManager GetManager() => new SmartCardManager();

        public event EventHandler<SmartCardReaderStateChangedEventArgs> ReaderStateChanged;

        public string[] GetAvailableReaders() => new string[0];

        public SmartCard GetCard(string reader) => null;

        public SmartCardReader GetReader(string reader) => null;

        public void Dispose()
        {
            ReaderStateChanged = null;
        }
    }
}
