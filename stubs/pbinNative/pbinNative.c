/* Stands in for the pbinNative library (the .pbin creature-animation mesh decoder S8Mesh calls). It keeps no
   decoder: a pbin file that is missing or unreadable is reported as a failed load (mesh length 0), which S8Mesh
   treats as "nothing to draw". Built by example/Host into its output folder. */
#include <stdio.h>
#include <stddef.h>

static void *failed_load(void **triangles, int *meshLength)
{
	*triangles = NULL;
	*meshLength = 0;
	return NULL;
}

void *initMesh(void **triangles, int *meshLength, int *frameLength, char **meshManagerId, const char *pbinPath, int frameNumber, int onDevice)
{
	FILE *file = pbinPath == NULL ? NULL : fopen(pbinPath, "rb");
	(void)frameNumber; (void)onDevice;
	if (file != NULL) fclose(file);
	*frameLength = 0;
	*meshManagerId = NULL;
	return failed_load(triangles, meshLength);
}

void *updateMeshInterpolated(void **triangles, int *meshLength, const char *meshManagerId, float frameNumber, const char *pbinPath)
{
	(void)meshManagerId; (void)frameNumber; (void)pbinPath;
	return failed_load(triangles, meshLength);
}
