/* Stand-in for NI's driver capability libraries (nidcpowercapabilities.dll, nidmmcapabilities.dll,
 * nifgencapabilities.dll, niscopecapabilities.dll), which ship with the drivers and can't be had here.
 * Built once per driver with ENTRY (the exported function) and DRIVER (the driver name) defined.
 * It reads the model's capabilities document <folder>/<driver name>/<model name>.json, where the folder
 * is named by the environment variable NI_CAPABILITIES_DIR. */
#include <stdio.h>
#include <stdlib.h>

#define STRING(x) #x
#define EXPAND(x) STRING(x)

#define CapabilitiesProviderInvalidParameterError -52005

int ENTRY(const char *modelName, unsigned int size, unsigned int *actualSize, char *capabilitiesInfo)
{
	const char *folder = getenv("NI_CAPABILITIES_DIR");
	char path[4096];
	snprintf(path, sizeof path, "%s/%s/%s.json", folder ? folder : ".", EXPAND(DRIVER), modelName);

	FILE *document = fopen(path, "rb");
	if (document == NULL)
		return CapabilitiesProviderInvalidParameterError;

	fseek(document, 0, SEEK_END);
	long length = ftell(document);
	*actualSize = (unsigned int)length + 1;
	if (size >= *actualSize)
	{
		rewind(document);
		capabilitiesInfo[fread(capabilitiesInfo, 1, length, document)] = '\0';
	}

	fclose(document);
	return 0;
}
