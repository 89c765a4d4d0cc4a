using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;

namespace TpmOrdinals.Utils
{
    /// <summary>
    /// Packs commands and structures to the TPM's big-endian wire format and reads replies back,
    /// driven by the field attributes (Order, Size, Bypass).
    /// </summary>
    public class Pack
    {
        private const BindingFlags INSTANCE_FIELDS = BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly;

        public static byte[] ToBuffer(object o)
        {
            MemoryStream stream = new MemoryStream();
            Write(stream, o);
            return stream.ToArray();
        }

        /// <summary>
        /// Fills the object from the bytes; what lies past their end keeps its value.
        /// </summary>
        public static void ToObject(byte[] buffer, object o)
        {
            int position = 0;
            Read(buffer, ref position, o);
        }

        public static UInt32 Size(object o)
        {
            return (UInt32)ToBuffer(o).Length;
        }

        /// <summary>
        /// The wire fields of the whole class chain, a base class's first, without Bypass fields;
        /// in ascending Order where the fields carry it.
        /// </summary>
        private static List<FieldInfo> Fields(Type type)
        {
            List<FieldInfo> fields = new List<FieldInfo>();
            for (Type t = type; t != typeof(object); t = t.BaseType)
                fields.InsertRange(0, t.GetFields(INSTANCE_FIELDS));
            fields.RemoveAll(f => f.IsDefined(typeof(BypassAttribute)));
            if (fields.Any(f => f.IsDefined(typeof(OrderAttribute))))
                fields = fields.OrderBy(f => f.GetCustomAttribute<OrderAttribute>().Order).ToList();
            return fields;
        }

        /// <summary>
        /// Elements of an array field on the wire, from its Size attribute; null for the whole array.
        /// </summary>
        private static int? Count(FieldInfo field, object o)
        {
            SizeAttribute size = field.GetCustomAttribute<SizeAttribute>();
            if (size == null)
                return null;
            if (size.VariableSize == null)
                return size.FixedSize;
            for (Type t = o.GetType(); ; t = t.BaseType)
            {
                FieldInfo sizeField = t.GetField(size.VariableSize, INSTANCE_FIELDS);
                if (sizeField != null)
                    return Convert.ToInt32(sizeField.GetValue(o));
            }
        }

        private static int Width(Type type)
        {
            return type == typeof(byte) ? 1 : type == typeof(UInt16) ? 2 : type == typeof(UInt32) ? 4 : type == typeof(UInt64) ? 8 : 0;
        }

        private static void Write(Stream stream, object o)
        {
            foreach (FieldInfo field in Fields(o.GetType()))
                WriteValue(stream, field.GetValue(o), Count(field, o));
        }

        private static void WriteValue(Stream stream, object value, int? count)
        {
            if (value == null)
                return;
            int width = Width(value.GetType());
            if (width > 0)
            {
                ulong number = Convert.ToUInt64(value);
                for (int i = width - 1; i >= 0; i--)
                    stream.WriteByte((byte)(number >> (8 * i)));
            }
            else if (value is byte[] bytes)
                stream.Write(bytes, 0, count ?? bytes.Length);
            else if (value is Array array)
                for (int i = 0; i < (count ?? array.Length); i++)
                    WriteValue(stream, array.GetValue(i), null);
            else
                Write(stream, value);
        }

        /// <summary>
        /// Reads the object's fields in wire order; false where the bytes ended first. A trailer
        /// that the bytes reach is Present, one that they do not is not.
        /// </summary>
        private static bool Read(byte[] buffer, ref int position, object o)
        {
            bool more = true;
            foreach (FieldInfo field in Fields(o.GetType()))
            {
                object value = field.GetValue(o);
                more = more && position < buffer.Length;
                if (value is TPM_TRAILER_GEN trailer)
                    trailer.Present = more;
                if (!more)
                    continue;
                if (field.FieldType.IsArray)
                {
                    int count = Count(field, o) ?? (value == null ? 0 : ((Array)value).Length);
                    Array array = Array.CreateInstance(field.FieldType.GetElementType(), count);
                    for (int i = 0; i < count && more; i++)
                    {
                        more = ReadValue(buffer, ref position, field.FieldType.GetElementType(), out object element);
                        array.SetValue(element, i);
                    }
                    if (more)
                        field.SetValue(o, array);
                }
                else
                {
                    more = ReadValue(buffer, ref position, field.FieldType, out object read, value);
                    if (read != null)
                        field.SetValue(o, read);
                }
            }
            return more;
        }

        /// <summary>
        /// Reads one number, or a structure into the one given (created where it is null).
        /// </summary>
        private static bool ReadValue(byte[] buffer, ref int position, Type type, out object value, object structure = null)
        {
            int width = Width(type);
            if (width == 0)
            {
                value = structure ?? Activator.CreateInstance(type, true);
                return Read(buffer, ref position, value);
            }
            value = null;
            if (position + width > buffer.Length)
                return false;
            ulong number = 0;
            for (int i = 0; i < width; i++)
                number = (number << 8) | buffer[position++];
            value = Convert.ChangeType(number, type);
            return true;
        }
    }
}
