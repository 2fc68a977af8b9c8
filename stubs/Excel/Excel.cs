// Stand-in for Microsoft Excel automation (Microsoft.Office.Interop.Excel): no Excel is started.
// Workbooks are EPPlus packages (always saved as .xlsx); an .xls is read through ExcelDataReader.
// Only the members the program uses.
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Runtime.CompilerServices;
using ExcelDataReader;
using OfficeOpenXml;
using OfficeOpenXml.Style;

namespace Microsoft.Office.Interop.Excel
{
    public enum XlFileFormat { xlWorkbookNormal = -4143, xlOpenXMLWorkbook = 51, xlWorkbookDefault = 51, xlExcel8 = 56 }

    public enum XlSaveAsAccessMode { xlNoChange = 1, xlShared = 2, xlExclusive = 3 }

    public class Application
    {
        public Application() { Workbooks = new Workbooks(this); }

        public Workbooks Workbooks { get; }
        public Window ActiveWindow => Workbooks.Activo?.Windows[1];
        public Sheets Worksheets => Workbooks.Activo?.Worksheets;

        public void Quit() { Workbooks.Cerrar(); }
    }

    public class Workbooks
    {
        private readonly Application aplicacion;
        private readonly List<Workbook> libros = new List<Workbook>();
        internal Workbook Activo;

        internal Workbooks(Application aplicacion) { this.aplicacion = aplicacion; }

        /// <summary>
        /// Template is ignored, and the new workbook always has the one sheet Hoja1, whatever
        /// template or default sheet count Excel would use.
        /// </summary>
        public Workbook Add(object Template)
        {
            ExcelPackage paquete = new ExcelPackage();
            paquete.Workbook.Worksheets.Add("Hoja1");
            return Agregar(paquete);
        }

        /// <summary>
        /// Apart from Filename, every argument is ignored, so passwords, read-only mode and format
        /// options have no effect here, unlike in Excel.
        /// </summary>
        public Workbook Open(string Filename, object UpdateLinks = null, object ReadOnly = null, object Format = null,
            object Password = null, object WriteResPassword = null, object IgnoreReadOnlyRecommended = null, object Origin = null,
            object Delimiter = null, object Editable = null, object Notify = null, object Converter = null, object AddToMru = null,
            object Local = null, object CorruptLoad = null)
        {
            if (!Path.GetExtension(Filename).Equals(".xls", StringComparison.OrdinalIgnoreCase))
                return Agregar(new ExcelPackage(new FileInfo(Filename)));
            ExcelPackage paquete = new ExcelPackage();
            using (FileStream flujo = File.OpenRead(Filename))
            using (IExcelDataReader lector = ExcelReaderFactory.CreateReader(flujo))
            {
                do
                {
                    ExcelWorksheet hoja = paquete.Workbook.Worksheets.Add(lector.Name);
                    for (int fila = 1; lector.Read(); fila++)
                        for (int c = 0; c < lector.FieldCount; c++)
                            hoja.Cells[fila, c + 1].Value = lector.GetValue(c);
                } while (lector.NextResult());
            }
            return Agregar(paquete);
        }

        private Workbook Agregar(ExcelPackage paquete)
        {
            Activo = new Workbook(aplicacion, paquete);
            libros.Add(Activo);
            return Activo;
        }

        internal void Cerrar()
        {
            foreach (Workbook libro in libros)
                libro.Close();
            libros.Clear();
            Activo = null;
        }
    }

    public class Workbook
    {
        internal readonly ExcelPackage Paquete;
        internal Worksheet HojaActiva;

        internal Workbook(Application aplicacion, ExcelPackage paquete)
        {
            Application = aplicacion;
            Paquete = paquete;
            Worksheets = new Sheets(this);
            Windows = new Windows(new Window(this));
            HojaActiva = (Worksheet)Worksheets.get_Item(1);
        }

        public Application Application { get; }
        public Sheets Worksheets { get; }
        public Windows Windows { get; }

        public void SaveAs(object Filename, object FileFormat, object Password = null, object WriteResPassword = null,
            object ReadOnlyRecommended = null, object CreateBackup = null, XlSaveAsAccessMode AccessMode = XlSaveAsAccessMode.xlNoChange,
            object ConflictResolution = null, object AddToMru = null, object TextCodepage = null, object TextVisualLayout = null, object Local = null)
        {
            // FileFormat and the other arguments are ignored: the file is always written as .xlsx,
            // even under a name ending in .xls, where Excel would write the format asked for.
            Paquete.SaveAs(new FileInfo((string)Filename));
        }

        /// <summary>
        /// SaveChanges is ignored and nothing is saved; Excel would save when it is true.
        /// </summary>
        public void Close(object SaveChanges = null, object Filename = null, object RouteWorkbook = null) { Paquete.Dispose(); }
    }

    public class Sheets
    {
        private readonly Workbook libro;
        private readonly Dictionary<ExcelWorksheet, Worksheet> hojas = new Dictionary<ExcelWorksheet, Worksheet>();

        internal Sheets(Workbook libro) { this.libro = libro; }

        public object get_Item(object Index)
        {
            ExcelWorksheets todas = libro.Paquete.Workbook.Worksheets;
            ExcelWorksheet hoja = Index is string nombre ? todas[nombre] : todas[Convert.ToInt32(Index)];
            if (!hojas.TryGetValue(hoja, out Worksheet h))
                hojas[hoja] = h = new Worksheet(libro, hoja);
            return h;
        }

        [IndexerName("Elemento")]
        public dynamic this[object Index] => get_Item(Index);
    }

    public class Worksheet
    {
        internal readonly ExcelWorksheet Hoja;

        internal Worksheet(Workbook libro, ExcelWorksheet hoja)
        {
            Parent = libro;
            Hoja = hoja;
        }

