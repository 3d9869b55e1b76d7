/*
 * Builds a service object of type T, either as a .NET Remoting proxy for a URI or by loading an
 * assembly and instantiating a named type locally.
 */
using System;
using System.Reflection;
using System.Runtime.Remoting;

namespace Zalvovik.Zalrilin.DataCollection.ServiceFactory
{
    public sealed class ServiceAccess
    {
        public static T CreateObject<T>(bool isRemoting, string typeInfo)
        {
            if (isRemoting)
            {
                return CreateRemoteObject<T>(typeInfo);
            }
            else
            {
                return CreateLocalObject<T>(typeInfo);
            }
        }

        static T CreateRemoteObject<T>(string uri)
        {
            // GetObject only creates a proxy; the remote endpoint is first contacted when a member
            // is called.
            T service = (T)Activator.GetObject(typeof(T), uri);
            return service;
        }

        static T CreateLocalObject<T>(string type)
        {
            // Expects "TypeName,AssemblyName". Without a comma, typeInfo[1] throws
            // IndexOutOfRangeException.
            string[] typeInfo = type.Split(new char[] { ',' });
            string typeName = typeInfo[0];
            string assembly = typeInfo[1];

            // CreateInstance returns null for an unknown type name, so callers may receive null.
            T obj = (T)Assembly.Load(assembly).CreateInstance(typeName);
            return obj;
        }
    }



}
