/*
 * Checks that encrypting a password gives different text, and that decrypting that text gives back
 * the original password.
 */
using Xunit;

namespace Sistema_Presupuesto.Tests
{
    public class EncriptadoTests
    {
        [Fact]
        public void EncriptarYDesencriptarDevuelveElTextoOriginal()
        {
            var cifrado = new clsFuncionesEncriptado();
            string secreto = cifrado.Encriptar("Contrasena123");
            // Without this check, an encryption that returned its input unchanged would still pass
            // the round trip below.
            Assert.NotEqual("Contrasena123", secreto);
            Assert.Equal("Contrasena123", cifrado.Desencriptar(secreto));
        }
    }
}
