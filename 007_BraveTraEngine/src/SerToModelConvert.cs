/*
 * Copies service records into model objects by name. For each writable model property it looks for
 * a source property, then a field, with the same name, and assigns the value when it fits. Null
 * input gives an empty list.
 */
using System.Collections.Generic;
using System.Reflection;

namespace BraveTra.Engine
{
    /// <summary>服务返回的记录转成本地Model：按同名公共属性/字段逐个赋值</summary>
    public class SerToModelConvert
    {
        public static List<TModel> SerResponseToModelList<TSer, TModel>(TSer[] records) where TModel : new()
        {
            List<TModel> list = new List<TModel>();
            if (records == null)
                return list;
            foreach (TSer record in records)
            {
                TModel model = new TModel();
                foreach (PropertyInfo p in typeof(TModel).GetProperties())
                {
                    if (!p.CanWrite) continue;
                    // GetProperty and GetField match public members by exact, case-sensitive name;
                    // a property wins over a field of the same name.
                    PropertyInfo sp = typeof(TSer).GetProperty(p.Name);
                    FieldInfo sf = typeof(TSer).GetField(p.Name);
                    object value = sp != null ? sp.GetValue(record, null) : sf != null ? sf.GetValue(record) : null;
                    // A null or differently typed value is skipped, so a string source leaves an
                    // int target at its default.
                    if (value != null && p.PropertyType.IsInstanceOfType(value))
                        p.SetValue(model, value, null);
                }
                list.Add(model);
            }
            return list;
        }
    }
}
