/*
 * Stand-in for the Windows user32.dll (built as libuser32.so, which Mono loads for
 * DllImport("user32") / "user32.dll" / "USER32.DLL").
 *
 * SendMessage / PostMessage deliver application messages (WM_APP 0x8000 and up, e.g. the speech
 * engines' 36848 / 36850 / 36853 and 36855-36857 from a second copy of the program) to the named
 * window through the X server: Mono's WinForms driver turns a ClientMessage of type
 * "_SWF_PostMessageAtom" with l[0..3] = {hwnd, msg, wParam, lParam} into that window's message,
 * which reaches its WndProc. Delivery is asynchronous (through the X queue).
 * Lower messages (edit-control and scroll messages of the text box, WM_SETREDRAW) answer 0.
 * The scroll, wake-up and clipboard-viewer calls answer as a window without scroll bars,
 * viewer chain or minimised state would.
 */
#include <stdint.h>
#include <pthread.h>
#include <X11/Xlib.h>

#define WM_APP 0x8000

static Display *display;
static pthread_mutex_t lock = PTHREAD_MUTEX_INITIALIZER;
static int x_error;

static int ignore_error(Display *dpy, XErrorEvent *ev)
{
	(void)dpy; (void)ev;
	x_error = 1;
	return 0;
}

/* Sends the message to the window's owner; returns 1 when the X server accepted it. */
static int deliver(void *hWnd, int msg, intptr_t wParam, intptr_t lParam)
{
	XEvent ev = {0};
	int (*old)(Display *, XErrorEvent *);
	int ok = 0;

	if (hWnd == NULL)
		return 0;
	pthread_mutex_lock(&lock);
	if (display == NULL)
		display = XOpenDisplay(NULL);
	if (display != NULL) {
		ev.xclient.type = ClientMessage;
		ev.xclient.window = (Window)(uintptr_t)hWnd;
		ev.xclient.message_type = XInternAtom(display, "_SWF_PostMessageAtom", False);
		ev.xclient.format = 32;
		ev.xclient.data.l[0] = (long)(uintptr_t)hWnd;
		ev.xclient.data.l[1] = msg;
		ev.xclient.data.l[2] = (long)wParam;
		ev.xclient.data.l[3] = (long)lParam;
		/* a window that is gone must not end the process through the default error handler */
		old = XSetErrorHandler(ignore_error);
		x_error = 0;
		XSendEvent(display, ev.xclient.window, False, NoEventMask, &ev);
		XSync(display, False);
		XSetErrorHandler(old);
		ok = !x_error;
	}
	pthread_mutex_unlock(&lock);
	return ok;
}

intptr_t SendMessage(void *hWnd, int msg, intptr_t wParam, intptr_t lParam)
{
	if (msg >= WM_APP)
		deliver(hWnd, msg, wParam, lParam);
	return 0;
}

int PostMessage(void *hWnd, int msg, intptr_t wParam, intptr_t lParam)
{
	return deliver(hWnd, msg, wParam, lParam);
}

int GetScrollPos(void *hWnd, int bar)
{
	(void)hWnd; (void)bar;
	return 0;
}

int GetScrollRange(void *hWnd, int bar, int *minPos, int *maxPos)
{
	(void)hWnd; (void)bar;
	*minPos = 0;
	*maxPos = 0;
	return 1;
}

int SetForegroundWindow(void *hWnd)
{
	return hWnd != NULL;
}

int ShowWindowAsync(void *hWnd, int cmdShow)
{
	(void)cmdShow;
	return hWnd != NULL;
}

int IsIconic(void *hWnd)
{
	(void)hWnd;
	return 0;
}

void *SetClipboardViewer(void *hWndNewViewer)
{
	(void)hWndNewViewer;
	return NULL;
}
