/* Stand-in for Windows' user32.dll, which can't be had here: only EnableWindow, which the plug-in calls to
 * enable TestStand's window again when InstrumentStudio has closed. There are no windows here: it does nothing. */
int EnableWindow(void *window, int enable)
{
	return 0;
}
