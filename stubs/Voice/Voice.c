/*
 * Stand-in for the Japanese speech engine Voice.dll (built as libVoice.so, which Mono loads for
 * DllImport("Voice.dll")). Speech is made by espeak-ng (Japanese voice). Start reads in a worker
 * thread sentence by sentence, each sentence taking as long as its speech lasts (no sound
 * device here), and tells the window set by SetWindowHandle through PostMessage (libuser32.so):
 * 36853 when reading starts, 36848 when it ends. SaveToFile writes the speech to a WAV file and
 * posts 36850 (36851 on failure). The user word dictionary is kept in userdic.txt under the user
 * application folder; reading and saving speak each word as its reading.
 * Strings come from Mono as UTF-8.
 */
#include <stdio.h>
#include <stdlib.h>
#include <stdint.h>
#include <string.h>
#include <errno.h>
#include <time.h>
#include <glob.h>
#include <iconv.h>
#include <unistd.h>
#include <pthread.h>
#include <spawn.h>
#include <sys/stat.h>
#include <sys/wait.h>

#define WM_SPEECH_DONE 36848
#define WM_WAVEFILE_DONE 36850
#define WM_WAVEFILE_FAIL 36851
#define WM_SPEECH_START 36853

extern char **environ;
extern int PostMessage(void *hWnd, int msg, intptr_t wParam, intptr_t lParam);
void Stop(void);

#pragma pack(push, 2)
typedef struct {
	uint16_t wFormatTag, nChannels;
	uint32_t nSamplesPerSec, nAvgBytesPerSec;
	uint16_t nBlockAlign, wBitsPerSample, cbSize;
} WAVEFORMATEX;
#pragma pack(pop)

typedef struct {
	unsigned voice, speed, volume, signMode, ctrlCodeMode;
	double fast;
} voice_settings;

typedef struct { char *word, *reading; int kind; } dic_entry;
typedef struct { size_t start, len; unsigned a, w; } sentence;
typedef struct { char *text, *file; void *hWnd; voice_settings s; } save_job;

static const char *kinds[] = { "普通名詞", "固有名詞", "人名", "地名", "その他" };
#define KIND_COUNT (int)(sizeof kinds / sizeof kinds[0])
/* the formats the Windows Media writer stand-in offers: WMA 44.1 kHz stereo at these kbps */
static const unsigned wma_kbps[] = { 48, 64, 80, 96, 128, 160, 192, 256, 320 };

static pthread_mutex_t lock = PTHREAD_MUTEX_INITIALIZER;
static pthread_cond_t cond = PTHREAD_COND_INITIALIZER;
static int inited;
static void *window;
static voice_settings settings = { 2, 6, 8, 0, 0, 1.0 };
static char *signs[16];                  /* signs set to be ignored (SetReadSign type 0), UTF-8 */
static int nsigns;
static char dic_file[4096];
static dic_entry *dic;
static int ndic;

/* reading state */
static char *read_text;
static sentence *sentences;
static int nsentences, current = -1;
static unsigned pos_a, pos_w, total_a, total_w;
static int busy, paused, stop_request, has_worker;
static pthread_t worker;
static voice_settings read_settings;

/* Paths from the program may be written with backslashes (MONO_IOMAP maps them for managed code). */
static void unix_path(char *dst, size_t size, const char *src)
{
	snprintf(dst, size, "%s", src ? src : "");
	for (; *dst; dst++)
		if (*dst == '\\')
			*dst = '/';
}

static void copy_out(char *out, const char *s, size_t len)
{
	if (out == NULL)
		return;
	memcpy(out, s, len);
	out[len] = '\0';
}

/* Replaces every `from` in s (freed) by `to`; returns the new string. */
static char *replace_all(char *s, const char *from, const char *to)
{
	size_t fl = strlen(from), tl = strlen(to), n = 0;
	char *p, *q, *out, *o;

	if (fl == 0)
		return s;
	for (p = s; (p = strstr(p, from)) != NULL; p += fl)
		n++;
	if (n == 0)
		return s;
	o = out = malloc(strlen(s) - n * fl + n * tl + 1);
	for (p = s; (q = strstr(p, from)) != NULL; p = q + fl) {
		memcpy(o, p, q - p);
		o += q - p;
		memcpy(o, to, tl);
		o += tl;
	}
	strcpy(o, p);
	free(s);
	return out;
}

