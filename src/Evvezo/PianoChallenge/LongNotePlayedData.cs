/*
 * Mutable record of one long-note touch: timestamps and release and scoring flags, with the note
 * index starting at -1.
 */
namespace Evvezo.PianoChallenge
{
	public class LongNotePlayedData
	{
		public int noteDataPlayedIndex = -1;
		public float timeStampBeginTouch;
		public float timeStartPlayFirstNote;
		public float timeStampOfFirstNote;
		public bool touchRelease;
		public bool isScored;
	}
}
