/*
 * Stand-in for the Windows library msvcr100.dll (app.config maps it to libwin32.so, and
 * kernel32.dll too, though the running code calls none of kernel32's functions): isdigit, the one
 * function the running code calls, with its Windows meaning in the "C" locale.
 */
int isdigit(int c)
{
	return c >= '0' && c <= '9';
}
