// Stand-in for System.Management (WMI, the Windows management service), which Mono does not
// implement. It answers the two queries UserPanel makes from this machine's serial ports: the
// Plug and Play entities are the ports SerialPort.GetPortNames lists, and a started watcher polls
// that list and raises EventArrived when a port appears (EventType = 2) or goes (EventType = 3).
using System.Collections.Generic;
using System.IO;
using System.IO.Ports;
using System.Linq;
using System.Threading;

namespace System.Management
{
    public class WqlEventQuery
    {
        public string QueryString { get; }

        public WqlEventQuery(string __str_query) { QueryString = __str_query; }
    }

    public class EventArrivedEventArgs : EventArgs
    {
    }

    public delegate void EventArrivedEventHandler(object sender, EventArrivedEventArgs e);

    public class ManagementEventWatcher : IDisposable
    {
        private readonly bool _b_IsArrival;
        private Timer _x_poller;
        private string[] _astr_ports;

        public event EventArrivedEventHandler EventArrived;

        public ManagementEventWatcher(WqlEventQuery __t_query)
        {
            _b_IsArrival = __t_query.QueryString.Replace(" ", "").Contains("EventType=2");
        }

        public void Start()
        {
            _astr_ports = SerialPort.GetPortNames();
            _x_poller = new Timer(vPoll, null, 500, 500);
        }

        public void Stop()
        {
            _x_poller?.Dispose();
            _x_poller = null;
        }

        public void Dispose() { Stop(); }

        private void vPoll(object __t_state)
        {
            string[] astr_now = SerialPort.GetPortNames();
            bool b_changed = _b_IsArrival ? astr_now.Except(_astr_ports).Any() : _astr_ports.Except(astr_now).Any();
            _astr_ports = astr_now;
            if (b_changed)
                EventArrived?.Invoke(this, new EventArrivedEventArgs());
        }
    }

    public class ManagementObject
    {
        private readonly Dictionary<string, object> _t_properties = new Dictionary<string, object>();

        public object this[string __str_property] => _t_properties[__str_property];

        internal ManagementObject(string __str_caption) { _t_properties["Caption"] = __str_caption; }
    }

    public class ManagementObjectSearcher : IDisposable
    {
        public ManagementObjectSearcher(string __str_scope, string __str_query) { }

        /// <summary>
        /// One object per present serial port, captioned "description (port)". The description
        /// is the USB product name the kernel gives, where it has one.
        /// </summary>
        public ManagementObject[] Get()
        {
            return SerialPort.GetPortNames().Select(port =>
            {
                string str_product = "/sys/class/tty/" + Path.GetFileName(port) + "/device/../product";
                string str_desc = File.Exists(str_product) ? File.ReadAllText(str_product).Trim() : "Serial port";
                return new ManagementObject(str_desc + " (" + port + ")");
            }).ToArray();
        }

        public void Dispose() { }
    }
}
