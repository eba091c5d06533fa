/*
 * Plain containers for parsed MIDI. NoteData holds one note's start and length in both seconds and
 * ticks, plus its volume. MidiData holds song-wide timing and the notes grouped by track.
 */
using UnityEngine;
using System.Collections.Generic;

[System.Serializable]
public class NoteData
{
    public float timeAppear;
    public int nodeID;
    public float duration;
    public int durationInTick;
    public int tickAppear;
    public float volume;
    public int duetNode;
    public int indexId;
    public bool isEndLine;

    /// <summary>
    /// Leaves duetNode and isEndLine at their defaults of zero and false.
    /// </summary>
    public NoteData(float _timeAppear, int _nodeId, float _duration,int _durationInTick,int _tickAppear, int _indexId, float _volume)
    {
        timeAppear = _timeAppear;
        nodeID = _nodeId;
        duration = _duration;
        durationInTick = _durationInTick;
        tickAppear = _tickAppear;
        volume = _volume;
        indexId = _indexId;
    }

    public NoteData()
    {

    }
}

public class MidiData
{
    public string songName;
    public float beatsPerMinute;
    public float deltaTickPerQuarterNote;
    public int denominator;
    public float delay;
    /// <summary>
    /// Keyed by MIDI track index; a track that is not parsed has no key.
    /// </summary>
    public Dictionary<int, List<NoteData>> notesData;
}
