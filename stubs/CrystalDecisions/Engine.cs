// Stand-in for SAP Crystal Reports (CrystalDecisions.CrystalReports.Engine): no .rpt is read or laid out.
// A report is its name, its formula fields and its data tables; Export writes them to a PDF file,
// PrintToPrinter writes the same PDF into a spool folder (env CRYSTAL_SPOOL, default ~/Crystal/Spool).
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.IO;
using System.Linq;
using CrystalDecisions.Shared;

namespace CrystalDecisions.CrystalReports.Engine
{
    /// <summary>
    /// Load opens no file and keeps only the name without folder or extension, and Export writes a
    /// PDF whatever ExportFormatType holds, whereas Crystal Reports loads the .rpt and exports in
    /// the chosen format.
    /// </summary>
    public class ReportDocument : Component
    {
        private string nombre;

        public ReportDocument()
        {
            DataDefinition = new DataDefinition();
            Database = new Database();
            ExportOptions = new ExportOptions();
            PrintOptions = new PrintOptions();
            ReportDefinition = new ReportDefinition();
        }

        public DataDefinition DataDefinition { get; }
        public Database Database { get; }
        public ExportOptions ExportOptions { get; }
        public PrintOptions PrintOptions { get; }
        public ReportDefinition ReportDefinition { get; }

        public virtual void Load(string filename)
        {
            nombre = Path.GetFileNameWithoutExtension(filename.Substring(filename.LastIndexOfAny(new[] { '\\', '/' }) + 1));
        }

        public void SetDataSource(object dataSet)
        {
            Database.Tables[0].SetDataSource(dataSet);
        }

        public virtual void Export()
        {
            InformePdf.Guardar(this, ((DiskFileDestinationOptions)ExportOptions.DestinationOptions).DiskFileName);
        }

        /// <summary>
        /// nCopies, collated, startPageN and endPageN are ignored and no printer is used: one PDF
        /// of the whole report lands in the spool folder, whereas Crystal Reports prints to
        /// PrinterName.
        /// </summary>
        public virtual void PrintToPrinter(int nCopies, bool collated, int startPageN, int endPageN)
        {
            string cola = Environment.GetEnvironmentVariable("CRYSTAL_SPOOL");
            if (string.IsNullOrEmpty(cola))
                cola = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.UserProfile), "Crystal", "Spool");
            Directory.CreateDirectory(cola);
            string archivo = string.Join("_", new[] { Titulo, PrintOptions.PrinterName ?? "", DateTime.Now.ToString("yyyyMMdd_HHmmss_fff") }
                .Select(p => new string(p.Select(c => Path.GetInvalidFileNameChars().Contains(c) ? '_' : c).ToArray())));
            InformePdf.Guardar(this, Path.Combine(cola, archivo + ".pdf"));
        }

        /// <summary>
        /// Empty here, while Crystal Reports frees the loaded report.
        /// </summary>
        public void Close()
        {
        }

        internal virtual string Titulo => nombre ?? "";

        internal IEnumerable<string> Lineas()
        {
            yield return "Informe: " + Titulo;
            yield return "";
            foreach (FormulaFieldDefinition f in DataDefinition.FormulaFields)
                yield return f.Name + ": " + f.Valor;
            foreach (DataTable t in Database.Tables.Datos)
            {
                yield return "";
                yield return string.Join(" | ", t.Columns.Cast<DataColumn>().Select(c => c.ColumnName));
                foreach (DataRow r in t.Rows)
                    yield return string.Join(" | ", r.ItemArray.Select(v => v is byte[] b ? "(" + b.Length + " bytes)" : Convert.ToString(v)));
            }
        }
    }

    public class ReportClass : ReportDocument
    {
        public virtual string ResourceName { get; set; }
        public virtual bool NewGenerator { get; set; }
        public virtual string FullResourceName { get; set; }

        internal override string Titulo => Path.GetFileNameWithoutExtension(ResourceName ?? "");
    }

    public class DataDefinition
    {
        public FormulaFieldDefinitions FormulaFields { get; } = new FormulaFieldDefinitions();
    }

    public class FormulaFieldDefinitions : System.Collections.IEnumerable
    {
        private readonly List<FormulaFieldDefinition> campos = new List<FormulaFieldDefinition>();

        public FormulaFieldDefinition this[string fieldName]
        {
            get
            {
                FormulaFieldDefinition f = campos.Find(c => string.Equals(c.Name, fieldName, StringComparison.OrdinalIgnoreCase));
                if (f == null)
                    campos.Add(f = new FormulaFieldDefinition(fieldName));
                return f;
            }
        }

        public System.Collections.IEnumerator GetEnumerator() => campos.GetEnumerator();
    }

    public class FormulaFieldDefinition
    {
        internal FormulaFieldDefinition(string name) { Name = name; }

        public string Name { get; }
        public string Text { get; set; }

        internal string Valor
        {
            get
            {
                string t = Text ?? "";
                if (t.Length >= 2 && (t[0] == '\'' || t[0] == '"') && t[t.Length - 1] == t[0])
                    return t.Substring(1, t.Length - 2).Replace(new string(t[0], 2), t[0].ToString());
                return t;
            }
        }
    }

    public class Database
    {
        public Tables Tables { get; } = new Tables();
    }

    public class Tables
    {
        private readonly List<Table> tablas = new List<Table>();

        public Table this[int index]
        {
            get
            {
                while (tablas.Count <= index)
                    tablas.Add(new Table());
                return tablas[index];
            }
        }

        internal IEnumerable<DataTable> Datos => tablas.Where(t => t.Datos != null).Select(t => t.Datos);
    }

    public class Table
    {
        internal DataTable Datos;

        public void SetDataSource(object val)
        {
            Datos = val is DataSet ds ? ds.Tables[0] : (DataTable)val;
        }
    }

    public class PrintOptions
    {
        public string PrinterName { get; set; }
    }

    public class ReportDefinition
    {
        public Sections Sections { get; } = new Sections();
    }

    public class Sections
    {
        private readonly List<Section> secciones = new List<Section>();

        public Section this[int index]
        {
            get
            {
                while (secciones.Count <= index)
                    secciones.Add(new Section("Section" + (secciones.Count + 1)));
                return secciones[index];
            }
        }
    }

    public class Section
    {
        internal Section(string name) { Name = name; }

        public string Name { get; }
    }
}
