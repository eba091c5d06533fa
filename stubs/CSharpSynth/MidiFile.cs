// Stands in for CSharpSynth's MidiFile, MidiHeader and MidiTrack (CSharpSynth.Midi), parsing through NAudio.Midi.
using System.Collections.Generic;
using System.IO;

namespace CSharpSynth.Midi
{
    public class MidiHeader
    {
        public int deltaTicksPerQuarterNote { get; }

        internal MidiHeader(int deltaTicksPerQuarterNote)
        {
            this.deltaTicksPerQuarterNote = deltaTicksPerQuarterNote;
        }
    }

    public class MidiTrack
    {
        public MidiEvent[] midiEvents { get; }

        internal MidiTrack(MidiEvent[] midiEvents)
        {
            this.midiEvents = midiEvents;
        }
    }

    public class MidiFile
    {
        public MidiHeader MidiHeader { get; }
        public MidiTrack[] Tracks { get; }
        /// <summary>Power-of-two exponent of the time signature's denominator (2 means quarter notes).</summary>
        public byte Denominator { get; set; }
        public uint MicroSecondsPerQuarterNote { get; set; } = 500000;

        public uint BeatsPerMinute
        {
            get { return 60000000 / MicroSecondsPerQuarterNote; }
        }

        public MidiFile(byte[] midiData)
        {
            NAudio.Midi.MidiFile file = new NAudio.Midi.MidiFile(new MemoryStream(midiData), false);
            MidiHeader = new MidiHeader(file.DeltaTicksPerQuarterNote);
            Tracks = new MidiTrack[file.Tracks];
            for (int i = 0; i < Tracks.Length; i++)
            {
                IList<NAudio.Midi.MidiEvent> source = file.Events[i];
                MidiEvent[] events = new MidiEvent[source.Count];
                for (int j = 0; j < events.Length; j++)
                    events[j] = new MidiEvent(source[j]);
                Tracks[i] = new MidiTrack(events);
            }
        }

        /// <summary>
        /// Events of every track with this meta type and, unless ignoreChannelFlag, this channel type
        /// (None for meta events).
        /// </summary>
        public List<MidiEvent> getAllMidiEventsofType(MidiHelper.MidiChannelEvent eventChannelType, MidiHelper.MidiMetaEvent eventMetaType, bool ignoreChannelFlag)
        {
            List<MidiEvent> found = new List<MidiEvent>();
            foreach (MidiTrack track in Tracks)
            {
                foreach (MidiEvent midiEvent in track.midiEvents)
                {
                    if (midiEvent.midiMetaEvent == eventMetaType && (ignoreChannelFlag || midiEvent.midiChannelEvent == eventChannelType))
                        found.Add(midiEvent);
                }
            }
            return found;
        }
    }
}
