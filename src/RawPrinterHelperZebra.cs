/*
 * Lists the installed printers and sends a string to one of them as a single RAW spooler job, so
 * command text such as EPL reaches the printer without any driver changing it. The spooler calls
 * run strictly nested: open, start document, start page, write, then the matching ends in reverse
 * order, each end only after its start succeeded.
 */
namespace AssistenteParaGeracaoDeEtiquetas {
	using System;
	using System.Drawing.Printing;
	using System.Runtime.InteropServices;
	using System.Text;

	/// <summary>Sends raw data (EPL) to a printer through the Windows spooler, bypassing its driver.</summary>
	public static class RawPrinterHelperZebra {
		/// <summary>
		/// Sequential ANSI layout that the A entry points read as DOC_INFO_1; pOutputFile stays
		/// null, so the job goes to the printer rather than to a file.
		/// </summary>
		[StructLayout(LayoutKind.Sequential, CharSet = CharSet.Ansi)]
		private class DOCINFOA {
			[MarshalAs(UnmanagedType.LPStr)] public string pDocName;
			[MarshalAs(UnmanagedType.LPStr)] public string pOutputFile;
			[MarshalAs(UnmanagedType.LPStr)] public string pDataType;
		}

		[DllImport("winspool.Drv", EntryPoint = "OpenPrinterA", SetLastError = true, CharSet = CharSet.Ansi, ExactSpelling = true)]
		private static extern bool OpenPrinter([MarshalAs(UnmanagedType.LPStr)] string szPrinter, out IntPtr hPrinter, IntPtr pd);

		[DllImport("winspool.Drv", EntryPoint = "ClosePrinter", SetLastError = true, ExactSpelling = true)]
		private static extern bool ClosePrinter(IntPtr hPrinter);

		[DllImport("winspool.Drv", EntryPoint = "StartDocPrinterA", SetLastError = true, CharSet = CharSet.Ansi, ExactSpelling = true)]
		private static extern bool StartDocPrinter(IntPtr hPrinter, int level, [In] DOCINFOA di);

		[DllImport("winspool.Drv", EntryPoint = "EndDocPrinter", SetLastError = true, ExactSpelling = true)]
		private static extern bool EndDocPrinter(IntPtr hPrinter);

		[DllImport("winspool.Drv", EntryPoint = "StartPagePrinter", SetLastError = true, ExactSpelling = true)]
		private static extern bool StartPagePrinter(IntPtr hPrinter);

		[DllImport("winspool.Drv", EntryPoint = "EndPagePrinter", SetLastError = true, ExactSpelling = true)]
		private static extern bool EndPagePrinter(IntPtr hPrinter);

		[DllImport("winspool.Drv", EntryPoint = "WritePrinter", SetLastError = true, ExactSpelling = true)]
		private static extern bool WritePrinter(IntPtr hPrinter, byte[] pBytes, int dwCount, out int dwWritten);

		/// <summary>The names of the installed printers.</summary>
		public static PrinterSettings.StringCollection Devices() => PrinterSettings.InstalledPrinters;

		/// <summary>
		/// Sends the text, in the system's ANSI code page, as one RAW document; false when the
		/// spooler refuses any step.
		/// </summary>
		public static bool SendStringToPrinter(string printerName, string text) {
			byte[] bytes = Encoding.Default.GetBytes(text);
			bool success = false;
			DOCINFOA di = new DOCINFOA { pDocName = "Etiquetas", pDataType = "RAW" };
			if (OpenPrinter(printerName, out IntPtr hPrinter, IntPtr.Zero)) {
				// Level 1 tells the spooler that di is a DOC_INFO_1; the RAW data type keeps the
				// driver from rendering the bytes.
				if (StartDocPrinter(hPrinter, 1, di)) {
					if (StartPagePrinter(hPrinter)) {
						// A short write counts as failure even when WritePrinter returns true; the
						// page and document are still ended, and the End and Close results are
						// ignored, so only this line decides the result.
						success = WritePrinter(hPrinter, bytes, bytes.Length, out int written) && written == bytes.Length;
						EndPagePrinter(hPrinter);
					}
					EndDocPrinter(hPrinter);
				}
				ClosePrinter(hPrinter);
			}
			return success;
		}
	}
}
