using System;
using System.Collections.Generic;
using System.IO;
using AlroNix;
using DncServer;
using Xunit;

namespace WebAccessCNC.Tests
{
    // Each event family through one of the library's providers, created from its _Event interface's
    // ComEventInterface attribute and connected to the stand-in DNC server. A provider's last remove
    // calls Marshal.ReleaseComObject, which fails on a managed connection point, so every test keeps
    // one handler subscribed.
    public class AlroNixEventTests
    {
        [Fact]
        public void ProgramStatusReachesEveryHandlerUntilRemoved()
        {
            var machine = new DncMachine();
            var events = machine.Events<_IJHAutomaticEvents3_Event>();
            var first = new List<DNC_EVT_PROGRAM>();
            var second = new List<DNC_EVT_PROGRAM>();
            // Two distinct delegates, so removing a leaves b subscribed and the remove is never
            // the provider's last.
            _IJHAutomaticEvents_OnProgramStatusChangedEventHandler a = s => first.Add(s), b = s => second.Add(s);
            events.OnProgramStatusChanged += a;
            events.OnProgramStatusChanged += b;

            machine.SelectProgram(1, "O1000.nc");
            machine.StartProgram();
            // a goes after SELECTED and STARTED, so first lacks STOPPED while second has all
            // three; string.Join writes each enum value by its name.
            events.OnProgramStatusChanged -= a;
            machine.StopProgram();

            Assert.Equal("DNC_PRG_EVT_SELECTED DNC_PRG_EVT_STARTED", string.Join(" ", first));
            Assert.Equal("DNC_PRG_EVT_SELECTED DNC_PRG_EVT_STARTED DNC_PRG_EVT_STOPPED", string.Join(" ", second));
        }

        [Fact]
        public void ProgramAndModeHandlersOfOneProviderGetOnlyTheirOwnEvent()
        {
            var machine = new DncMachine();
            var events = machine.Events<_DJHAutomaticEvents_Event>();
            var programs = new List<string>();
            var modes = new List<DNC_MODE>();
            // Handlers of two different events on one provider: each list must hold only its own
            // event, e.g. SetMode must not add to programs.
            events.OnProgramChanged += (channel, time, path) => programs.Add(channel + ":" + path);
            events.OnDncModeChanged += mode => modes.Add(mode);

            machine.SelectProgram(2, "O2000.nc");
            machine.SetMode(DNC_MODE.DNC_MODE_REMOTE);

            Assert.Equal(new[] { "2:O2000.nc" }, programs);
            Assert.Equal(DNC_MODE.DNC_MODE_REMOTE, Assert.Single(modes));
            // The test expects two advised sinks on the dispatch interface's connection point
            // after these two subscriptions, one per event.
            Assert.Equal(2, machine.GetConnectionPoint(typeof(_DJHAutomaticEvents)).SinkCount);
        }

        [Fact]
        public void ErrorsReachEveryHandlerUntilRemoved()
        {
            var machine = new DncMachine();
            var events = machine.Events<_IJHErrorEvents2_Event>();
            var first = new List<string>();
            var second = new List<string>();
            // a records all five arguments and b only the number and text, so each list shows what
            // its handler received.
            _IJHErrorEvents_OnErrorEventHandler a = (g, n, c, text, ch) => first.Add(g + " " + n + " " + c + " " + text + " " + ch);
            _IJHErrorEvents_OnErrorEventHandler b = (g, n, c, text, ch) => second.Add(n + " " + text);
            events.OnError += a;
            events.OnError += b;

            machine.RaiseError(DNC_ERROR_GROUP.DNC_EG_PLC, 700100, DNC_ERROR_CLASS.DNC_EC_ERROR, "Door open", 1);
            // b leaves between the two errors, so second holds only the PLC error while first
            // holds both.
            events.OnError -= b;
            machine.RaiseError(DNC_ERROR_GROUP.DNC_EG_GENERAL, 42, DNC_ERROR_CLASS.DNC_EC_WARNING, "Oil low", 1);

            Assert.Equal(new[] { "DNC_EG_PLC 700100 DNC_EC_ERROR Door open 1", "DNC_EG_GENERAL 42 DNC_EC_WARNING Oil low 1" }, first);
            Assert.Equal(new[] { "700100 Door open" }, second);
        }

        [Fact]
        public void ClearedErrorEntryReachesTheDispatchProvider()
        {
            var machine = new DncMachine();
            var events = machine.Events<_DJHErrorEvents_Event>();
            var cleared = new List<JHErrorEntry>();
            var raised = 0;
            // onError is added and removed while OnErrorCleared2 stays subscribed, so this remove
            // is not the last; raised staying 0 checks that it really detached.
            _DJHErrorEvents_OnErrorEventHandler onError = (g, n, c, text, ch) => raised++;
            events.OnErrorCleared2 += e => cleared.Add(e);
            events.OnError += onError;
            events.OnError -= onError;

            var entry = machine.RaiseError(DNC_ERROR_GROUP.DNC_EG_OPERATING, 7, DNC_ERROR_CLASS.DNC_EC_FEEDHOLD, "Feed hold", 3);
            // The error was raised with number 7 on channel 3, so clearing 7 on channel 1 is
            // expected to fail and leave nothing cleared.
            Assert.False(machine.ClearError(7, 1));
            Assert.True(machine.ClearError(7, 3));

            Assert.Equal(0, raised);
            // Assert.Same requires the very entry object RaiseError returned, not an equal copy.
            Assert.Same(entry, Assert.Single(cleared));
        }

