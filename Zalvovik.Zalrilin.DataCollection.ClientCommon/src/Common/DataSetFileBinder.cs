/*
 * Limits what a data file can deserialize to the types a serialized DataSet writes. BindToType
 * compares each requested type against the allowed list and throws SerializationException for any
 * other type before it is created.
 */
using System;
using System.Collections;
using System.Data;
using System.Reflection;
using System.Runtime.Serialization;

namespace Zalvovik.Zalrilin.DataCollection.ClientCommon.Common
{
    /// <summary>
    /// 读入数据文件（BinaryFormatter 序列化的 DataSet）时只接受 DataSet 序列化所写的类型，
    /// 文件中的其他类型不予创建，反序列化抛出 SerializationException
    /// </summary>
    public class DataSetFileBinder : SerializationBinder
    {
        /// <summary>
        /// The UnitySerializationHolder entry is looked up by name through reflection because that
        /// type is not public.
        /// </summary>
        private static readonly Type[] allowedTypes = new Type[] {
            typeof(DataSet), typeof(SerializationFormat), typeof(Version), typeof(PropertyCollection),
            typeof(ArrayList), typeof(BitArray), typeof(Hashtable),
            //空值（DBNull）以此类型写入
            typeof(object).Assembly.GetType("System.UnitySerializationHolder") };

        public override Type BindToType(string assemblyName, string typeName)
        {
            // Only the simple assembly name is compared, so the version, culture and key in the
            // stored name do not affect matching.
            string assembly = new AssemblyName(assemblyName).Name;
            foreach (Type type in allowedTypes)
            {
                if (type.FullName == typeName && type.Assembly.GetName().Name == assembly)
                {
                    return type;
                }
            }
            // Throwing here, instead of returning null, keeps the formatter from loading the type
            // by itself.
            throw new SerializationException("数据文件中含有不能读入的类型：" + typeName);
        }
    }
}
