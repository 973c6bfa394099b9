// Stands in for the DNC automation server (the controller software that Interop.AlroNix talks to over
// COM). There is no COM on these machines, so this managed object is the connection-point container
// that the library's event providers are handed. It holds a simulated machine (mode, program, errors,
// data values, remote errors); each change of its state calls the matching method of every source
// interface on the sinks advised at its connection points. Events<T>() does what the CLR does on
// Windows when a caller subscribes to a coclass event: it finds the provider through the _Event
// interface's ComEventInterface attribute and creates it with this container.
using System;
using System.Collections.Generic;
using System.IO;
using System.Reflection;
using System.Runtime.InteropServices;
using System.Runtime.InteropServices.ComTypes;
using AlroNix;

namespace DncServer
{
    public sealed class DncMachine : IConnectionPointContainer
    {
        private readonly Dictionary<Guid, DncConnectionPoint> points = new Dictionary<Guid, DncConnectionPoint>();
        private readonly Dictionary<Type, object> providers = new Dictionary<Type, object>();
        private readonly List<ErrorEntry> errors = new List<ErrorEntry>();
        private readonly List<RemoteErrorEntry> remoteErrors = new List<RemoteErrorEntry>();
        private readonly Dictionary<int, object> values = new Dictionary<int, object>();
        private readonly object state = new object();

        public DncMachine()
        {
            // One connection point per source interface that the library has an _Event interface for.
            foreach (var type in typeof(DNC_MODE).Assembly.GetTypes())
            {
                var attribute = (ComEventInterfaceAttribute)Attribute.GetCustomAttribute(type, typeof(ComEventInterfaceAttribute));
                if (attribute != null)
                    points[attribute.SourceInterface.GUID] = new DncConnectionPoint(this, attribute.SourceInterface);
            }
        }

        public DNC_MODE Mode { get; private set; } = DNC_MODE.DNC_MODE_LOCAL;
        public string ProgramPath { get; private set; }
        public DNC_EVT_PROGRAM ProgramState { get; private set; } = DNC_EVT_PROGRAM.DNC_PRG_EVT_SELECT_CLEARED;

        public IList<ErrorEntry> Errors
        {
            get { lock (state) return errors.ToArray(); }
        }

        public IList<RemoteErrorEntry> RemoteErrors
        {
            get { lock (state) return remoteErrors.ToArray(); }
        }

        // The event object of one _Event interface: its provider, created once per machine.
        public TEvents Events<TEvents>() where TEvents : class
        {
            lock (providers)
            {
                object provider;
                if (!providers.TryGetValue(typeof(TEvents), out provider))
                {
                    var attribute = (ComEventInterfaceAttribute)Attribute.GetCustomAttribute(typeof(TEvents), typeof(ComEventInterfaceAttribute));
                    if (attribute == null)
                        throw new ArgumentException(typeof(TEvents).Name + " has no ComEventInterface attribute.");
                    provider = Activator.CreateInstance(attribute.EventProvider, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic,
                        null, new object[] { this }, null);
                    providers.Add(typeof(TEvents), provider);
                }
                return (TEvents)provider;
            }
        }

        public DncConnectionPoint GetConnectionPoint(Type sourceInterface)
        {
            DncConnectionPoint point;
            return points.TryGetValue(sourceInterface.GUID, out point) ? point : null;
        }

        public void FindConnectionPoint(ref Guid riid, out IConnectionPoint ppCP)
        {
            DncConnectionPoint point;
            if (!points.TryGetValue(riid, out point))
                throw new COMException("No connection point for " + riid + ".", DncConnectionPoint.CONNECT_E_NOCONNECTION);
            ppCP = point;
        }

        /// <summary>
        /// A COM IConnectionPointContainer hands back an enumerator over its connection points, but
        /// this stub throws NotSupportedException instead, so a point can be reached only through
        /// FindConnectionPoint or GetConnectionPoint.
        /// </summary>
        public void EnumConnectionPoints(out IEnumConnectionPoints ppEnum)
        {
            throw new NotSupportedException();
        }

        public void SetMode(DNC_MODE mode)
        {
            lock (state)
            {
                if (Mode == mode)
                    return;
                Mode = mode;
            }
            Fire("OnDncModeChanged", mode);
        }

        public void SelectProgram(int channel, string programPath)
        {
            lock (state)
            {
                if (ProgramState == DNC_EVT_PROGRAM.DNC_PRG_EVT_STARTED)
                    throw new InvalidOperationException("A program is running.");
                ProgramPath = programPath;
                ProgramState = DNC_EVT_PROGRAM.DNC_PRG_EVT_SELECTED;
            }
            Fire("OnProgramChanged", channel, DateTime.Now, programPath);
            Fire("OnProgramStatusChanged", DNC_EVT_PROGRAM.DNC_PRG_EVT_SELECTED);
        }

        public void StartProgram()
        {
            SetProgramState(DNC_EVT_PROGRAM.DNC_PRG_EVT_STARTED, DNC_EVT_PROGRAM.DNC_PRG_EVT_SELECTED, DNC_EVT_PROGRAM.DNC_PRG_EVT_STOPPED,
                DNC_EVT_PROGRAM.DNC_PRG_EVT_FINISHED, DNC_EVT_PROGRAM.DNC_PRG_EVT_ERROR_CLEARED);
        }

        public void StopProgram()
        {
            SetProgramState(DNC_EVT_PROGRAM.DNC_PRG_EVT_STOPPED, DNC_EVT_PROGRAM.DNC_PRG_EVT_STARTED);
        }

