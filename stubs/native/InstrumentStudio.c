/* Stand-in for NI InstrumentStudio, which can't be had here. It does the part the plug-in talks to:
 *   InstrumentStudio /device:"<alias>"               prints the alias it would monitor, and exits;
 *   InstrumentStudio -singledocumenteditor <handle>  listens on the pipe {367514E1-BFC2-4C1C-B655-87FCEA84FF2E}.<version>
 *     (a Unix socket at $TMPDIR or /tmp + /CoreFxPipe_<pipe name>, where .NET's named pipes meet on Linux), where the
 *     version is INSTRUMENTSTUDIO_VERSION. Each connection brings one command line, which it prints and answers with
 *     success! for the commands the plug-in sends (an error text for any other), then reads the ack! line. Once the
 *     editor has been used (loadinstudiotask, editmeasconfig) or cleaned up, it exits: the user has closed it.
 * What it prints it also appends to the file INSTRUMENTSTUDIO_LOG names, where that is set. */
#include <stdio.h>
#include <stdlib.h>
#include <string.h>
#include <sys/socket.h>
#include <sys/un.h>
#include <unistd.h>

static void report(const char *text)
{
	const char *logPath = getenv("INSTRUMENTSTUDIO_LOG");
	FILE *log = logPath ? fopen(logPath, "a") : NULL;
	printf("%s\n", text);
	fflush(stdout);
	if (log)
	{
		fprintf(log, "%s\n", text);
		fclose(log);
	}
}

static int readLine(FILE *stream, char *line, int size)
{
	if (!fgets(line, size, stream))
		return 0;
	line[strcspn(line, "\r\n")] = '\0';
	return 1;
}

int main(int argc, char **argv)
{
	if (argc > 1 && strncmp(argv[1], "/device:", 8) == 0)
	{
		report(argv[1]);
		return 0;
	}

	const char *version = getenv("INSTRUMENTSTUDIO_VERSION");
	const char *temp = getenv("TMPDIR");
	struct sockaddr_un address = { .sun_family = AF_UNIX };
	snprintf(address.sun_path, sizeof address.sun_path, "%s/CoreFxPipe_{367514E1-BFC2-4C1C-B655-87FCEA84FF2E}.%s",
		temp ? temp : "/tmp", version ? version : "");

	int listener = socket(AF_UNIX, SOCK_STREAM, 0);
	unlink(address.sun_path);
	if (bind(listener, (struct sockaddr *)&address, sizeof address) != 0 || listen(listener, 1) != 0)
	{
		perror(address.sun_path);
		return 1;
	}

	const char *commands[] = { "createsingledocumentmodaleditor", "loadinstudiotask", "editmeasconfig", "cleanupsingledocumentmodaleditor" };
	int closed = 0;
	while (!closed)
	{
		int connection = accept(listener, NULL, NULL);
		FILE *stream = fdopen(connection, "r+");
		char line[8192], acknowledgement[16];
		if (!readLine(stream, line, sizeof line))
		{
			fclose(stream);
			continue;
		}

		report(line);
		size_t nameLength = strcspn(line, "/");
		int known = -1;
		for (int i = 0; i < 4; i++)
			if (strlen(commands[i]) == nameLength && strncmp(line, commands[i], nameLength) == 0)
				known = i;

		if (known < 0)
			fprintf(stream, "unknown command: %.*s\n", (int)nameLength, line);
		else
			fprintf(stream, "success!\n");
		fflush(stream);
		readLine(stream, acknowledgement, sizeof acknowledgement);
		fclose(stream);
		closed = known > 0;
	}

	unlink(address.sun_path);
	return 0;
}
