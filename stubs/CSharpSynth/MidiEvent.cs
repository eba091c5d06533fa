// Stands in for CSharpSynth's MidiEvent and MidiHelper (CSharpSynth.Midi), built from NAudio.Midi events.
using NAudio.Midi;

namespace CSharpSynth.Midi
{
    public class MidiHelper
    {
        public enum MidiChannelEvent
        {
            None,
            Note_On,
            Note_Off
        }

        public enum MidiMetaEvent
        {
            None,
            Tempo,
            Time_Signature
        }
    }

    public class MidiEvent
    {
        internal readonly MidiHelper.MidiMetaEvent midiMetaEvent;

        /// <summary>Absolute time of the event in ticks from the start of its track.</summary>
        public uint deltaTimeFromStart { get; }
        public MidiHelper.MidiChannelEvent midiChannelEvent { get; }
        /// <summary>Note number of a note event.</summary>
        public byte parameter1 { get; }
        /// <summary>Velocity of a note event.</summary>
        public byte parameter2 { get; }
        /// <summary>Tempo: { uint microseconds per quarter note }. Time_Signature: { byte numerator,
        /// byte denominator as power-of-two exponent, byte clocks per click, byte 32nds per quarter }.</summary>
        public object[] Parameters { get; }

        internal MidiEvent(NAudio.Midi.MidiEvent source)
        {
            deltaTimeFromStart = (uint)source.AbsoluteTime;
            Parameters = new object[0];
            if (source is NoteEvent note)
            {
                parameter1 = (byte)note.NoteNumber;
                parameter2 = (byte)note.Velocity;
                // A Note_On with velocity 0 ends the note, as the MIDI standard says.
                if (NAudio.Midi.MidiEvent.IsNoteOn(source))
                    midiChannelEvent = MidiHelper.MidiChannelEvent.Note_On;
                else if (NAudio.Midi.MidiEvent.IsNoteOff(source))
                    midiChannelEvent = MidiHelper.MidiChannelEvent.Note_Off;
            }
            else if (source is TempoEvent tempo)
            {
                midiMetaEvent = MidiHelper.MidiMetaEvent.Tempo;
                Parameters = new object[] { (uint)tempo.MicrosecondsPerQuarterNote };
            }
            else if (source is TimeSignatureEvent signature)
            {
                midiMetaEvent = MidiHelper.MidiMetaEvent.Time_Signature;
                Parameters = new object[] { (byte)signature.Numerator, (byte)signature.Denominator,
                    (byte)signature.TicksInMetronomeClick, (byte)signature.No32ndNotesInQuarterNote };
            }
        }

        public bool isChannelEvent()
        {
            return midiChannelEvent != MidiHelper.MidiChannelEvent.None;
        }
    }
}