        public void FinishProgram()
        {
            SetProgramState(DNC_EVT_PROGRAM.DNC_PRG_EVT_FINISHED, DNC_EVT_PROGRAM.DNC_PRG_EVT_STARTED);
        }

        private void SetProgramState(DNC_EVT_PROGRAM next, params DNC_EVT_PROGRAM[] from)
        {
            lock (state)
            {
                if (Array.IndexOf(from, ProgramState) < 0)
                    throw new InvalidOperationException("The program is " + ProgramState + ".");
                ProgramState = next;
            }
            Fire("OnProgramStatusChanged", next);
        }

        // An error stops a running program.
        public ErrorEntry RaiseError(DNC_ERROR_GROUP group, int number, DNC_ERROR_CLASS errorClass, string message, int channel)
        {
            var entry = new ErrorEntry(group, number, errorClass, message, channel);
            bool stopped;
            lock (state)
            {
                errors.Add(entry);
                stopped = ProgramState == DNC_EVT_PROGRAM.DNC_PRG_EVT_STARTED;
                if (stopped)
                    ProgramState = DNC_EVT_PROGRAM.DNC_PRG_EVT_ERROR;
            }
            Fire("OnError", group, number, errorClass, message, channel);
            Fire("OnError2", entry);
            if (stopped)
                Fire("OnProgramStatusChanged", DNC_EVT_PROGRAM.DNC_PRG_EVT_ERROR);
            return entry;
        }

        public bool ClearError(int number, int channel)
        {
            ErrorEntry entry;
            bool programCleared;
            lock (state)
            {
                entry = errors.Find(e => e.Number == number && e.Channel == channel);
                if (entry == null)
                    return false;
                errors.Remove(entry);
                programCleared = errors.Count == 0 && ProgramState == DNC_EVT_PROGRAM.DNC_PRG_EVT_ERROR;
                if (programCleared)
                    ProgramState = DNC_EVT_PROGRAM.DNC_PRG_EVT_ERROR_CLEARED;
            }
            Fire("OnErrorCleared", number, channel);
            Fire("OnErrorCleared2", entry);
            if (programCleared)
                Fire("OnProgramStatusChanged", DNC_EVT_PROGRAM.DNC_PRG_EVT_ERROR_CLEARED);
            return true;
        }

        // A data value of the given handle; subscribers hear only of changed values.
        public void WriteValue(int handle, object value)
        {
            lock (state)
            {
                object old;
                if (values.TryGetValue(handle, out old) && Equals(old, value))
                    return;
                values[handle] = value;
            }
            Fire("OnData", handle, DateTime.Now, value);
        }

        // Writes the machine's state to the file; the event carries 0 or the failure's HRESULT.
        public void CreateServiceFile(string fileName)
        {
            var lines = new List<string>();
            lock (state)
            {
                lines.Add("Mode=" + Mode);
                lines.Add("Program=" + ProgramPath + " " + ProgramState);
                foreach (var e in errors)
                    lines.Add("Error=" + e.Number + " " + e.Class + " " + e.Message);
            }
            int result = 0;
            try
            {
                File.WriteAllLines(fileName, lines);
            }
            catch (Exception ex)
            {
                result = ex.HResult;
            }
            Fire("OnServiceFileCreated", result);
        }

        public RemoteErrorEntry NewRemoteError(int number, string text)
        {
            return new RemoteErrorEntry(this, number, text);
        }

        internal void Raise(RemoteErrorEntry entry)
        {
            lock (state)
            {
                if (!remoteErrors.Contains(entry))
                    remoteErrors.Add(entry);
            }
        }

        internal void Remove(RemoteErrorEntry entry)
        {
            lock (state)
                remoteErrors.Remove(entry);
        }

        // The operator acknowledges a remote error on the machine: an error raised with remove
        // acknowledgement asks its client to remove it, any other is removed at once.
        public bool AcknowledgeRemoteError(int number)
        {
            RemoteErrorEntry entry;
            lock (state)
            {
                entry = remoteErrors.Find(e => e.Number == number);
                if (entry == null)
                    return false;
                if (!entry.WithRemoveAck)
                {
                    remoteErrors.Remove(entry);
                    return true;
                }
            }
            Fire("OnRemoveRequest", entry);
            return true;
        }

        private void Fire(string method, params object[] args)
        {
            foreach (var point in points.Values)
                point.Fire(method, args);
        }
    }

    public sealed class ErrorEntry : JHErrorEntry
    {
        internal ErrorEntry(DNC_ERROR_GROUP group, int number, DNC_ERROR_CLASS errorClass, string message, int channel)
        {
            Group = group;
            Number = number;
            Class = errorClass;
            Message = message;
            Channel = channel;
        }

        public DNC_ERROR_GROUP Group { get; }
        public int Number { get; }
        public DNC_ERROR_CLASS Class { get; }
        public string Message { get; }
        public int Channel { get; }
    }

    public sealed class RemoteErrorEntry : JHRemoteErrorEntry
    {
        private readonly DncMachine machine;

        internal RemoteErrorEntry(DncMachine machine, int number, string text)
        {
            this.machine = machine;
            Number = number;
            Text = text;
        }

        public int Number { get; }
        public string Text { get; }
        public bool WithRemoveAck { get; private set; }

        public void Raise(object varbWithRemoveAck)
        {
            WithRemoveAck = varbWithRemoveAck is bool && (bool)varbWithRemoveAck;
            machine.Raise(this);
        }

        public void Remove()
        {
            machine.Remove(this);
        }
    }
}
