/*
 * Static helpers for Base64 text decoding, upper-case GUID strings and BinaryFormatter
 * deserialization from a byte array.
 */
using System;
using System.IO;
using System.Runtime.Serialization.Formatters.Binary;
using System.Text;

namespace Zallavel.Software.Framework.BaseClasses
{
    public static class Utils
    {
        public enum TraceLevels
        {
            Minimal,
            TL_Debug
        }

        /// <summary>
        /// Credenciais gravadas na definição da extração (usuário e senha) ficam em Base64.
        /// </summary>
        public static string Decrypt(string value)
        {
            // Null and empty input come back unchanged; any other input must be valid Base64, or
            // Convert throws FormatException.
            if (string.IsNullOrEmpty(value))
                return value;
            return Encoding.UTF8.GetString(Convert.FromBase64String(value));
        }

        public static string NewGuid()
        {
            // Gives the 36-character hyphenated form in upper case.
            return Guid.NewGuid().ToString().ToUpper();
        }

        public static object DeSerializeObject(byte[] data)
        {
            using (MemoryStream stream = new MemoryStream(data))
            {
                return new BinaryFormatter().Deserialize(stream);
            }
        }
    }
}
