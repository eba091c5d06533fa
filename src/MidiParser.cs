/*
 * Turns raw MIDI bytes into a MidiData. It reads the time signature and the tempo, converts ticks
 * to seconds at one fixed rate, and pairs each Note_Off with the latest open Note_On of the same
 * note number in its track. The only entry point is the static ParseNotesData, which fills the
 * caller's MidiData in place and leaves songName and delay untouched.
 */
using UnityEngine;
using CSharpSynth.Midi;
using System.Collections.Generic;

/// <summary>
/// Component parse midi data => MidiData
/// </summary>
public class MidiParser : MonoBehaviour
{

    public static int ParseNotesData(byte[] midiData, ref MidiData levelData, List<int> tracksToParse = null)
    {
        // Nothing below changes this, so the method returns 0.
        int error = 0;

        MidiFile midiFile = new MidiFile(midiData);

        List<MidiEvent> list = midiFile.getAllMidiEventsofType(MidiHelper.MidiChannelEvent.None, MidiHelper.MidiMetaEvent.Time_Signature, false);
        if (list.Count > 0)
        {
            midiFile.Denominator = (byte)list[0].Parameters[1];
        }
        else
        {
            // With no time signature event, the denominator defaults to 2.
            midiFile.Denominator = 2;
        }

        list = midiFile.getAllMidiEventsofType(MidiHelper.MidiChannelEvent.None, MidiHelper.MidiMetaEvent.Tempo, false);
        // Only the first tempo event is read, so every note below is timed with that single tempo.
        // With no tempo event, the value already held by MidiFile is used.
        if (list.Count > 0)
        {
            midiFile.MicroSecondsPerQuarterNote = (uint)list[0].Parameters[0];
        }

        levelData.beatsPerMinute = midiFile.BeatsPerMinute;
        levelData.denominator = midiFile.Denominator;
        levelData.deltaTickPerQuarterNote = midiFile.MidiHeader.deltaTicksPerQuarterNote;
        levelData.notesData = new Dictionary<int, List<NoteData>>(16);


        // Seconds per tick. For example, 500000 microseconds per quarter note at 480 ticks per
        // quarter gives 0.5 / 480, about 0.00104 s, so tick 960 maps to 1.0 s.
        float tempo = (midiFile.MicroSecondsPerQuarterNote / 1000000.0f) / midiFile.MidiHeader.deltaTicksPerQuarterNote;
        for (int i = 0; i < midiFile.Tracks.Length; i++)
        {
            // A null list parses every track; otherwise only the listed indices are parsed.
            if (tracksToParse != null && !tracksToParse.Contains(i))
                continue;

            MidiEvent[] midiEvents = midiFile.Tracks[i].midiEvents;
            List<NoteData> notesList = new List<NoteData>(100);
            // Open Note_On events are stacked per note number and rebuilt for each track, so a
            // note never pairs across tracks. Channels are not part of the key, so equal numbers
            // on different channels of one track share a stack.
            Dictionary<byte, Stack<MidiEvent>> MatchNodes = new Dictionary<byte, Stack<MidiEvent>>();

            for (int j = 0; j < midiEvents.Length; j++)
            {
                if (midiEvents[j].isChannelEvent())
                {

                    MidiEvent midiEvent = midiEvents[j];
                    byte nodeID = midiEvent.parameter1;
                    if (midiEvent.midiChannelEvent == MidiHelper.MidiChannelEvent.Note_On)
                    {
                        if (MatchNodes.ContainsKey(nodeID))
                        {
                            // A repeated Note_On before its Note_Off stacks up, so the next
                            // Note_Off closes the newest one first.
                            MatchNodes[nodeID].Push(midiEvent);
                        }
                        else
                        {
                            Stack<MidiEvent> events = new Stack<MidiEvent>();
                            events.Push(midiEvent);
                            MatchNodes.Add(nodeID, events);
                        }
                    }
                    else if (midiEvent.midiChannelEvent == MidiHelper.MidiChannelEvent.Note_Off)
                    {
                        // Pairs with the most recent open Note_On of this number. A Note_Off with
                        // no open Note_On for that number is skipped.
                        if (!MatchNodes.ContainsKey(nodeID) || MatchNodes[nodeID].Count == 0)
                            continue;
                        MidiEvent midiEventNoteOn = MatchNodes[nodeID].Pop();
                        float appearTime = midiEventNoteOn.deltaTimeFromStart * tempo;
                        // Still in ticks at this point; it is converted to seconds after the raw
                        // tick count is stored.
                        float durationUnityScaled = midiEvent.deltaTimeFromStart - midiEventNoteOn.deltaTimeFromStart;
                        NoteData data = new NoteData();
						data.durationInTick = (int)durationUnityScaled;
						data.tickAppear = (int)midiEventNoteOn.deltaTimeFromStart;

                        // A zero or negative tick gap gives a duration of 0. For example, on at
                        // tick 960 and off at tick 1200 gives 240 ticks, which is 0.25 s at the
                        // rate above.
                        durationUnityScaled = durationUnityScaled <= 0 ? 0 : durationUnityScaled * tempo;
                        data.duration = durationUnityScaled ;

						// Maps Note_On velocity 0 to 127 onto a volume from 0 to 1.
						data.volume = midiEventNoteOn.parameter2 / 127f;
                        data.nodeID = nodeID;
                        data.timeAppear = appearTime;
                        // Notes are added in Note_Off order, not start order. A Note_On that never
                        // gets a Note_Off produces no NoteData.
                        notesList.Add(data);
                    }
                }//end midiEvents[j].isChannelEvent()
            }//end for(midiEvents.Length)
            levelData.notesData.Add(i, notesList);
        }// end for(midiFile.Tracks.Length) -> track parse
        return error;
    }

}
