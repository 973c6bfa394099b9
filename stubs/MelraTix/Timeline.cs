// Stands in for the MelraTix CNC runtime (MelraTix.exe): the clock of one simulated machine. Each day it is off until
// 06:00, then repeats a 10-minute cycle (7 min running, one part a minute; 2 min idle; 1 min in alarm), shifted per machine.
// Status, parts, times, utilisation and the alarm/message history are all read from this timeline.
using System;
using System.Collections.Generic;

namespace MelraTix
{
    public enum Phase { Off, Run, Idle, Alarm }

    public class Segment
    {
        public Phase Phase;
        public DateTime Start, End, CycleStart;
        public long Cycle;
        public double Hours { get { return (End - Start).TotalHours; } }
    }

    public class Timeline
    {
        public const int CycleSeconds = 600, RunSeconds = 420, IdleSeconds = 120, PartSeconds = 60, OnHour = 6;
        readonly int shift;

        public Timeline(int index)
        {
            shift = index * 97 % CycleSeconds;
        }

        public IEnumerable<Segment> Segments(DateTime from, DateTime to)
        {
            for (DateTime day = from.Date; day < to; day = day.AddDays(1))
            {
                DateTime on = day.AddHours(OnHour), next = day.AddDays(1);
                foreach (Segment s in Clip(new Segment { Phase = Phase.Off, Start = day, End = on, CycleStart = day }, from, to))
                    yield return s;
                for (DateTime c = on.AddSeconds(-shift); c < next; c = c.AddSeconds(CycleSeconds))
                {
                    if (c.AddSeconds(CycleSeconds) <= from) continue;
                    if (c >= to) break;
                    long cycle = (long)(c - DateTime.MinValue).TotalSeconds / CycleSeconds;
                    var parts = new[]
                    {
                        new Segment { Phase = Phase.Run, Start = c, End = c.AddSeconds(RunSeconds) },
                        new Segment { Phase = Phase.Idle, Start = c.AddSeconds(RunSeconds), End = c.AddSeconds(RunSeconds + IdleSeconds) },
                        new Segment { Phase = Phase.Alarm, Start = c.AddSeconds(RunSeconds + IdleSeconds), End = c.AddSeconds(CycleSeconds) },
                    };
                    foreach (Segment p in parts)
                    {
                        p.CycleStart = c;
                        p.Cycle = cycle;
                        if (p.Start < on) p.Start = on;
                        if (p.End > next) p.End = next;
                        if (p.End <= p.Start) continue;
                        foreach (Segment s in Clip(p, from, to)) yield return s;
                    }
                }
            }
        }

        static IEnumerable<Segment> Clip(Segment s, DateTime from, DateTime to)
        {
            DateTime start = s.Start < from ? from : s.Start, end = s.End > to ? to : s.End;
            if (end > start)
                yield return new Segment { Phase = s.Phase, Start = start, End = end, CycleStart = s.CycleStart, Cycle = s.Cycle };
        }

        public Segment At(DateTime t)
        {
            foreach (Segment s in Segments(t, t.AddSeconds(1))) return s;
            return new Segment { Phase = Phase.Off, Start = t, End = t };
        }

        // Parts finished inside the segment: one at every full minute of running since its cycle started.
        public static int Parts(Segment s)
        {
            if (s.Phase != Phase.Run) return 0;
            int done = (int)Math.Floor((s.End - s.CycleStart).TotalSeconds / PartSeconds);
            int before = (int)Math.Floor((s.Start - s.CycleStart).TotalSeconds / PartSeconds);
            return done - before;
        }
    }
}
