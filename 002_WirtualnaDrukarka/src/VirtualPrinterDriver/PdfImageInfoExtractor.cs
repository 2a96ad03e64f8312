/*
 * Collects image information from a PDF opened with iTextSharp's PdfReader. For each page it
 * records every image XObject in the page resources with its pixel width and height. It then scans
 * that page's content stream for placement sequences and sets each matching image's displayed size
 * in points, which makes the PdfImageInfo compute its resolution. Results from all pages go into
 * one list that Find returns.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Text.RegularExpressions;
using WirtualnaDrukarka.FileManagementTools.ImageTools;
using WirtualnaDrukarka.Log;
using iTextSharp.text;
using iTextSharp.text.pdf;

namespace WirtualnaDrukarka.VirtualPrinterDriver
{
    public class PdfImageInfoExtractor
    { 
        private PdfReader _documentReader;
        private List<PdfImageInfo> _imagesInfo;
        private Regex _r;

        /// <summary>
        /// Matches six numbers, the cm operator, a line break and a name used with Do. Group 1 is
        /// the first matrix number and group 2 the fourth, which for an unrotated image are its
        /// width and height in points; group 3 is the name. For example, "144 0 0 72 10 20 cm\n/Im0
        /// Do" gives 144 and 72 for /Im0. Numbers with a minus sign do not match.
        /// </summary>
        private static string pattern = @"(?:((?:\d|\.)+)\s(?:(?:\d|\.)+)\s(?:(?:\d|\.)+)\s((?:\d|\.)+)\s(?:(?:\d|\.)+)\s(?:(?:\d|\.)+)\scm(?:\r\n|\n)(\/?[\w]+) Do)";

        public PdfImageInfoExtractor(PdfReader documentReader)
        {
            _documentReader = documentReader;
            _imagesInfo = new List<PdfImageInfo>();

            _r = new Regex(pattern, RegexOptions.IgnoreCase); 
        }

        public List<PdfImageInfo> Find()
        {
            // Clears the list returned by the previous call, because FindImages then replaces the
            // field with a new list; a caller holding an earlier result sees it emptied.
            _imagesInfo.Clear();

            if (!FindImages())
                return null;

            return _imagesInfo;
        }

        private bool FindImages()
        {
            _imagesInfo = new List<PdfImageInfo>();

            // PdfReader numbers pages from 1.
            for (int page = 1; page <= _documentReader.NumberOfPages; page++)
            {
                PdfDictionary pageDictionary = _documentReader.GetPageN(page);
                PdfDictionary resources = pageDictionary.GetAsDict(PdfName.Resources);
                if (resources != null)
                {
                    PdfDictionary xobjects = resources.GetAsDict(PdfName.Xobject);

                    if (xobjects != null)
                    {
                        foreach(PdfName name in xobjects.Keys)
                        {
                            PdfIndirectReference reference = xobjects.GetAsIndirectObject(name);
                            PdfObject pdfObject = _documentReader.GetPdfObject(reference.Number);

                            // Only streams whose Subtype is Image are recorded; form XObjects and
                            // other entries are ignored.
                            if (pdfObject.IsStream())
                            {
                                PrStream imageObject = (PrStream)pdfObject;
                                if (imageObject != null)
                                {
                                    if (PdfName.Image.Equals(imageObject.Get(PdfName.Subtype)))
                                    {
                                        Size size = new Size();

                                        // The Width and Height entries of the image dictionary
                                        // give the size in pixels.
                                        size.width = ((PdfNumber)imageObject.Get(PdfName.Width)).IntValue;
                                        size.height = ((PdfNumber)imageObject.Get(PdfName.Height)).IntValue;
                                        Logger.GetLog().Debug("GetImageMetadata: Image size width: " + size.width + "px, height: " + size.height + "px");

                                        PdfImageInfo imageInfo = new PdfImageInfo();

                                        // The resource key's string form is the name later
                                        // compared with names found in the content stream.
                                        imageInfo.Name = name.ToString();
                                        imageInfo.SizeInPixels = size;
                                        _imagesInfo.Add(imageInfo);
                                    }
                                }
                            }                         
                        }
                    }
                    else
                    {
                        Logger.GetLog().Debug(String.Format("No images on page {0}",  page));
                    }
                }
                else
                {
                    Logger.GetLog().Debug(String.Format("No resources on page {0}", page));
                }
                
                // Contents is read as a single stream. GetAsStream gives null when it is not one,
                // and then no sizes in points are set for that page.
                PrStream pageContents = (PrStream)pageDictionary.GetAsStream(PdfName.Contents);
                if (pageContents != null)
                {
                    // GetStreamBytes returns the decoded stream bytes, turned into text so the
                    // regex can search the drawing operators.
                    Byte[] contents = PdfReader.GetStreamBytes(pageContents);
                    string stringContent = Encoding.UTF8.GetString(contents, 0, contents.Length);

                    for (Match m = _r.Match(stringContent); m.Success; m = m.NextMatch())
                    {
                        SizeF size = new SizeF();

                        // InvariantCulture makes '.' the decimal separator whatever the system
                        // locale.
                        size.width = float.Parse(m.Groups[1].ToString(), System.Globalization.CultureInfo.InvariantCulture);
                        size.height = float.Parse(m.Groups[2].ToString(), System.Globalization.CultureInfo.InvariantCulture);
                        Logger.GetLog().Debug("GetImageMetadata: Image size width: " + size.width + " points, height: " + size.height + " points");

                        string imageName = m.Groups[3].ToString();
                        // Searches every image gathered so far, including those from earlier
                        // pages, and stops at the first exact name match. A name placed again
                        // later overwrites the size, and names not in the list are ignored.
                        foreach (PdfImageInfo info in _imagesInfo)
                        {
                            if (info.Name.Equals(imageName))
                            {
                                info.SizeInPoints = size;
                                break;
                            }
                        }
                    }
                }
            }

            return true;
        }
    }
}