/* The text as it is spoken: user words by their reading, ignored signs left out, CR/LF as words
   when the control-code mode says so. */
static char *speech_text(const char *text, const voice_settings *s)
{
	char *t = strdup(text);
	int i;

	pthread_mutex_lock(&lock);
	for (i = 0; i < ndic; i++)
		t = replace_all(t, dic[i].word, dic[i].reading);
	for (i = 0; i < nsigns; i++)
		t = replace_all(t, signs[i], " ");
	pthread_mutex_unlock(&lock);
	if (s->ctrlCodeMode == 1) {
		t = replace_all(t, "\r", " CR ");
		t = replace_all(t, "\n", " LF ");
	}
	return t;
}

/* Writes the text as speech to the WAV file with espeak-ng; returns 1 on success. */
static int synthesize(const char *text, const voice_settings *s, const char *wav)
{
	char txt[] = "/tmp/VoiceTextXXXXXX", voice[16], speed[16], amp[16];
	char *speech = speech_text(text, s);
	int fd = mkstemp(txt), status = -1, ok = 0;
	double wpm = (80 + s->speed * 16) * (s->fast > 0 ? s->fast : 1.0);
	struct stat st;
	pid_t pid;

	if (fd < 0) {
		free(speech);
		return 0;
	}
	ok = write(fd, speech, strlen(speech)) == (ssize_t)strlen(speech);
	close(fd);
	free(speech);
	/* voice 1 たかし, 2-6 けいこ, 7 はじめ */
	snprintf(voice, sizeof voice, "%s", s->voice >= 2 && s->voice <= 6 ? "ja+f3" : s->voice == 7 ? "ja+m3" : "ja");
	snprintf(speed, sizeof speed, "%d", wpm < 80 ? 80 : wpm > 450 ? 450 : (int)wpm);
	snprintf(amp, sizeof amp, "%u", s->volume * 20 > 200 ? 200 : s->volume * 20);
	char *argv[] = { "espeak-ng", "-b", "1", "-v", voice, "-s", speed, "-a", amp, "-w", (char *)wav,
		"-f", txt, s->signMode == 2 ? "--punct" : NULL, NULL };
	if (ok && posix_spawnp(&pid, "espeak-ng", NULL, NULL, argv, environ) == 0) {
		/* Mono may reap the child itself; then the written file tells the result */
		if (waitpid(pid, &status, 0) == pid)
			ok = WIFEXITED(status) && WEXITSTATUS(status) == 0;
		else
			ok = errno == ECHILD && stat(wav, &st) == 0 && st.st_size > 44;
	} else {
		ok = 0;
	}
	unlink(txt);
	return ok;
}

/* Seconds of speech in an espeak-ng WAV file (22050 Hz, 16-bit, mono, 44-byte header). */
static double wav_seconds(const char *wav)
{
	struct stat st;
	return stat(wav, &st) == 0 && st.st_size > 44 ? (st.st_size - 44) / 44100.0 : 0;
}

static int is_sentence_end(unsigned cp)
{
	return cp == 0x3002 || cp == 0xFF0E || cp == 0xFF01 || cp == 0xFF1F ||
		cp == '!' || cp == '?' || cp == '.' || cp == '\r' || cp == '\n';
}

static size_t utf8_char(const unsigned char *s, unsigned *cp)
{
	if (s[0] >= 0xF0 && s[1] && s[2] && s[3]) {
		*cp = (s[0] & 0x07) << 18 | (s[1] & 0x3F) << 12 | (s[2] & 0x3F) << 6 | (s[3] & 0x3F);
		return 4;
	}
	if (s[0] >= 0xE0 && s[1] && s[2]) {
		*cp = (s[0] & 0x0F) << 12 | (s[1] & 0x3F) << 6 | (s[2] & 0x3F);
		return 3;
	}
	if (s[0] >= 0xC0 && s[1]) {
		*cp = (s[0] & 0x1F) << 6 | (s[1] & 0x3F);
		return 2;
	}
	*cp = s[0];
	return 1;
}

