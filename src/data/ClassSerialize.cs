using System;
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace DT_171H.data
{
    /// <summary>
    /// .ZIMTR 文件内容（BinaryFormatter 序列化）
    /// </summary>
    [Serializable]
    public class ClassSerialize
    {
        private static ClassSerialize instance;

        public List<string[]> DataContent = new List<string[]>();
        public int DataNum;
        public string DataTime = "";

        /// <summary>
        /// Creates the shared instance on the first call and returns that same instance on every
        /// later call.
        /// </summary>
        public static ClassSerialize GetSingleton()
        {
            if (instance == null)
            {
                instance = new ClassSerialize();
            }
            return instance;
        }
    }

    /// <summary>
    /// 打开 .ZIMTR 时只还原 ClassSerialize 与它的数据表，其它类型一律拒绝
    /// </summary>
    public class ClassSerializeBinder : SerializationBinder
    {
        public override Type BindToType(string assemblyName, string typeName)
        {
            // Types are matched by full name only, and assemblyName is not looked at. A stream
            // naming any other type throws here, before that type is built.
            foreach (Type type in new Type[] { typeof(ClassSerialize), typeof(List<string[]>) })
            {
                if (type.FullName == typeName)
                {
                    return type;
                }
            }
            // The text is what the user sees when a file is refused, e.g.
            // "System.Collections.Hashtable is not in a meter file".
            throw new SerializationException(typeName + " is not in a meter file");
        }
    }
}
