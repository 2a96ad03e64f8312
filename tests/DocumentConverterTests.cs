/*
 * Checks VirtualPrinterDocumentConverter.PrintDocument in three stages. A missing source file, a
 * missing output folder and an empty file name are each rejected with VirtualPrinterException. A
 * valid call then fails with the shell's permission message. Finally, the private pNova field is
 * read by reflection to see that the printer kept no active profile.
 */
using System.IO;
using System.Reflection;
using System.Runtime.InteropServices;
using DocumentConverter;
using novapiLib80;
using Xunit;

namespace WirtualnaDrukarka.Tests
{
    public class DocumentConverterTests
    {
        [Fact]
        public void PrintDocumentChecksItsArgumentsThenPrintsThroughTheShell()
        {
            string directory = AppFixture.NewDirectory();
            string text = Path.Combine(directory, "note.txt");
            File.WriteAllText(text, "attachment");
            VirtualPrinterDocumentConverter converter = new VirtualPrinterDocumentConverter();

            Assert.Throws<VirtualPrinterException>(() => converter.PrintDocument(Path.Combine(directory, "missing.txt"), directory, "out.pdf"));
            Assert.Throws<VirtualPrinterException>(() => converter.PrintDocument(text, Path.Combine(directory, "missing"), "out.pdf"));
            Assert.Throws<VirtualPrinterException>(() => converter.PrintDocument(text, directory, ""));

            // The stand-in printer takes the profile; the shell's "printto" verb is what this
            // machine refuses (Win32 error 5 under Mono).
            VirtualPrinterException ex = Assert.Throws<VirtualPrinterException>(() => converter.PrintDocument(text, directory, "out.pdf"));
            // Assert.Equal compares exactly, so the trailing space belongs to the expected
            // message.
            Assert.Equal("You do not have permission to print this file. ", ex.Message);

            // The failed print leaves the printer as it was: without an active profile.
            NovaPdfOptions80 printer = (NovaPdfOptions80)typeof(VirtualPrinterDocumentConverter).GetField("pNova", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(converter);
            string activeProfile;
            // NovaPdfOptions80.GetActiveProfile throws COMException only while its active profile
            // id is null, so this throw is the check.
            Assert.Throws<COMException>(() => printer.GetActiveProfile(out activeProfile));
        }
    }
}
