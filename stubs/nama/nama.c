/* Stands in for the device's native audio library (libnama.so): a voice pool that takes plays, with no sound output. */
#include <stdlib.h>

/* Output rate reported to the game; 48000 Hz is the native rate of most current Android devices. */
#define NAMA_SAMPLE_RATE 48000

typedef struct
{
    int soundId;
    float volume;
} Voice;

static Voice *voices = NULL;
static int voiceCount = 0;
static long playCount = 0;
static int loaded = 0;
static int paused = 0;

/* C# marshals bool as a 4-byte BOOL, so the bool arguments and results here are int 0/1. */

void nama_shutdownAndroidAudio(void)
{
    free(voices);
    voices = NULL;
    voiceCount = 0;
    playCount = 0;
    loaded = 0;
    paused = 0;
}

void nama_initAndroidAudio(int maxPlayers)
{
    nama_shutdownAndroidAudio();
    if (maxPlayers <= 0)
        return;
    voices = calloc((size_t)maxPlayers, sizeof(Voice));
    if (voices != NULL)
        voiceCount = maxPlayers;
}

int nama_nativeAudioSampleRate(void)
{
    return NAMA_SAMPLE_RATE;
}

/* The packed sounds are taken as they are (the shipped pack is a blank placeholder), so the pool
   counts as loaded once a pool exists and data is handed over; decoding is never deferred to a thread. */
void nama_loadPackedOggsMono(const unsigned char *data, int size, int multithread)
{
    (void)size;
    (void)multithread;
    if (voices != NULL && data != NULL)
        loaded = 1;
}

void nama_loadPackedMp3sMono(const unsigned char *data, int size, int multithread)
{
    nama_loadPackedOggsMono(data, size, multithread);
}

int nama_audioPoolLoaded(void)
{
    return loaded;
}

/* Starts sound id on the next voice, taking over the oldest one when all are playing. */
int nama_playAudio(int id, float volume)
{
    if (!loaded || paused)
        return 0;
    Voice *voice = &voices[playCount % voiceCount];
    voice->soundId = id;
    voice->volume = volume;
    playCount++;
    return 1;
}

/* How many plays the pool has taken since it was set up. */
int nama_playCount(void)
{
    return (int)playCount;
}

int nama_onPause(void)
{
    if (voices == NULL)
        return 0;
    paused = 1;
    return 1;
}

int nama_onResume(void)
{
    if (voices == NULL)
        return 0;
    paused = 0;
    return 1;
}
