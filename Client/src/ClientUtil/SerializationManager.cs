using System.IO;
using System.Runtime.Serialization.Formatters.Binary;

namespace Client.ClientUtil
{
    /// <summary>
    /// Binary snapshots of objects, used by the editors to tell whether an object was changed.
    /// </summary>
    public static class SerializationManager
    {
        /// <summary>
        /// Returns null for null.
        /// </summary>
        public static byte[] SerializeObject(object value)
        {
            byte[] bytes = null;

            if (value != null)
            {
                BinaryFormatter formatter = new BinaryFormatter();
                using (MemoryStream stream = new MemoryStream())
                {
                    formatter.Serialize(stream, value);
                    bytes = stream.ToArray();
                }
            }

            return bytes;
        }

        /// <summary>
        /// Returns null for null.
        /// </summary>
        public static object DeserializeObject(byte[] bytes)
        {
            object value = null;

            if (bytes != null)
            {
                BinaryFormatter formatter = new BinaryFormatter();
                using (MemoryStream stream = new MemoryStream(bytes))
                {
                    value = formatter.Deserialize(stream);
                }
            }

            return value;
        }

        /// <summary>
        /// True when the current object serializes differently from the initial snapshot.
        /// </summary>
        public static bool HasObjectChanged(byte[] initial, object current)
        {
            byte[] currentBytes = SerializeObject(current);

            if (initial == null || currentBytes == null)
            {
                return (initial != currentBytes);
            }

            if (initial.Length != currentBytes.Length)
            {
                return true;
            }

            for (int i = 0; i < initial.Length; i++)
            {
                if (initial[i] != currentBytes[i])
                {
                    return true;
                }
            }

            return false;
        }
    }
}
