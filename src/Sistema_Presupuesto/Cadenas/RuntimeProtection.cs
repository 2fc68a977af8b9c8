namespace RuntimeProtection
{
    // Llamado desde el constructor de Properties.Resources; no hace nada.
    internal static class RuntimeInitializer
    {
        public static void Initialize()
        {
        }
    }
}
