/*
 * Reads single values or whole result sets from FoxPro DBF tables through the Visual FoxPro ODBC
 * driver, with the folder path choosing the data set. Each query helper opens its own connection
 * through doConexionFoxPro, builds a SELECT from the table, field and condition texts it is given,
 * reads the result, then closes the reader and the connection, so no connection is shared between
 * calls. A failed connection shows a message and makes the helper return its empty value: 0, "" or
 * null.
 */
using System;
using System.Data;
using System.Data.Odbc;
using System.Windows.Forms;

namespace Sistema_Presupuesto
{
	internal class clsFuncionesConexionFoxPro
	{
		/// <summary>
		/// Returns an open connection on the DBF folder, or null after showing an error box if
		/// opening fails for any reason, so callers must check for null. Exclusive=No opens the
		/// tables shared.
		/// </summary>
		public OdbcConnection doConexionFoxPro(string sRutaEmpresa)
		{
			try
			{
				OdbcConnection odbcConnection = new OdbcConnection();
				odbcConnection.ConnectionString = "Driver={Microsoft Visual FoxPro Driver}; SourceType=DBF; SourceDB=" + sRutaEmpresa + "; Exclusive=No; Null=Yes;";
				odbcConnection.Open();
				return odbcConnection;
			}
			catch (Exception)
			{
				MessageBox.Show("No se ha encontrado ninguna empresa. \r\nEs necesario configurar una empresa", "Presupuestos AldeTro", MessageBoxButtons.OK, MessageBoxIcon.Hand);
				return null;
			}
		}

		public void doCerrarConexionFoxPro(OdbcConnection conn)
		{
			if (conn != null) conn.Close();
		}

		/// <summary>
		/// Returns the first column of the first row as an int, or 0 when there is no connection or
		/// no row, so 0 cannot tell a missing row from a stored zero. The condition text goes after
		/// an added "where".
		/// </summary>
		public int getSelectQueryInteger(string recibeTabla, string recibeCampos, string recibeWhere, string adminRuta)
		{
			clsFuncionesConexionFoxPro clsFuncionesConexionFoxPro = new clsFuncionesConexionFoxPro();
			OdbcConnection conn = clsFuncionesConexionFoxPro.doConexionFoxPro(adminRuta);
			if (conn == null)
			{
				return 0;
			}
			OdbcCommand odbcCommand = new OdbcCommand("select " + recibeCampos + " from " + recibeTabla + " where " + recibeWhere, conn);
			OdbcDataReader odbcDataReader = odbcCommand.ExecuteReader();
			int result = 0;
			try
			{
				if (odbcDataReader.Read() && odbcDataReader.HasRows)
				{
					result = odbcDataReader.GetInt32(0);
				}
			}
			catch (Exception ex)
			{
				MessageBox.Show(ex.Message);
			}
			odbcDataReader.Close();
			conn.Close();
			return result;
		}

		/// <summary>
		/// Unlike the int and table helpers, this one appends recibeWhere after only a space, so
		/// the caller must include the "where" keyword or pass an empty text to read the whole
		/// table.
		/// </summary>
		public decimal getSelectQueryDecimal(string recibeTabla, string recibeCampos, string recibeWhere, string adminRuta)
		{
			clsFuncionesConexionFoxPro clsFuncionesConexionFoxPro = new clsFuncionesConexionFoxPro();
			OdbcConnection conn = clsFuncionesConexionFoxPro.doConexionFoxPro(adminRuta);
			if (conn == null)
			{
				return 0;
			}
			OdbcCommand odbcCommand = new OdbcCommand("select " + recibeCampos + " from " + recibeTabla + " " + recibeWhere, conn);
			OdbcDataReader odbcDataReader = odbcCommand.ExecuteReader();
			decimal result = default(decimal);
			try
			{
				if (odbcDataReader.Read() && odbcDataReader.HasRows)
				{
					result = odbcDataReader.GetDecimal(0);
				}
			}
			catch (Exception ex)
			{
				MessageBox.Show(ex.Message);
			}
			odbcDataReader.Close();
			conn.Close();
			return result;
		}

		public string getSelectQueryString(string recibeTabla, string recibeCampos, string recibeWhere, string adminRuta)
		{
			clsFuncionesConexionFoxPro clsFuncionesConexionFoxPro = new clsFuncionesConexionFoxPro();
			OdbcConnection conn = clsFuncionesConexionFoxPro.doConexionFoxPro(adminRuta);
			if (conn == null)
			{
				return "";
			}
			OdbcCommand odbcCommand = new OdbcCommand("select " + recibeCampos + " from " + recibeTabla + " " + recibeWhere, conn);
			OdbcDataReader odbcDataReader = odbcCommand.ExecuteReader();
			string result = "";
			try
			{
				if (odbcDataReader.Read() && odbcDataReader.HasRows)
				{
					result = odbcDataReader.GetString(0);
				}
			}
			catch (Exception ex)
			{
				MessageBox.Show(ex.Message);
			}
			odbcDataReader.Close();
			conn.Close();
			// Trimming strips the padding of fixed-width character fields. A missing row yields
			// "".
			result = result.Trim();
			return result;
		}

		public DataTable getSelectQueryTabla(string recibeTabla, string recibeCampos, string recibeWhere, string adminRuta)
		{
			clsFuncionesConexionFoxPro clsFuncionesConexionFoxPro = new clsFuncionesConexionFoxPro();
			OdbcConnection conn = clsFuncionesConexionFoxPro.doConexionFoxPro(adminRuta);
			if (conn == null)
			{
				return null;
			}
			DataTable dataTable = new DataTable();
			OdbcCommand odbcCommand = new OdbcCommand("select " + recibeCampos + " from " + recibeTabla + " where " + recibeWhere, conn);
			OdbcDataReader odbcDataReader = odbcCommand.ExecuteReader();
			try
			{
				// HasRows is checked before Load, so a query with no matches returns null rather
				// than an empty table. Callers get null alike for no rows, no connection or a read
				// error.
				if (!odbcDataReader.HasRows)
				{
					dataTable = null;
				}
				else
				{
					dataTable.Load(odbcDataReader);
				}
				odbcDataReader.Close();
				conn.Close();
				return dataTable;
			}
			catch (Exception)
			{
				odbcDataReader.Close();
				conn.Close();
				dataTable = null;
				return dataTable;
			}
		}
	}
}
