using System;
using System.IO.Ports;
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
            try
            {
                while (this.IsOpen)
                {
                    if (this.BytesToRead > 0 && this.DataReceived != null)
                    {
                        // The handler reads the port itself and not the event's arguments.
                        this.DataReceived(this, null);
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
