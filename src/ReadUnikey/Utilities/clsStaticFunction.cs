/*
 * Static helpers for text, reflection-based copying and DataTable conversion, most written as
 * extension methods. ToList builds objects from DataTable rows by matching column names to
 * property names, using GetPropertiesForType, which caches each type's public properties in a
 * shared dictionary. The ToDataTable overloads go the other way for a sequence or a LINQ to SQL
 * query, and the Copy methods move property values between objects by name.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.ComponentModel;
using System.Reflection;
using System.Security.Cryptography;
using System.Linq.Expressions;
using System.Data;
using System.Data.Linq;
using System.Data.SqlClient;
using System.Windows;
using System.Windows.Controls;

namespace Utilities
{
    public static class clsStaticFunction
    {
        /// <summary>
        /// Filled lazily by GetPropertiesForType and never cleared, so each type is reflected once
        /// per process.
        /// </summary>
        private static Dictionary<Type, IList<PropertyInfo>> typeDictionary = new Dictionary<Type, IList<PropertyInfo>>();



        public static string ReverseString(this string txt)
        {
            string txtNew = string.Empty;
            // Builds the result one concatenation per character; e.g. "abc" becomes "cba".
            for (int i = txt.Length - 1; i >= 0; i--)
                txtNew += txt[i];
            return txtNew;
        }
        /// <summary>
        /// Collects ASCII digits from the end until the first non-digit, then reverses them into
        /// order: "AB12C34" gathers "43" and returns "34"; "AB" returns an empty string.
        /// </summary>
        public static string FindNumberFromEnd(this string txt)
        {
            string txtNew = string.Empty;
            for (int i = txt.Length - 1; i >= 0; i--)
            {
                if (txt[i] < '0' || txt[i] > '9')
                    break;
                txtNew += txt[i];
            }
            return txtNew.ReverseString();
        }


        public static IList<PropertyInfo> GetPropertiesForType<T>()
        {
            Type type = typeof(T);
            if (!typeDictionary.ContainsKey(typeof(T)))
                typeDictionary.Add(type, type.GetProperties().ToList());
            return typeDictionary[type];
        }


        /// <summary>
        /// Each row yields a new T; properties with no same-named column, or whose value is DBNull,
        /// keep T's default. Column values are assigned as they are, so a column type that differs
        /// from the property type makes SetValue throw.
        /// </summary>
        public static IList<T> ToList<T>(this DataTable table)
            where T : new()
        {
            IList<PropertyInfo> properties = GetPropertiesForType<T>();
            IList<T> result = new List<T>();

            foreach (var row in table.Rows)
            {
                var item = CreateItemFromRow<T>((DataRow)row, properties);
                result.Add(item);
            }

            return result;
        }

        private static T CreateItemFromRow<T>(DataRow row, IList<PropertyInfo> properties) where T : new()
        {
            T item = new T();
            foreach (var property in properties)
            {
                if (row.Table.Columns.Contains(property.Name) && row[property.Name] != DBNull.Value)
                    property.SetValue(item, row[property.Name], null);
            }
            return item;
        }



        /// <summary>
        /// Returns null when query is null or when opening, reading the schema or filling throws;
        /// the exception is dropped. FillSchema runs before Fill so column types and keys come from
        /// the source, and finally closes the connection either way. The cast requires the context
        /// to produce a SqlCommand.
        /// </summary>
        public static DataTable ToDataTable(this System.Data.Linq.DataContext ctx, object query)
        {
            if (query == null) return null;  // No query has been given

            IDbCommand command = ctx.GetCommand(query as IQueryable);
            SqlDataAdapter adapter = new SqlDataAdapter();
            adapter.SelectCommand = (SqlCommand)command;

            DataTable result = new DataTable();
            try
            {
                command.Connection.Open();
                adapter.FillSchema(result, SchemaType.Source);
                adapter.Fill(result);
            }
            catch (Exception)
            {
                result = null;
            }
            finally
            {
                command.Connection.Close();
            }
            return result;
        }
        /// <summary>
        /// String and Binary properties always get a column; others only when WithClass is true or
        /// the type is not a class. Nullable types map to their underlying type and Binary to
        /// byte[]. Rows are written only for value types, strings and Binary, so a class-typed
        /// column stays DBNull; null values become DBNull, and null data gives an empty table with
        /// columns.
        /// </summary>
        public static DataTable ToDataTable<T>(this IEnumerable<T> data, string tName = "", bool WithClass = true)
        {
            DataTable dataTable = new DataTable(tName);

            PropertyDescriptorCollection props = TypeDescriptor.GetProperties(typeof(T));

            foreach (PropertyDescriptor prop in props)
            {
                if (typeof(string).Equals(prop.PropertyType) || typeof(Binary).Equals(prop.PropertyType) || (WithClass ? true : !prop.PropertyType.IsClass))
                    dataTable.Columns.Add(prop.Name, typeof(Binary).Equals(prop.PropertyType) ? typeof(Byte[]) : Nullable.GetUnderlyingType(prop.PropertyType) ?? prop.PropertyType);
            }
            if (data != null)
                foreach (T item in data)
                {
                    DataRow row = dataTable.NewRow();
                    foreach (PropertyDescriptor prop in props)
                    {
                        if (prop.PropertyType.IsValueType || typeof(string).Equals(prop.PropertyType) || typeof(Binary).Equals(prop.PropertyType))
                            row[prop.Name] = (!typeof(Binary).Equals(prop.PropertyType) ?
                                prop.GetValue(item) : (((Binary)prop.GetValue(item)) != null ? ((Binary)prop.GetValue(item)).ToArray() : null)) ?? DBNull.Value;
                    }
                    dataTable.Rows.Add(row);

                }
            return dataTable;
        }

        /// <summary>
        /// Matches by lower-casing both names. A FieldNames entry is looked up by the lower-case
        /// source name, but its value is compared as given, so it must itself be lower case:
        /// {"id":"orderid"} matches OrderId, {"id":"OrderId"} never does. Read-only targets are
        /// skipped.
        /// </summary>
        public static void CopyIfExist<T, S>(T src, S dst, Dictionary<string, string> FieldNames = null)
        {
            foreach (PropertyInfo pSrc in src.GetType().GetProperties())
            {
                var NameDest = pSrc.Name.ToLower();
                if (FieldNames != null && FieldNames.ContainsKey(NameDest))
                    NameDest = FieldNames[NameDest];


                var propDst = dst.GetType().GetProperties().Where(p => p.Name.ToLower() == NameDest);
                var updatedProp = src.GetType().GetProperty(pSrc.Name);
                if (propDst.Any())
                {
                    var prt = propDst.First();
                    var vl = updatedProp.GetValue(src, null);
                    if (prt.CanWrite)
                        prt.SetValue(dst, vl, null);
                }
            }
        }
        public static void Copy<T>(T src, T dst)
        {
            // Properties come from src's runtime type, so dst must be that type or derived from
            // it; reference-type values are shared, not cloned, and any exception is rethrown
            // unchanged.
            foreach (var property in src.GetType().GetProperties())
            {
                try
                {
                    var updateProperty = src.GetType().GetProperty(property.Name);
                    if (updateProperty.CanWrite)
                    {
                        var value = property.GetValue(src, null);
                        updateProperty.SetValue(dst, value, null);
                    }
                }
                catch (System.Exception)
                {
                    throw;
                }
            }
        }
        /// <summary>
        /// Appends the same element references, not copies, and leaves existing dst items in place.
        /// </summary>
        public static void CopyList<T>(List<T> src, List<T> dst)
        {
            foreach (T itm in src)
            {
                T t = itm;
                dst.Add(t);
            }
        }
        /// <summary>
        /// A null src returns null; otherwise a fresh T receives every writable property, with
        /// referenced objects shared.
        /// </summary>
        public static T Copy<T>(T src) where T : new()
        {
            if (src == null) return src;
            T dst = new T();
            foreach (var property in src.GetType().GetProperties())
            {
                var updateProperty = src.GetType().GetProperty(property.Name);
                var value = property.GetValue(src, null);
                if (updateProperty.CanWrite)
                    updateProperty.SetValue(dst, value, null);
            }
            return dst;
        }
        /// <summary>
        /// Each item is copied into a new T through Copy(item, t); a null Source returns null, an
        /// empty one an empty list.
        /// </summary>
        public static List<T> Copy<T>(List<T> Source) where T : new()
        {
            if (Source == null) return Source;
            List<T> ds = new List<T>();
            Source.ForEach(item =>
                {
                    T t = new T();
                    Copy(item, t);
                    ds.Add(t);
                });
            return ds;
        }

        #region "Convert function"
        public static string ToStringNull(this object txt, bool TRIM = true)
        {
            if (txt == null)
                return string.Empty;
            if (TRIM)
                return txt.ToString().Trim();
            return txt.ToString();
        }
        /// <summary>
        /// Blank text counts as empty because ToStringNull trims: "  " returns DefaultText, " x "
        /// returns "x".
        /// </summary>
        public static string IsNullOrEmpty(this object txt, string DefaultText)
        {

            if (ToStringNull(txt) == string.Empty)
                return DefaultText;
            return ToStringNull(txt);
        }

        public static string ToStringNull(this object txt, ColumnFormat EColumnFormat)
        {

            return ToStringNull(txt);
        }
        /// <summary>
        /// Skips null or blank entries and puts split only between kept ones: {"a", null, "b"}
        /// gives "a,b". Kept entries are appended untrimmed even though the blank test trims.
        /// </summary>
        public static string ArrayToString(this object[] txt, string split = ",")
        {
            string rslt = string.Empty;
            if (txt != null)
            {
                foreach (object st in txt)
                {
                    rslt += (ToStringNull(st) != string.Empty ? ((rslt != string.Empty ? split : "") + st) : "");
                }
            }
            return rslt;
        }
        /// <summary>
        /// A null input becomes an empty string, so the result is a one-element array holding "".
        /// </summary>
        public static string[] StringToArray(this object txt, char split)
        {
            string[] ry = (ToStringNull(txt)).Split(split);
            return ry;
        }

        /// <summary>
        /// Works only when the body is a member access, such as () =&gt; obj.Name giving "Name";
        /// any other body leaves the cast null and throws.
        /// </summary>
        public static string GetPropertName<T>(this Expression<Func<T>> px)
        {
            return (px.Body as MemberExpression).Member.Name;
        }

        /// <summary>
        /// Paired with GetEnumFromName: "InéOut" becomes "In / Out" and converts back.
        /// </summary>
        public static string GetCorrectedPropName(this string txt)
        {
            return txt.Replace('_', ' ').Replace("é", " / ");
        }
        public static string GetPropName(this string txt)
        {
            return txt;
        }
        public static T GetEnumFromName<T>(this string EnumName)
        {
            // " / " is replaced before single spaces; in the other order "In / Out" would become
            // "In_/_Out" and Enum.Parse would fail.
            return (T)Enum.Parse(typeof(T), EnumName.Replace(" / ", "é").Replace(' ', '_'));
        }

        #endregion
    }

}