        public Workbook Parent { get; }
        public Application Application => Parent.Application;

        public string Name
        {
            get { return Hoja.Name; }
            set { Hoja.Name = value; }
        }

        public Range Cells => new Range(Hoja, 1, 1, ExcelPackage.MaxRows, ExcelPackage.MaxColumns);
        public Range Columns => new Range(Hoja, 1, 1, ExcelPackage.MaxRows, ExcelPackage.MaxColumns, Range.Tipo.Columnas);
        public Range Rows => new Range(Hoja, 1, 1, ExcelPackage.MaxRows, ExcelPackage.MaxColumns, Range.Tipo.Filas);

        public Range get_Range(object Cell1, object Cell2 = null)
        {
            ExcelAddressBase a = new ExcelAddressBase(Cell2 == null ? (string)Cell1 : Cell1 + ":" + Cell2);
            return new Range(Hoja, a.Start.Row, a.Start.Column, a.End.Row, a.End.Column);
        }

        public void Activate() { Parent.HojaActiva = this; }

        public void SaveAs(string Filename, object FileFormat)
        {
            Parent.SaveAs(Filename, FileFormat);
        }
    }

    public class Range
    {
        internal enum Tipo { Celdas, Columnas, Filas }

        private readonly ExcelWorksheet hoja;
        private readonly int fila1, col1, fila2, col2;
        private readonly Tipo tipo;

        internal Range(ExcelWorksheet hoja, int fila1, int col1, int fila2, int col2, Tipo tipo = Tipo.Celdas)
        {
            this.hoja = hoja;
            this.fila1 = fila1;
            this.col1 = col1;
            this.fila2 = fila2;
            this.col2 = col2;
            this.tipo = tipo;
        }

        public dynamic this[object RowIndex, object ColumnIndex = null]
        {
            get { return Elemento(RowIndex, ColumnIndex); }
            set { Elemento(RowIndex, ColumnIndex).Value2 = value; }
        }

        private Range Elemento(object RowIndex, object ColumnIndex)
        {
            int i = Convert.ToInt32(RowIndex);
            if (tipo == Tipo.Columnas)
                return new Range(hoja, 1, i, ExcelPackage.MaxRows, i);
            if (tipo == Tipo.Filas)
                return new Range(hoja, i, 1, i, ExcelPackage.MaxColumns);
            int c = Convert.ToInt32(ColumnIndex);
            return new Range(hoja, fila1 + i - 1, col1 + c - 1, fila1 + i - 1, col1 + c - 1);
        }

        public object Value2
        {
            // Only the top-left cell's value is returned, where Excel gives a two-dimensional
            // array for a range of several cells.
            get { return hoja.Cells[fila1, col1].Value; }
            set { hoja.Cells[fila1, col1, fila2, col2].Value = value; }
        }

        public object NumberFormat
        {
            get { return Estilo().Numberformat.Format; }
            set { Estilo().Numberformat.Format = (string)value; }
        }

        public Range EntireColumn => new Range(hoja, 1, col1, ExcelPackage.MaxRows, col2);

        public Interior Interior => new Interior(Estilo());

        public object AutoFit()
        {
            for (int c = col1; c <= col2; c++)
                hoja.Column(c).AutoFit();
            return true;
        }

        private ExcelStyle Estilo()
        {
            if (fila1 == 1 && fila2 == ExcelPackage.MaxRows && col1 == col2)
                return hoja.Column(col1).Style;
            if (col1 == 1 && col2 == ExcelPackage.MaxColumns && fila1 == fila2)
                return hoja.Row(fila1).Style;
            return hoja.Cells[fila1, col1, fila2, col2].Style;
        }
    }

    public class Interior
    {
        private readonly ExcelStyle estilo;

        internal Interior(ExcelStyle estilo) { this.estilo = estilo; }

        public object Color
        {
            // Reads back as an int OLE color, whereas Excel returns the color as a double.
            get { return ColorTranslator.ToOle(ColorTranslator.FromHtml("#" + estilo.Fill.BackgroundColor.Rgb.Substring(2))); }
            set
            {
                estilo.Fill.PatternType = ExcelFillStyle.Solid;
                estilo.Fill.BackgroundColor.SetColor(ColorTranslator.FromOle(Convert.ToInt32(value)));
            }
        }
    }

    public class Windows
    {
        private readonly Window ventana;

        internal Windows(Window ventana) { this.ventana = ventana; }

        /// <summary>
        /// Every index gives the workbook's one window; Excel would raise an error for an index
        /// past its windows.
        /// </summary>
        public Window this[object Index] => ventana;
    }

    public class Window
    {
        private readonly Workbook libro;

        internal Window(Workbook libro) { this.libro = libro; }

        /// <summary>
        /// These only set where FreezePanes freezes; Excel would also split the window when they
        /// are set.
        /// </summary>
        public int SplitColumn { get; set; }
        public int SplitRow { get; set; }

        public bool DisplayGridlines
        {
            get { return libro.HojaActiva.Hoja.View.ShowGridLines; }
            set { libro.HojaActiva.Hoja.View.ShowGridLines = value; }
        }

        private bool congelado;

        // Without a split row, the first row is frozen.
        public bool FreezePanes
        {
            get { return congelado; }
            set
            {
                congelado = value;
                if (value)
                    libro.HojaActiva.Hoja.View.FreezePanes(Math.Max(SplitRow, 1) + 1, SplitColumn + 1);
                else
                    libro.HojaActiva.Hoja.View.UnFreezePanes();
            }
        }

        /// <summary>
        /// Does nothing here; Excel would bring the window to the front.
        /// </summary>
        public object Activate() { return true; }
    }
}
