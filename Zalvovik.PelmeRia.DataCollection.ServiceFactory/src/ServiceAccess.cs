using System;
using System.Runtime.Remoting;
using System.Runtime.Remoting.Channels.Tcp;
using System.Reflection;

namespace Zalvovik.PelmeRia.DataCollection.ServiceFactory
{
    /// <summary>
    /// 服务访问类
    /// </summary>
    public sealed class ServiceAccess
    {
        /// <summary>
        /// method 创建远程或本地对象
        /// </summary>
        /// <typeparam name="T"></typeparam>
        /// <param name="isRemoting"></param>
        /// <param name="typeInfo"></param>
        /// <returns></returns>
        public static T CreateObject<T>(bool isRemoting, string typeInfo)
        {
            if (isRemoting)
            {
                return ServiceAccess.CreateRemoteObject<T>(typeInfo);
            }
            else
            {
               return ServiceAccess.CreateLocalObject<T>(typeInfo);
            }
        }
        /// <summary>
        /// method 创建远程对象
        /// </summary>
        /// <typeparam name="T"></typeparam>
        /// <param name="uri"></param>
        /// <returns></returns>
        private static T CreateRemoteObject<T>(string uri)
        {
            // This only builds a proxy and makes no network call, so a bad address fails on first
            // use.
            T result = (T)Activator.GetObject(typeof(T), uri);
            return result;
        }

        /// <summary>
        /// method 创建本地对象
        /// </summary>
        /// <typeparam name="T"></typeparam>
        /// <param name="type"></param>
        /// <returns></returns>
        private static T CreateLocalObject<T>(string type)
        {
            // typeInfo must hold "typeName,assemblyName". With no comma, strs[1] throws
            // IndexOutOfRangeException, and text after a second comma is ignored.
            string[] strs = type.Split(new char[] { ',' });
            string objJSBH = strs[0];
            string dllName = strs[1];

            // Assembly.Load takes the text after the first comma as the assembly name, so spaces
            // after the comma should be avoided. If the type is not found, CreateInstance returns
            // null and the cast yields null for reference types. It does not throw.
            T result = (T)Assembly.Load(dllName).CreateInstance(objJSBH);

            return result;
        }
	}
}