/* Bytes of one character in Shift_JIS (code page 932); a character it lacks becomes one '?'. */
static unsigned sjis_bytes(iconv_t cd, const char *c, size_t len)
{
	char buf[8], *in = (char *)c, *out = buf;
	size_t inleft = len, outleft = sizeof buf;

	if (len == 1 || cd == (iconv_t)-1 || iconv(cd, &in, &inleft, &out, &outleft) == (size_t)-1)
		return 1;
	return sizeof buf - outleft;
}

/* Splits read_text into sentences with their Shift_JIS byte (A) and UTF-16 (W) offsets. */
static void split_sentences(void)
{
	iconv_t cd = iconv_open("CP932", "UTF-8");
	size_t i = 0, start = 0, n = strlen(read_text), k;
	unsigned a = 0, w = 0, a0 = 0, w0 = 0, cp;
	int ended = 0;

	sentences = malloc((n + 1) * sizeof *sentences);
	nsentences = 0;
	while (i < n) {
		k = utf8_char((const unsigned char *)read_text + i, &cp);
		if (ended && !is_sentence_end(cp)) {
			sentences[nsentences++] = (sentence){ start, i - start, a0, w0 };
			start = i; a0 = a; w0 = w; ended = 0;
		}
		ended |= is_sentence_end(cp);
		a += sjis_bytes(cd, read_text + i, k);
		w += cp > 0xFFFF ? 2 : 1;
		i += k;
	}
	if (i > start)
		sentences[nsentences++] = (sentence){ start, i - start, a0, w0 };
	total_a = a;
	total_w = w;
	if (cd != (iconv_t)-1)
		iconv_close(cd);
}

/* Waits while the sentence plays; pausing stops the clock, Stop ends the wait. */
static void wait_playing(double seconds)
{
	struct timespec t0, t1, until;

	pthread_mutex_lock(&lock);
	while (!stop_request && seconds > 0) {
		if (paused) {
			pthread_cond_wait(&cond, &lock);
			continue;
		}
		clock_gettime(CLOCK_MONOTONIC, &t0);
		clock_gettime(CLOCK_REALTIME, &until);
		until.tv_sec += (time_t)seconds;
		until.tv_nsec += (long)((seconds - (time_t)seconds) * 1e9);
		if (until.tv_nsec >= 1000000000) {
			until.tv_sec++;
			until.tv_nsec -= 1000000000;
		}
		pthread_cond_timedwait(&cond, &lock, &until);
		clock_gettime(CLOCK_MONOTONIC, &t1);
		seconds -= (t1.tv_sec - t0.tv_sec) + (t1.tv_nsec - t0.tv_nsec) / 1e9;
	}
	pthread_mutex_unlock(&lock);
}

static void *reader(void *arg)
{
	char wav[] = "/tmp/VoiceWaveXXXXXX", *text;
	int fd = mkstemp(wav), i, started = 0, finished;
	double seconds;
	(void)arg;

	if (fd >= 0)
		close(fd);
	for (i = 0; i < nsentences; i++) {
		pthread_mutex_lock(&lock);
		if (stop_request) {
			pthread_mutex_unlock(&lock);
			break;
		}
		text = strndup(read_text + sentences[i].start, sentences[i].len);
		pthread_mutex_unlock(&lock);
		seconds = strspn(text, " \t\r\n") < strlen(text) && synthesize(text, &read_settings, wav) ? wav_seconds(wav) : 0;
		free(text);
		pthread_mutex_lock(&lock);
		current = i;
		pos_a = sentences[i].a;
		pos_w = sentences[i].w;
		pthread_mutex_unlock(&lock);
		if (!started++)
			PostMessage(window, WM_SPEECH_START, 0, 0);
		wait_playing(seconds);
	}
	unlink(wav);
	pthread_mutex_lock(&lock);
	finished = !stop_request;
	if (finished) {
		current = -1;
		pos_a = total_a;
		pos_w = total_w;
	}
	busy = 0;
	pthread_mutex_unlock(&lock);
	if (finished)
		PostMessage(window, WM_SPEECH_DONE, 0, 0);
	return NULL;
}

