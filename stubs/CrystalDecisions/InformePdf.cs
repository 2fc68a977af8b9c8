// Part of the Crystal Reports stand-in: writes a report's lines to a PDF through PDFsharp, with the fonts that PDFsharp ships.
namespace CrystalDecisions.CrystalReports.Engine
{
    /// <summary>
    /// Sets the first line bold at 14 pt and the others at 9 pt, opens a page when a line would
    /// cross the bottom margin, and splits overlong lines at the last character that fits.
    /// </summary>
    internal static class InformePdf
    {
        public static void Guardar(ReportDocument informe, string ruta)
        {
            if (PdfSharp.Fonts.GlobalFontSettings.FontResolver == null)
                PdfSharp.Fonts.GlobalFontSettings.FontResolver = new PdfSharp.Snippets.Font.FailsafeFontResolver();
            const double margen = 40;
            var doc = new PdfSharp.Pdf.PdfDocument();
            doc.Info.Title = informe.Titulo;
            var titulo = new PdfSharp.Drawing.XFont("Segoe WP", 14, PdfSharp.Drawing.XFontStyleEx.Bold);
            var fuente = new PdfSharp.Drawing.XFont("Segoe WP", 9, PdfSharp.Drawing.XFontStyleEx.Regular);
            PdfSharp.Drawing.XGraphics g = null;
            double y = 0, alto = 0, ancho = 0;
            foreach (string linea in informe.Lineas())
            {
                var f = g == null ? titulo : fuente;
                string resto = linea;
                do
                {
                    if (g == null || y + f.GetHeight() > alto - margen)
                    {
                        var pagina = doc.AddPage();
                        g = PdfSharp.Drawing.XGraphics.FromPdfPage(pagina);
                        alto = pagina.Height.Point;
                        ancho = pagina.Width.Point - 2 * margen;
                        y = margen;
                    }
                    int n = resto.Length;
                    while (n > 1 && g.MeasureString(resto.Substring(0, n), f).Width > ancho)
                        n--;
                    g.DrawString(resto.Substring(0, n), f, PdfSharp.Drawing.XBrushes.Black, margen, y, PdfSharp.Drawing.XStringFormats.TopLeft);
                    y += f.GetHeight() * 1.2;
                    resto = resto.Substring(n);
                } while (resto.Length > 0);
            }
            doc.Save(ruta);
        }
    }
}
