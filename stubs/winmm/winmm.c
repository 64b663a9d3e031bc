/*
 * Stand-in for the Windows winmm.dll (built as libwinmm.so, which Mono loads for
 * DllImport("winmm.dll")). There is no sound device here: PlaySound "plays" a WAV image given
 * with SND_MEMORY for as long as the WAV lasts (waiting unless SND_ASYNC, ended early by
 * SND_PURGE or by the next sound); waveOutGetVolume / waveOutSetVolume keep the volume.
 */
#include <stdint.h>
#include <string.h>
#include <time.h>
#include <pthread.h>

#define SND_ASYNC 0x1
#define SND_MEMORY 0x4
#define SND_NOSTOP 0x10
#define SND_PURGE 0x40

static pthread_mutex_t lock = PTHREAD_MUTEX_INITIALIZER;
static double playing_until;     /* monotonic seconds when the current sound ends */
static unsigned sound_id;        /* changes when a sound is started or purged */
static uint32_t volume = 0xFFFFFFFF;

static double now(void)
{
	struct timespec ts;
	clock_gettime(CLOCK_MONOTONIC, &ts);
	return ts.tv_sec + ts.tv_nsec / 1e9;
}

static uint32_t le32(const unsigned char *p)
{
	return p[0] | p[1] << 8 | p[2] << 16 | (uint32_t)p[3] << 24;
}

/* Length in seconds of a RIFF/WAVE image, or -1 when it is not one. */
static double wav_seconds(const unsigned char *wav)
{
	uint32_t riff, pos = 12, size, rate = 0;

	if (memcmp(wav, "RIFF", 4) != 0 || memcmp(wav + 8, "WAVE", 4) != 0)
		return -1;
	riff = le32(wav + 4) + 8;
	while (pos + 8 <= riff) {
		size = le32(wav + pos + 4);
		if (memcmp(wav + pos, "fmt ", 4) == 0)
			rate = le32(wav + pos + 16);   /* nAvgBytesPerSec */
		else if (memcmp(wav + pos, "data", 4) == 0)
			return rate ? (double)size / rate : -1;
		pos += 8 + size + (size & 1);
	}
	return -1;
}

int PlaySound(const unsigned char *sound, void *hmod, uint32_t flags)
{
	double seconds;
	unsigned id;
	(void)hmod;

	pthread_mutex_lock(&lock);
	if (sound == NULL || (flags & SND_PURGE)) {
		playing_until = 0;
		sound_id++;
		pthread_mutex_unlock(&lock);
		return 1;
	}
	if ((flags & SND_NOSTOP) && now() < playing_until) {
		pthread_mutex_unlock(&lock);
		return 0;
	}
	/* only in-memory WAV images are played here */
	seconds = (flags & SND_MEMORY) ? wav_seconds(sound) : -1;
	if (seconds < 0) {
		pthread_mutex_unlock(&lock);
		return 0;
	}
	playing_until = now() + seconds;
	id = ++sound_id;
	pthread_mutex_unlock(&lock);

	if (!(flags & SND_ASYNC)) {
		/* synchronous: wait until the sound ends or another call stops it */
		for (;;) {
			struct timespec step = {0, 20000000};
			pthread_mutex_lock(&lock);
			int done = id != sound_id || now() >= playing_until;
			pthread_mutex_unlock(&lock);
			if (done)
				break;
			nanosleep(&step, NULL);
		}
	}
	return 1;
}

int waveOutGetVolume(void *hwo, uint32_t *pdwVolume)
{
	(void)hwo;
	*pdwVolume = volume;
	return 0;
}

int waveOutSetVolume(void *hwo, uint32_t dwVolume)
{
	(void)hwo;
	volume = dwVolume;
	return 0;
}
