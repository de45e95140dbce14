// Stand-in for Spire.PDF, which can't be had here: hands the conversion to xpstopdf.
using System;
using System.Diagnostics;
using System.IO;

namespace Spire.Pdf
{
    public class PdfDocument
    {
        private string m_TempFileName = Path.GetTempFileName();

        public void LoadFromXPS( string fileName )
        {
            ProcessStartInfo info = new ProcessStartInfo( "xpstopdf", new[] { fileName, m_TempFileName } );
            info.RedirectStandardError = true;
            Process process = Process.Start( info );
            string error = process.StandardError.ReadToEnd();
            process.WaitForExit();
            if ( process.ExitCode != 0 || error != "" )
            {
                throw new Exception( error.Trim() );
            }
        }

        public void SaveToFile( string fileName )
        {
            File.WriteAllBytes( fileName, File.ReadAllBytes( m_TempFileName ) );
        }

        public void Close()
        {
            File.Delete( m_TempFileName );
        }
    }
}
