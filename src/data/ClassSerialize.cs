using System;
using System.Collections.Generic;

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

        public static ClassSerialize GetSingleton()
        {
            if (instance == null)
            {
                instance = new ClassSerialize();
            }
            return instance;
        }
    }
}
