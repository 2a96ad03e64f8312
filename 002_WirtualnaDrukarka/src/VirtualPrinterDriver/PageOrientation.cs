/*
 * Values start at 1, so a default zero value matches neither orientation.
 */
namespace WirtualnaDrukarka.VirtualPrinterDriver
{
    public enum PageOrientation
    {
        Portrait = 1,
        Landscape = 2
    }
}
