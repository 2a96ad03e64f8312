/*
 * Asks the native ImageTools library for a page image's size and margins and copies them into the
 * caller's ref arguments. The managed GetDocumentDimension calls the native function of the same
 * name through P/Invoke with the cdecl convention. It returns false and leaves both ref arguments
 * unchanged for an empty path or for a result whose width and height are both zero.
 */
using System.Runtime.InteropServices;

using WirtualnaDrukarka.DataStorage;
using WirtualnaDrukarka.Log;


namespace WirtualnaDrukarka.FileManagementTools.ImageTools
{
    /// <summary>
    /// Wrapper for Image manipulation library located in ImageTools.dll.
    /// </summary>
    public static class ImageToolsWrapper
    {
        #region Library Methods
        [DllImport("ImageTools.dll", CallingConvention = CallingConvention.Cdecl)]
        static extern void GetDocumentDimension( string documentPath, ref GetDocumentDimensionResultParams results );
        #endregion // Library Methods

        public static bool GetDocumentDimension( string pageImagePath, ref Size documentSize, ref Rect documentMargin )
        {
            GetDocumentDimensionResultParams res = new GetDocumentDimensionResultParams();

            if ( string.IsNullOrEmpty( pageImagePath ) )
            {
                return false;
            }

            GetDocumentDimension( pageImagePath, ref res );

            if ( res.document_size.width == 0 && res.document_size.height == 0 ) // don't know why but it happens sometimes
            {
                return false;
            }

            documentSize = res.document_size;
            documentMargin = res.document_margin;

            return true;
        }
    }
}
