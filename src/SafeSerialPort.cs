using System;
using System.IO.Ports;
using System.Reflection;
using System.Threading;

namespace ParameterAssistant
{
    /// <summary>
    /// The serial port Form3 talks to the controller through. While it is open a watcher thread
    /// raises DataReceived whenever bytes wait to be read, because Mono never raises the event of
    /// SerialPort itself.
    /// </summary>
    public class SafeSerialPort : SerialPort
    {
        private Thread _Watcher;

        public new event SerialDataReceivedEventHandler DataReceived;

        public new void Open()
        {
            base.Open();
            this._Watcher = new Thread(this.Watch) { IsBackground = true };
            this._Watcher.Start();
        }

        private void Watch()
        {
            SerialDataReceivedEventArgs e = (SerialDataReceivedEventArgs)Activator.CreateInstance(typeof(SerialDataReceivedEventArgs),
                BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public, null, new object[] { SerialData.Chars }, null);
            try
            {
                while (this.IsOpen)
                {
                    if (this.BytesToRead > 0 && this.DataReceived != null)
                    {
                        this.DataReceived(this, e);
                    }
                    else
                    {
                        Thread.Sleep(5);
                    }
                }
            }
            catch (Exception)
            {
                // The port was closed or lost while it was watched.
            }
        }
    }
}
