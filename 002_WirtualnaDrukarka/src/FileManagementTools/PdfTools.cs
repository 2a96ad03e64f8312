/*
 * Builds one PDF out of several with iTextSharp, tells whether a file opens as a PDF, and renders
 * a PDF's pages to JPEG files by running Ghostscript. CombinePdfs walks the chunks in order and
 * calls StartPage before every page it writes. StartPage opens the Document for the first page and
 * adds a new page for each later one, so the size set just before it applies to that page.
 * IsValidPdf and ConvertPdfToJpeg stand alone and share no state with it.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using iTextSharp.text;
using iTextSharp.text.pdf;
using WirtualnaDrukarka.Log;

namespace WirtualnaDrukarka.FileManagementTools
{
    /// <summary>
    /// Combining, checking and rendering PDF files.
    /// </summary>
    public static class PdfTools
    {
        /// <summary>
        /// Writes every page of each PDF chunk and one blank page, the size of the page before it,
        /// for each empty chunk. Returns the output path, or an empty string when it fails.
        /// </summary>
        public static string CombinePdfs(string outputPdfPath, PdfChunk[] chunks)
        {
            // Readers are closed together in the finally block, after document.Close, rather than
            // after each file, because imported page content is copied from its reader when the
            // writer writes that page out.
            List<PdfReader> readers = new List<PdfReader>();
            try
            {
                using (FileStream output = new FileStream(outputPdfPath, FileMode.Create))
                {
                    Document document = new Document();
                    PdfWriter writer = PdfWriter.GetInstance(document, output);
                    // A4 is used only when the first chunk is an empty page. After that, pageSize
                    // holds the last imported page's size, so an empty chunk after an 842 x 595
                    // page gives an 842 x 595 blank page.
                    Rectangle pageSize = PageSize.A4;
                    foreach (PdfChunk chunk in chunks)
                    {
                        if (chunk.Type == PdfChunkType.EMPTY_PAGE)
                        {
                            StartPage(document, pageSize);
                            // The writer treats a page with no content as empty and NewPage then
                            // adds nothing, so without this the blank page would be dropped.
                            writer.PageEmpty = false;
                            continue;
                        }

                        PdfReader reader = new PdfReader(chunk.PdfFilePath);
                        readers.Add(reader);
                        for (int page = 1; page <= reader.NumberOfPages; page++)
                        {
                            // GetPageSizeWithRotation swaps width and height for pages rotated 90
                            // or 270 degrees, so the new page has the size the page is shown at.
                            pageSize = reader.GetPageSizeWithRotation(page);
                            StartPage(document, pageSize);
                            PdfImportedPage importedPage = writer.GetImportedPage(reader, page);
                            int rotation = reader.GetPageRotation(page);
                            // The matrix (0, -1, 1, 0, 0, height) maps x to y and y to height
                            // minus x, which turns the content a quarter turn. For example, a 595
                            // x 842 page with rotation 90 becomes an 842 x 595 page, and content x
                            // in 0..595 lands at y 595..0.
                            if (rotation == 90 || rotation == 270)
                            {
                                writer.DirectContent.AddTemplate(importedPage, 0, -1f, 1f, 0, 0, pageSize.Height);
                            }
                            else
                            {
                                writer.DirectContent.AddTemplate(importedPage, 1f, 0, 0, 1f, 0, 0);
                            }
                        }
                    }
                    // Closing the document finishes the file, so it has to happen inside the using
                    // block, before the stream is disposed.
                    document.Close();
                }
                return outputPdfPath;
            }
            catch (Exception ex)
            {
                // Any failure, such as a chunk that is not a readable PDF, is logged and turned
                // into an empty string, so callers test the result instead of catching.
                Logger.GetLog().Error("Failed to combine pdf files into " + outputPdfPath, ex);
                return String.Empty;
            }
            finally
            {
                readers.ForEach(reader => reader.Close());
            }
        }

        /// <summary>
        /// The size is set before Open or NewPage because both take the size current at that
        /// moment. The first call opens the document instead of adding a page.
        /// </summary>
        private static void StartPage(Document document, Rectangle pageSize)
        {
            document.SetPageSize(pageSize);
            if (document.IsOpen())
            {
                document.NewPage();
            }
            else
            {
                document.Open();
            }
        }

        public static bool IsValidPdf(string pdfFilePath)
        {
            try
            {
                // Constructing a reader parses the file, so any exception, from a missing file to
                // a damaged one, counts as not a valid PDF.
                new PdfReader(pdfFilePath).Close();
                return true;
            }
            catch (Exception)
            {
                return false;
            }
        }

        /// <summary>
        /// Renders each page to a JPEG in the output directory with Ghostscript; returns the
        /// images' paths in page order.
        /// </summary>
        public static List<string> ConvertPdfToJpeg(string pdfFilePath, string outputDirectory, int pages)
        {
            // A fresh GUID prefix keeps images from earlier runs in the same directory from being
            // taken for this run's pages.
            string imagePrefix = Path.Combine(outputDirectory, Guid.NewGuid().ToString());
            // -r100 renders at 100 dpi, -dLastPage stops after the requested page count, and %d
            // numbers the output files from 1, giving prefix_1.jpg, prefix_2.jpg and so on.
            ProcessStartInfo startInfo = new ProcessStartInfo("gs",
                String.Format("-q -dSAFER -dBATCH -dNOPAUSE -sDEVICE=jpeg -dJPEGQ=95 -r100 -dLastPage={0} -o \"{1}_%d.jpg\" \"{2}\"",
                pages, Path.GetFullPath(imagePrefix), Path.GetFullPath(pdfFilePath)));
            startInfo.UseShellExecute = false;
            startInfo.CreateNoWindow = true;
            using (Process process = Process.Start(startInfo))
            {
                // Ghostscript's exit code is not read, so the result is known only from the files
                // it left behind.
                process.WaitForExit();
            }

            List<string> images = new List<string>();
            // Pages are collected while consecutive files exist. For example, pages 5 for a 3-page
            // PDF yields three paths, and a failed run yields an empty list.
            for (int page = 1; page <= pages && File.Exists(imagePrefix + "_" + page + ".jpg"); page++)
            {
                images.Add(imagePrefix + "_" + page + ".jpg");
            }
            return images;
        }
    }
}
