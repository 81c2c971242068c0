/*
 * Provides equality helpers. FieldsEqual walks every instance field by reflection and compares
 * array fields by content; every other field goes through ObjectEquals.
 */
using System;
using System.Linq;
using System.Reflection;

namespace Welbetor.IA.iPCS.CENTUMVP.HIS.Wrapper.InnerCommon
{
    /// <summary>
    /// 共通ユーティリティ
    /// </summary>
    internal static class Utility
    {
        /// <summary>
        /// 二つのオブジェクトが等しいか (両方 null なら等しい)
        /// </summary>
        /// <param name="arg1">オブジェクト１</param>
        /// <param name="arg2">オブジェクト２</param>
        /// <returns>真（true）or偽（false）</returns>
        public static bool ObjectEquals(object arg1, object arg2)
        {
            return object.Equals(arg1, arg2);
        }

        /// <summary>
        /// 同じ型の二つの値のフィールドがすべて等しいか (配列のフィールドは要素ごとに比べる)
        /// </summary>
        /// <param name="arg1">値１</param>
        /// <param name="arg2">値２</param>
        /// <returns>真（true）or偽（false）</returns>
        public static bool FieldsEqual(object arg1, object arg2)
        {
            // arg1 must not be null, because its type is taken first. A null arg2 or a different
            // runtime type gives false.
            if (arg2 == null || arg1.GetType() != arg2.GetType())
            {
                return false;
            }

            foreach (FieldInfo field in arg1.GetType().GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic))
            {
                object value1 = field.GetValue(arg1);
                object value2 = field.GetValue(arg2);
                Array array1 = value1 as Array;
                Array array2 = value2 as Array;
                // Two int[] fields holding {1, 2} in separate instances count as equal here, while
                // object.Equals would compare their references. Arrays of different lengths, or an
                // array against null, are unequal.
                bool equal = (array1 != null && array2 != null)
                    ? array1.Cast<object>().SequenceEqual(array2.Cast<object>())
                    : ObjectEquals(value1, value2);
                if (!equal)
                {
                    return false;
                }
            }

            return true;
        }
    }
}