        [Fact]
        public void DataValuesReachEveryHandlerUntilRemoved()
        {
            var machine = new DncMachine();
            var events = machine.Events<_DJHDataAccessEvents_Event>();
            var first = new List<object>();
            var second = new List<object>();
            _DJHDataAccessEvents_OnDataEventHandler a = (h, t, v) => first.Add(h + "=" + v), b = (h, t, v) => second.Add(h + "=" + v);
            events.OnData += a;
            events.OnData += b;

            // The value arrives boxed as object; a double 1300.0 concatenates as "1300" because
            // double formatting drops the trailing zero.
            machine.WriteValue(5, 1200.5);
            events.OnData -= a;
            machine.WriteValue(5, 1300.0);

            Assert.Equal(new object[] { "5=1200.5" }, first);
            Assert.Equal(new object[] { "5=1200.5", "5=1300" }, second);
        }

        [Fact]
        public void ServiceFileResultReachesEveryHandlerUntilRemoved()
        {
            var machine = new DncMachine();
            var events = machine.Events<_DJHDiagnosticsEvents_Event>();
            var first = new List<int>();
            var second = new List<int>();
            _DJHDiagnosticsEvents_OnServiceFileCreatedEventHandler a = r => first.Add(r), b = r => second.Add(r);
            events.OnServiceFileCreated += a;
            events.OnServiceFileCreated += b;
            // GetTempFileName creates an empty file, so the first CreateServiceFile writes to a
            // path that exists and is expected to report 0.
            var file = Path.GetTempFileName();
            try
            {
                machine.CreateServiceFile(file);
                events.OnServiceFileCreated -= b;
                // The path puts a folder under a file, so it cannot be created and the handler is
                // expected to get a nonzero result; only a, still subscribed, sees it.
                machine.CreateServiceFile(Path.Combine(file, "no-such-dir", "service.txt"));
            }
            finally
            {
                File.Delete(file);
            }

            Assert.Equal(2, first.Count);
            Assert.Equal(0, first[0]);
            Assert.NotEqual(0, first[1]);
            Assert.Equal(new[] { 0 }, second);
        }

        [Fact]
        public void RemoveRequestReachesEveryHandlerUntilRemoved()
        {
            var machine = new DncMachine();
            var events = machine.Events<_IJHRemoteErrorEvents_Event>();
            var first = new List<JHRemoteErrorEntry>();
            var second = new List<JHRemoteErrorEntry>();
            _IJHRemoteErrorEvents_OnRemoveRequestEventHandler a = e => first.Add(e), b = e => second.Add(e);
            events.OnRemoveRequest += a;
            events.OnRemoveRequest += b;
            // One remote error is raised asking for acknowledgement and one not, to compare what
            // acknowledging each does.
            var withAck = machine.NewRemoteError(10, "Tool worn");
            var withoutAck = machine.NewRemoteError(11, "Coolant");
            withAck.Raise(true);
            withoutAck.Raise(false);

            // Acknowledging 10 reaches a and b; after a leaves, acknowledging 11 still returns
            // true but adds nothing, and acknowledging 10 again reaches b once more, so second
            // holds withAck twice.
            Assert.True(machine.AcknowledgeRemoteError(10));
            events.OnRemoveRequest -= a;
            Assert.True(machine.AcknowledgeRemoteError(11));
            Assert.True(machine.AcknowledgeRemoteError(10));

            Assert.Same(withAck, Assert.Single(first));
            Assert.Equal(new JHRemoteErrorEntry[] { withAck, withAck }, second);
        }

        [Fact]
        public void RemovingTheLastHandlerUnadvisesBeforeReleasingThePoint()
        {
            var machine = new DncMachine();
            var events = machine.Events<_IJHDataAccessEvents_Event>();
            _IJHDataAccessEvents_OnDataEventHandler handler = (h, t, v) => { };
            events.OnData += handler;

            // This is the provider's last remove, so Marshal.ReleaseComObject runs on a managed
            // object and throws an ArgumentException.
            Assert.ThrowsAny<ArgumentException>(() => events.OnData -= handler);
            // SinkCount 0 after the throw shows the sink was unadvised before the release failed.
            Assert.Equal(0, machine.GetConnectionPoint(typeof(_IJHDataAccessEvents)).SinkCount);
        }
    }
}