static int start_reading(const char *text, const voice_settings *s)
{
	Stop();
	if (!inited || text == NULL)
		return 0;
	pthread_mutex_lock(&lock);
	free(read_text);
	free(sentences);
	read_text = strdup(text);
	split_sentences();
	read_settings = *s;
	current = -1;
	pos_a = pos_w = 0;
	busy = 1;
	paused = stop_request = 0;
	has_worker = pthread_create(&worker, NULL, reader, NULL) == 0;
	busy = has_worker;
	pthread_mutex_unlock(&lock);
	return has_worker;
}

/* ---- user word dictionary ---- */

static int save_dic(void)
{
	char dir[4096];
	FILE *f;
	int i;

	snprintf(dir, sizeof dir, "%s", dic_file);
	*strrchr(dir, '/') = '\0';
	mkdir(dir, 0755);
	if ((f = fopen(dic_file, "w")) == NULL)
		return 0;
	for (i = 0; i < ndic; i++)
		fprintf(f, "%s\t%s\t%d\n", dic[i].word, dic[i].reading, dic[i].kind);
	return fclose(f) == 0;
}

static void clear_dic(void)
{
	while (ndic > 0) {
		ndic--;
		free(dic[ndic].word);
		free(dic[ndic].reading);
	}
}

static void load_dic(void)
{
	char line[4096], *reading, *kind;
	FILE *f = fopen(dic_file, "r");

	clear_dic();
	while (f != NULL && fgets(line, sizeof line, f) != NULL) {
		line[strcspn(line, "\r\n")] = '\0';
		if ((reading = strchr(line, '\t')) == NULL || (kind = strchr(reading + 1, '\t')) == NULL)
			continue;
		*reading++ = '\0';
		*kind++ = '\0';
		dic = realloc(dic, (ndic + 1) * sizeof *dic);
		dic[ndic++] = (dic_entry){ strdup(line), strdup(reading), atoi(kind) };
	}
	if (f != NULL)
		fclose(f);
}

static int find_word(const char *word)
{
	int i;
	for (i = 0; i < ndic; i++)
		if (strcmp(dic[i].word, word) == 0)
			return i;
	return -1;
}

static int regist_word(const char *word, const char *reading, int kind)
{
	int i, ok;

	if (word == NULL || reading == NULL || *word == '\0' || *reading == '\0')
		return 0;
	pthread_mutex_lock(&lock);
	if ((i = find_word(word)) < 0) {
		dic = realloc(dic, (ndic + 1) * sizeof *dic);
		dic[i = ndic++] = (dic_entry){ strdup(word), NULL, 0 };
	}
	free(dic[i].reading);
	dic[i].reading = strdup(reading);
	dic[i].kind = kind;
	ok = save_dic();
	pthread_mutex_unlock(&lock);
	return ok;
}

static int remove_word(const char *word)
{
	int i, ok = 0;

	pthread_mutex_lock(&lock);
	if (word != NULL && (i = find_word(word)) >= 0) {
		free(dic[i].word);
		free(dic[i].reading);
		memmove(dic + i, dic + i + 1, (ndic - i - 1) * sizeof *dic);
		ndic--;
		ok = save_dic();
	}
	pthread_mutex_unlock(&lock);
	return ok;
}

/* ---- exported functions (Voice.cs) ---- */

int Init(const char *szCurrentDir, const char *szUserAppDir)
{
	char path[4096], file[4096];
	glob_t g;
	int found;

	unix_path(path, sizeof path - 16, szCurrentDir);
	strcat(path, "/dic/*.vsd");
	found = glob(path, 0, NULL, &g) == 0 && g.gl_pathc > 0;
	globfree(&g);
	unix_path(path, sizeof path - 16, szUserAppDir);
	snprintf(file, sizeof file, "%s/userdic.txt", path);
	pthread_mutex_lock(&lock);
	inited = found;
	if (strcmp(file, dic_file) != 0) {
		strcpy(dic_file, file);
		load_dic();
	}
	pthread_mutex_unlock(&lock);
	return found;
}

void SetWindowHandle(void *hWnd)
{
	window = hWnd;
}

void Start(const char *lpszText)
{
	voice_settings s;

	pthread_mutex_lock(&lock);
	s = settings;
	pthread_mutex_unlock(&lock);
	start_reading(lpszText, &s);
}

