namespace Sistema_Presupuesto
{
    // Stand-in for the string encryptor used by frmTraspaso: the texts passed to Decrypt are already plain, so it returns them unchanged.
    internal static class StringEncryptor
    {
        public static string Decrypt(string clave, string texto)
        {
            return texto;
        }
    }

    // Clave con la que frmTraspaso llama a StringEncryptor.Decrypt.
    internal static class ClassMasterEncryted
    {
        public const string StringConexionContabilidad = "Contabilidad";
    }
}
