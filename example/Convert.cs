/*
 * Converts each file path given on the command line and prints, per file, either "converted" or
 * the converter's last error.
 */
#:project ../src/XpsToPdf.csproj
using XpsToPdf;

VirtualUIXpsToPdf converter = new VirtualUIXpsToPdf();
foreach ( string fileName in args )
{
    Console.WriteLine( fileName + ": " + ( converter.Convert( fileName ) ? "converted" : converter.LastError() ) );
}
