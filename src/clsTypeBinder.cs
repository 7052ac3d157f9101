using System;
using System.Linq;
using System.Runtime.Serialization;

namespace LDProgrammer
{
    /// <summary>
    /// Binder for reading projects (.prj2), ladders (.lpg2) and a unit's ladder backup: it lets
    /// through the program's own types and what they hold (primitives, strings, dates, enums,
    /// arrays and System.Collections.Generic collections of these) and refuses any other type,
    /// so a file or backup from elsewhere builds no object outside them.
    /// </summary>
    public sealed class clsTypeBinder : SerializationBinder
    {
        public override Type BindToType(string assemblyName, string typeName)
        {
            Type type = Type.GetType(typeName + ", " + assemblyName,
                name => AppDomain.CurrentDomain.GetAssemblies().FirstOrDefault(a => a.GetName().Name == name.Name), null, false);
            if (type == null || !Allowed(type))
            {
                throw new SerializationException("Type not allowed: " + typeName + ", " + assemblyName);
            }
            return type;
        }

        static bool Allowed(Type type)
        {
            if (type.IsArray)
            {
                return Allowed(type.GetElementType());
            }
            if (type.IsGenericType && !type.GetGenericArguments().All(Allowed))
            {
                return false;
            }
            return type.Assembly == typeof(clsTypeBinder).Assembly || type.IsPrimitive || type.IsEnum
                || type == typeof(string) || type == typeof(DateTime) || type == typeof(decimal)
                || (type.Namespace == "System.Collections.Generic" && (type.Assembly == typeof(object).Assembly || type.Assembly == typeof(Uri).Assembly));
        }
    }
}
