using System.Collections.Generic;
using System.Linq;
using Xunit;

namespace Game.Tests
{
    public class MidiParserTests
    {
        // Format 1, two tracks, 480 ticks per quarter note.
        // Track 0: tempo 600000 µs per quarter (100 BPM), time signature 3/8, note 60 from tick 0 to 480.
        // Track 1: note 64 at tick 0 (velocity 80) and again at tick 240 (velocity 127), ended by a
        // Note_On with velocity 0 at tick 480 and a Note_Off at tick 960.
        private static readonly byte[] Song =
        {
            0x4D, 0x54, 0x68, 0x64, 0, 0, 0, 6, 0, 1, 0, 2, 0x01, 0xE0,
            0x4D, 0x54, 0x72, 0x6B, 0, 0, 0, 28,
            0x00, 0xFF, 0x51, 0x03, 0x09, 0x27, 0xC0,
            0x00, 0xFF, 0x58, 0x04, 0x03, 0x03, 0x18, 0x08,
            0x00, 0x90, 0x3C, 0x64,
            0x83, 0x60, 0x80, 0x3C, 0x40,
            0x00, 0xFF, 0x2F, 0x00,
            0x4D, 0x54, 0x72, 0x6B, 0, 0, 0, 23,
            0x00, 0x90, 0x40, 0x50,
            0x81, 0x70, 0x90, 0x40, 0x7F,
            0x81, 0x70, 0x90, 0x40, 0x00,
            0x83, 0x60, 0x80, 0x40, 0x00,
            0x00, 0xFF, 0x2F, 0x00,
        };

        [Fact]
        public void ParseNotesData_PairsNotesPerTrack()
        {
            MidiData data = new MidiData();
            MidiParser.ParseNotesData(Song, ref data);

            Assert.Equal(100f, data.beatsPerMinute);
            Assert.Equal(3, data.denominator);
            Assert.Equal(480f, data.deltaTickPerQuarterNote);
            // 0.6 s per quarter / 480 ticks = 0.00125 s per tick.
            NoteData note = Assert.Single(data.notesData[0]);
            Assert.Equal((60, 0, 480, 0f), (note.nodeID, note.tickAppear, note.durationInTick, note.timeAppear));
            Assert.Equal(0.6f, note.duration, 5);
            // Same-pitch notes close last-opened first and are listed in the order they end.
            List<NoteData> notes = data.notesData[1];
            Assert.Equal(new[] { (64, 240, 240, 1f), (64, 0, 960, 80 / 127f) },
                notes.Select(n => (n.nodeID, n.tickAppear, n.durationInTick, n.volume)));
            Assert.Equal(0.3f, notes[0].timeAppear, 5);
            Assert.Equal(0.3f, notes[0].duration, 5);
            Assert.Equal(1.2f, notes[1].duration, 5);

            MidiParser.ParseNotesData(Song, ref data, new List<int> { 1 });
            Assert.Equal(new[] { 1 }, data.notesData.Keys);
        }
    }
}
