/*
 * Hashtable that a list control shows by the value under its "ToString" key. The protected
 * constructor lets BinaryFormatter rebuild it, because Hashtable deserializes through
 * ISerializable.
 */
using System;
using System.Collections;
using System.Runtime.Serialization;

namespace オークション
{
    /// <summary>
    /// 検索条件や除外出品者を入れる Hashtable。リストには "ToString" キーの値が表示される。
    /// </summary>
    [Serializable]
    public class Hashtable_my : Hashtable
    {
        public Hashtable_my()
        {
        }

        protected Hashtable_my(SerializationInfo info, StreamingContext context) : base(info, context)
        {
        }

        public override string ToString()
        {
            // A missing key gives null, which Convert.ToString turns into an empty string.
            return Convert.ToString(this["ToString"]);
        }
    }
}