void Stop(void)
{
	pthread_mutex_lock(&lock);
	stop_request = 1;
	paused = 0;
	pthread_cond_broadcast(&cond);
	pthread_mutex_unlock(&lock);
	if (has_worker && !pthread_equal(worker, pthread_self())) {
		pthread_join(worker, NULL);
		has_worker = 0;
	}
	pthread_mutex_lock(&lock);
	busy = 0;
	current = -1;
	pthread_mutex_unlock(&lock);
}

int Pause(void)
{
	int ok;
	pthread_mutex_lock(&lock);
	ok = busy && !paused;
	if (ok)
		paused = 1;
	pthread_cond_broadcast(&cond);
	pthread_mutex_unlock(&lock);
	return ok;
}

int Resume(void)
{
	int ok;
	pthread_mutex_lock(&lock);
	ok = paused;
	paused = 0;
	pthread_cond_broadcast(&cond);
	pthread_mutex_unlock(&lock);
	return ok;
}

int IsBusy(void)
{
	return busy;
}

int SetSignMode(uint32_t dwValue)
{
	settings.signMode = dwValue;
	return 1;
}

int SetCtrlCodeMode(uint32_t dwValue)
{
	settings.ctrlCodeMode = dwValue;
	return 1;
}

void GetProcessingText(char *lpszText)
{
	pthread_mutex_lock(&lock);
	if (current >= 0)
		copy_out(lpszText, read_text + sentences[current].start, sentences[current].len);
	else
		copy_out(lpszText, "", 0);
	pthread_mutex_unlock(&lock);
}

uint32_t GetReadTextSizeA(void)
{
	return pos_a;
}

uint32_t GetReadTextSizeW(void)
{
	return pos_w;
}

static void *saver(void *arg)
{
	save_job *job = arg;
	int ok = synthesize(job->text, &job->s, job->file);

	PostMessage(job->hWnd, ok ? WM_WAVEFILE_DONE : WM_WAVEFILE_FAIL, 0, 0);
	free(job->text);
	free(job->file);
	free(job);
	return NULL;
}

/* Always writes PCM WAV (espeak-ng); the format, bit rate and sentence length are not used. */
int SaveToFile(const char *lpszText, const char *lpszFileName, uint32_t dwFormatFlag, void *hWndMsgReceive,
	uint32_t dwAvgBytePerSec, int nMaxSentenceWords)
{
	char file[4096];
	save_job *job;
	pthread_t t;
	(void)dwFormatFlag; (void)dwAvgBytePerSec; (void)nMaxSentenceWords;

	if (!inited || lpszText == NULL || lpszFileName == NULL)
		return 0;
	unix_path(file, sizeof file, lpszFileName);
	job = malloc(sizeof *job);
	*job = (save_job){ strdup(lpszText), strdup(file), hWndMsgReceive, settings };
	if (pthread_create(&t, NULL, saver, job) != 0) {
		free(job->text);
		free(job->file);
		free(job);
		return 0;
	}
	pthread_detach(t);
	return 1;
}

void SetVoiceSettings(uint32_t dwSex, uint32_t dwVoice, uint32_t dwRate, uint32_t dwSpeed, uint32_t dwIntonation,
	uint32_t dwPitch, double dwFast)
{
	(void)dwSex; (void)dwRate; (void)dwIntonation; (void)dwPitch;
	pthread_mutex_lock(&lock);
	settings.voice = dwVoice;
	settings.speed = dwSpeed;
	settings.fast = dwFast;
	pthread_mutex_unlock(&lock);
}

void SetVoiceVolume(uint32_t dwVolume)
{
	settings.volume = dwVolume;
}

