/*
 * Declares P/Invoke entry points into the native DBFWIN32.DLL library and one shell32 function,
 * with no managed logic of its own. dbLogIn returns an int and dbLogOut takes one as hDbc. Every
 * other DBFWIN32 call also takes an hDbc, plus file, tag, field or key arguments. Callers own the
 * order of these calls.
 */
namespace Sistema_Presupuesto
{
    using System;
    using System.Runtime.InteropServices;
    using System.Text;
    
    /// <summary>
    /// No CharSet is set on any import, so string and StringBuilder arguments are marshaled as ANSI
    /// text by default.
    /// </summary>
    internal class DBFWin
    {
        [DllImport("DBFWIN32.DLL")]
        public static extern int dbLogIn(string UserName, string FilePath);
        
        [DllImport("DBFWIN32.DLL")]
        public static extern void dbLogOut(int hDbc);
        
        [DllImport("DBFWIN32.DLL")]
        public static extern int dbCmdExec(int hDbc, string CmdStr);
        
        /// <summary>
        /// The StringBuilder is marshaled as a writable buffer that the native side fills. Allocate
        /// it with a capacity of at least the nlen passed.
        /// </summary>
        [DllImport("DBFWIN32.DLL")]
        public static extern int dbFieldChar(int hDbc, string FileName, int nField, StringBuilder Buffer, int nlen);
        
        [DllImport("DBFWIN32.DLL")]
        public static extern int dbFieldMemo(int hDbc, string FileName, int nField, StringBuilder Buffer, int nlen);
        
        /// <summary>
        /// Numeric field values come back through ref arguments, which pass the address of the
        /// caller's variable. The int return value is separate from the field value.
        /// </summary>
        [DllImport("DBFWIN32.DLL")]
        public static extern int dbFieldInt(int hDbc, string FileName, int nField, ref int lpInt);
        
        [DllImport("DBFWIN32.DLL")]
        public static extern int dbFieldDouble(int hDbc, string FileName, int nField, ref double lpDouble);
        
        [DllImport("DBFWIN32.DLL")]
        public static extern int dbGetNoLockBDE(int hDbc, string FileName, string TagName, string Key);
        
        [DllImport("DBFWIN32.DLL")]
        public static extern int dbGetTopNoLock(int hDbc, string FileName, string TagName);
        
        [DllImport("DBFWIN32.DLL")]
        public static extern int dbGetBottomNoLock(int hDbc, string FileName, string TagName);
        
        [DllImport("DBFWIN32.DLL")]
        public static extern int dbGetNextNoLock(int hDbc, string FileName, string TagName, string PrevKey);
        
        [DllImport("DBFWIN32.DLL")]
        public static extern int dbKey(int hDbc, string FileName, string TagName, string Key, int nlen);
        
        [DllImport("DBFWIN32.DLL")]
        public static extern int dbKeySet(int hDbc, string FileName, string TagName, string Key, int nlen);
        
        [DllImport("DBFWIN32.DLL")]
        public static extern int dbSkip(int hDbc, string FileName, string TagName, int DIRECCION);
        
        [DllImport("DBFWIN32.DLL")]
        public static extern int dbTagSelect(int hDbc, string FileName, string TagName);
        
        [DllImport("DBFWIN32.DLL")]
        public static extern int dbFieldNameChar(int hDbc, string FileName, string FieldName, StringBuilder Buffer, int nlen);
        
        /// <summary>
        /// ShellExecute comes from shell32.dll, not DBFWIN32.DLL, and is grouped here with the
        /// other native declarations.
        /// </summary>
        [DllImport("shell32.dll")]
        public static extern int ShellExecute(int hwnd, string lpOperation, string lpFile, string lpParameters, string lpDirectory, int nShowCmd);
        
        [DllImport("DBFWIN32.DLL")]
        public static extern int dbFieldLong(int hDbc, string FileName, int nField, ref int lpLong);
    }
}
