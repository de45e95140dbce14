/*
 * Converts an XPS file into a PDF placed beside it, using Spire.Pdf, and exposes this to COM
 * clients through a dispatch-only class. Convert stores any load or save failure message in a
 * field that LastError returns, so callers read it after a false result.
 */
using System;
using System.IO;
using System.Threading;
using System.Globalization;
using System.Runtime.InteropServices;
using Spire.Pdf;

namespace XpsToPdf
{
    [Guid("B6EE5F0C-93AE-4C61-A292-416648103C9D")]
    [ComVisible(true)]
    [ClassInterface( ClassInterfaceType.AutoDispatch )]
    public class VirtualUIXpsToPdf
    {
        /// <summary>
        /// Null until the first Convert call, then empty after a successful conversion.
        /// </summary>
        private string m_LastError = null;

        public VirtualUIXpsToPdf()
        {
        }

        [ComVisibleAttribute( true )]
        public bool Convert( string srcFileName )
        {
            m_LastError = "";
            bool bSaved = false;

            bool bXpsLoaded = false;
            // For example, "C:\out\doc.xps" becomes "C:\out\doc.pdf".
            string tgtFileName = Path.ChangeExtension( srcFileName, "pdf" );

            // Changes the calling thread's culture, and it stays changed after Convert returns.
            Thread.CurrentThread.CurrentCulture = new CultureInfo( "en-US" );
            Thread.CurrentThread.CurrentUICulture = new CultureInfo( "en-US" );
            PdfDocument pdf = new PdfDocument();
            try
            {
                pdf.LoadFromXPS( srcFileName );
                bXpsLoaded = true;
            }
            catch ( Exception exc )
            {
                m_LastError = "Error loading XPS: " + exc.Message;
            }

            // Saving is skipped when loading failed, so the load message remains the last error.
            if ( bXpsLoaded )
            {
                try
                {
                    pdf.SaveToFile( tgtFileName );
                    bSaved = true;
                }
                catch ( Exception exc )
                {
                    m_LastError = "Save error: " + exc.Message;
                }
            }

            pdf.Close();

            return bSaved;
        }

        [ComVisibleAttribute( true )]
        public string LastError()
        {
            return m_LastError;
        }
    }
}