/* nKind is the sign's Shift_JIS code; type 0 leaves the sign out, other types speak it. */
int SetReadSign(int nKind, int nType)
{
	char code[2], utf8[8] = "", *in = code, *out = utf8;
	size_t inleft = nKind > 0xFF ? 2 : 1, outleft = sizeof utf8 - 1;
	iconv_t cd = iconv_open("UTF-8", "CP932");
	int i;

	code[0] = nKind > 0xFF ? (char)(nKind >> 8) : (char)nKind;
	code[1] = (char)nKind;
	if (cd == (iconv_t)-1)
		return 0;
	i = iconv(cd, &in, &inleft, &out, &outleft) != (size_t)-1;
	iconv_close(cd);
	if (!i)
		return 0;
	pthread_mutex_lock(&lock);
	for (i = 0; i < nsigns && strcmp(signs[i], utf8) != 0; i++)
		;
	if (nType == 0 && i == nsigns && nsigns < 16)
		signs[nsigns++] = strdup(utf8);
	else if (nType != 0 && i < nsigns) {
		free(signs[i]);
		signs[i] = signs[--nsigns];
	}
	pthread_mutex_unlock(&lock);
	return 1;
}

uint32_t GetUserWordDicCount(void)
{
	return ndic;
}

int RegistUserWordDic(const char *word, const char *reading, int kind)
{
	return regist_word(word, reading, kind);
}

int RemoveUserWordDic(const char *word, const char *reading, int kind)
{
	(void)reading; (void)kind;
	return remove_word(word);
}

/* Reads the word (as its reading) with the given voice settings, as Start does. */
int TestPlay(const char *szCurrentDir, const char *word, const char *reading, int kind, uint32_t dwSex,
	uint32_t dwVoice, uint32_t dwRate, uint32_t dwSpeed, uint32_t dwIntonation, uint32_t dwPitch, double dwFast,
	uint32_t dwVolume)
{
	voice_settings s;
	(void)szCurrentDir; (void)kind; (void)dwSex; (void)dwRate; (void)dwIntonation; (void)dwPitch;

	pthread_mutex_lock(&lock);
	s = settings;
	pthread_mutex_unlock(&lock);
	s.voice = dwVoice;
	s.speed = dwSpeed;
	s.fast = dwFast;
	s.volume = dwVolume;
	return start_reading(reading != NULL && *reading ? reading : word, &s);
}

void GetKind(int dwKind, char *lpszText)
{
	const char *k = dwKind >= 0 && dwKind < KIND_COUNT ? kinds[dwKind] : "";
	copy_out(lpszText, k, strlen(k));
}

int GetUserDicWord(uint32_t dwIndex, char *strb)
{
	int ok;
	pthread_mutex_lock(&lock);
	if ((ok = dwIndex < (uint32_t)ndic))
		copy_out(strb, dic[dwIndex].word, strlen(dic[dwIndex].word));
	pthread_mutex_unlock(&lock);
	return ok;
}

int GetUserDicReading(uint32_t dwIndex, char *strb)
{
	int ok;
	pthread_mutex_lock(&lock);
	if ((ok = dwIndex < (uint32_t)ndic))
		copy_out(strb, dic[dwIndex].reading, strlen(dic[dwIndex].reading));
	pthread_mutex_unlock(&lock);
	return ok;
}

int GetUserDicKindText(uint32_t dwIndex, char *strb)
{
	int ok;
	pthread_mutex_lock(&lock);
	if ((ok = dwIndex < (uint32_t)ndic))
		GetKind(dic[dwIndex].kind, strb);
	pthread_mutex_unlock(&lock);
	return ok;
}

int GetUserDicKindNum(uint32_t dwIndex)
{
	int kind;
	pthread_mutex_lock(&lock);
	kind = dwIndex < (uint32_t)ndic ? dic[dwIndex].kind : -1;
	pthread_mutex_unlock(&lock);
	return kind;
}

uint32_t WMA_GetCodecInfoCount2(void)
{
	return sizeof wma_kbps / sizeof wma_kbps[0];
}

WAVEFORMATEX WMA_GetCodecInfo2(uint32_t dwIndex)
{
	WAVEFORMATEX f = { 0 };
	if (dwIndex < WMA_GetCodecInfoCount2())
		f = (WAVEFORMATEX){ 0x0161, 2, 44100, wma_kbps[dwIndex] * 1000 / 8, 1, 16, 0 };
	return f;
}

/* No MP3 encoder here: the list is empty. */
uint32_t MP3_GetCodecInfoCount(void)
{
	return 0;
}

WAVEFORMATEX MP3_GetCodecInfo(uint32_t dwIndex)
{
	WAVEFORMATEX f = { 0 };
	(void)dwIndex;
	return f;
}
