/*
 * Fills static delegate fields at run time: a type is resolved from a token, offset by a constant,
 * in the assembly's manifest module, and each of its public fields is set to a delegate of that
 * type bound to a method resolved from the field's own token plus a second constant.
 */
namespace Sistema_Presupuesto.Infraestructura {
    internal class ResolutorDelegados {
        
        
        internal static global::System.Reflection.Module modulo;

        static ResolutorDelegados() {
            modulo = typeof(ResolutorDelegados).Assembly.ManifestModule;
        }

        internal static void ResolverDelegados(int tokenTipo) {
            global::System.Type tipoDelegado = modulo.ResolveType(33554432 + tokenTipo);
            foreach (global::System.Reflection.FieldInfo campo in tipoDelegado.GetFields()) {
                global::System.Reflection.MethodInfo metodo = ((global::System.Reflection.MethodInfo)(modulo.ResolveMethod((campo.MetadataToken + 100663296))));
                campo.SetValue(null, ((System.MulticastDelegate)(global::System.Delegate.CreateDelegate(tipoDelegado, metodo))));
            }
        }
        
        internal delegate void AccionObjeto(object o);
    }
}
