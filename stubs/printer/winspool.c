/* Stand-in for the Windows spooler API (winspool.drv): each RAW document's bytes go to CUPS
   through `lp -d NAME -o raw`. Built with gcc as libwinspool.Drv.so, the name Mono looks for. */
#include <stdio.h>
#include <stdlib.h>

typedef struct { char name[256]; FILE *lp; } Printer;

int OpenPrinterA(const char *name, Printer **handle, void *defaults) {
	*handle = calloc(1, sizeof(Printer));
	snprintf((*handle)->name, sizeof (*handle)->name, "%s", name);
	return 1;
}

int StartDocPrinterA(Printer *printer, int level, void *docInfo) {
	char command[300];
	snprintf(command, sizeof command, "lp -s -d '%s' -o raw", printer->name);
	printer->lp = popen(command, "w");
	return printer->lp != NULL;
}

int StartPagePrinter(Printer *printer) { return 1; }

int WritePrinter(Printer *printer, const void *bytes, int count, int *written) {
	*written = (int)fwrite(bytes, 1, count, printer->lp);
	return *written == count;
}

int EndPagePrinter(Printer *printer) { return 1; }

int EndDocPrinter(Printer *printer) { return pclose(printer->lp) == 0; }

int ClosePrinter(Printer *printer) {
	free(printer);
	return 1;
}
