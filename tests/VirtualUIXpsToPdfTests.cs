/*
 * Tests VirtualUIXpsToPdf with xUnit: a sample XPS is converted to a PDF beside it, and LastError
 * is checked as null before any call, empty after success, and prefixed by stage after load or
 * save failures.
 */
using System.Globalization;
using System.IO;
using System.IO.Compression;
using Xunit;
using XpsToPdf;

public class VirtualUIXpsToPdfTests
{
    private static string MakeXps()
    {
        string fileName = Path.Combine( Directory.CreateTempSubdirectory().FullName, "a.xps" );
        // An XPS document is a ZIP package, so zipping the data folder, found relative to the
        // working directory, makes one.
        ZipFile.CreateFromDirectory( "../../../data", fileName );
        return fileName;
    }

    [Fact]
    public void Convert()
    {
        VirtualUIXpsToPdf converter = new VirtualUIXpsToPdf();
        Assert.Null( converter.LastError() );
        string fileName = MakeXps();
        Assert.True( converter.Convert( fileName ) );
        Assert.Equal( "", converter.LastError() );
        Assert.StartsWith( "%PDF", File.ReadAllText( Path.ChangeExtension( fileName, "pdf" ) ) );
        Assert.Equal( "en-US", CultureInfo.CurrentCulture.Name );
    }

    [Fact]
    public void LastErrorOnFailure()
    {
        VirtualUIXpsToPdf converter = new VirtualUIXpsToPdf();
        Assert.False( converter.Convert( "missing.xps" ) );
        Assert.StartsWith( "Error loading XPS: ", converter.LastError() );
        string fileName = MakeXps();
        // A directory at the output path lets loading succeed but makes saving fail.
        Directory.CreateDirectory( Path.ChangeExtension( fileName, "pdf" ) );
        Assert.False( converter.Convert( fileName ) );
        Assert.StartsWith( "Save error: ", converter.LastError() );
    }
}
