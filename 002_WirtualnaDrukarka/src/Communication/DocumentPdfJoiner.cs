/*
 * Concatenates a main PDF, an optional cover page and converted attachments into one output file
 * through PdfTools.CombinePdfs, which receives the chunks in list order. The two preview methods
 * differ only in whether a cover page comes first, and neither adds padding. The sending method
 * never inserts the cover page file; it only counts the cover page when deciding padding. In
 * duplex mode it pads with blank pages so the document and each attachment fill whole sheets.
 * Every method returns whatever CombinePdfs returns for the output path.
 */
using System;
using System.Collections.Generic;
using System.Linq;

using WirtualnaDrukarka.Communication.Data;
using WirtualnaDrukarka.DataStorage;
using WirtualnaDrukarka.FileManagementTools;
using WirtualnaDrukarka.VirtualPrinterDriver;

namespace WirtualnaDrukarka.Communication
{
    public class DocumentPdfJoiner
    {
        /// <summary>
        /// Chunk order is cover page, main document, then the attachments in list order; every
        /// attachment must already carry a converted PDF path.
        /// </summary>
        public String JoinForDocumentPreviewWithCoverPage( String outputPdfPath, String coverPagePath, String pdfFilePath, List<AttachmentData> attachments )
        {
            List<PdfChunk> chunks = new List<PdfChunk>();

            chunks.Add( PdfChunk.ForPdfFromFile( coverPagePath ) );
            chunks.Add( PdfChunk.ForPdfFromFile( pdfFilePath ) );

            foreach ( AttachmentData attachment in attachments )
            {
                chunks.Add( PdfChunk.ForPdfFromFile( attachment.ConvertedAttachmentProperties.PdfFilePath ) );
            }

            return PdfTools.CombinePdfs( outputPdfPath, chunks.ToArray() );
        }

        /// <summary>
        /// Builds the same chunk order as JoinForDocumentPreviewWithCoverPage, without the leading
        /// cover chunk.
        /// </summary>
        public String JoinForDocumentPreviewWithoutCoverPage( String outputPdfPath, String pdfFilePath, List<WirtualnaDrukarka.Communication.Data.AttachmentData> attachments )
        {
            List<PdfChunk> chunks = new List<PdfChunk>();

            chunks.Add( PdfChunk.ForPdfFromFile( pdfFilePath ) );

            foreach ( AttachmentData attachment in attachments )
            {
                chunks.Add( PdfChunk.ForPdfFromFile( attachment.ConvertedAttachmentProperties.PdfFilePath ) );
            }

            return PdfTools.CombinePdfs( outputPdfPath, chunks.ToArray() );
        }

        /// <summary>
        /// Padding relies on the page counts stored in the properties, not on the files themselves.
        /// </summary>
        public String JoinForDocumentSending(String outputPdfPath, DocumentProperties pdfDocumentProperties, List<AttachmentData> attachments, PrintInfoData printInfoData)
        {
            List<PdfChunk> chunks = new List<PdfChunk>();

            chunks.Add( PdfChunk.ForPdfFromFile( pdfDocumentProperties.PdfFilePath ) );

            /*
             * If we have to add cover page and the sum of its pages and pages from printed document is odd then
             * add one empty page to the final document.
             */
            if ( printInfoData.IsDuplex && ( ( ( printInfoData.AddCoverPage + pdfDocumentProperties.PagesQuantity ) % 2 ) != 0 ) )
            {
                // Example: AddCoverPage 1 and 4 document pages give 5, which is odd, so a blank
                // page follows the document. AddCoverPage 0 with 4 pages adds nothing. Without
                // duplex, no padding is ever added.
                chunks.Add( PdfChunk.ForEmptyPage() );
            }

            foreach ( AttachmentData attachment in attachments )
            {
                chunks.Add( PdfChunk.ForPdfFromFile( attachment.ConvertedAttachmentProperties.PdfFilePath ) );

                /*
                 * Add empty page when we want to print duplex and number of pages is odd.
                 */
                if ( printInfoData.IsDuplex && ( attachment.ConvertedAttachmentProperties.PagesQuantity % 2 ) != 0 )
                {
                    // An attachment of 3 pages gets a blank fourth page, so in duplex printing the
                    // next attachment starts on a fresh sheet.
                    chunks.Add( PdfChunk.ForEmptyPage() );
                }
            }

            return PdfTools.CombinePdfs( outputPdfPath, chunks.ToArray() );
        }
    }
}
