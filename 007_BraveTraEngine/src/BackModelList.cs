/*
 * Holds the back-navigation entries in one static list, so every instance of the class sees and
 * edits the same entries. Add and Remove change the list directly, and the indexer reads or
 * replaces slots. Clear prunes the list down to a few named pages and then drops entries whose
 * names repeat. Compare<T> adapts an equality delegate to IEqualityComparer so that Distinct can
 * compare entries by Name.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using BraveTra.Engine.Models;

namespace BraveTra.Engine
{
    public class BackModelList
    {
        private static List<BackModel> list = new List<BackModel>();
        public int Count
        {
            get
            {
                if (list != null)
                    return list.Count;
                else
                    return 0;
            }
        }
        /// <summary>
        /// 清理页面，去掉重复项目
        /// </summary>
        public void Clear()
        {
            // Worked case: [A, PatientConfirm, MorePatient, DeptAuth] becomes [PatientConfirm,
            // MorePatient, DeptAuth]. A is removed, the pair is kept because the index jumps past
            // MorePatient, and DeptAuth is one of the always-kept names. A MorePatient that does
            // not directly follow PatientConfirm or localData is removed.
            if (list != null)
            {
                // Entries are removed while walking forward; the index steps back after a removal,
                // so the element that shifts into slot i is checked too.
                for (int i = 0; i < list.Count; i++)
                {
                    //不进入病历多条件页面情况下，存在PatientConfirm证明是从查询界面进入的患者详细信息页面页面，如进入，则先不删，因后续要带病人数据，如果不是从查询界面进入的病人详细界面，保留PatientConfirm无用处
                    if ((list[i].Name.Equals("PatientConfirm") && list.Count > i + 1 && list[i + 1].Name.Equals("MorePatient")) || (list[i].Name.Equals("localData") && list.Count > i + 1 && list[i + 1].Name.Equals("MorePatient"))) { i++; } //判断已经选择了多条件选项  MorePatient 多条件选择页面
                    else if (!(list[i].Name.Equals("PatientSearchBack") || list[i].Name.Equals("DeptAuth")))
                        list.RemoveAt(i--);
                }
                // Distinct keeps the first entry for each Name and drops later ones, in the order
                // of the first occurrences.
                list = list.Distinct(new Compare<BackModel>(
                        (BackModel x, BackModel y) =>
                        {
                            return x != null && y != null && x.Name == y.Name;
                        }
                    )).ToList();
            }
        }
        /// <summary>
        /// 添加返回项目
        /// </summary>
        /// <param name="bm"></param>
        public void Add(BackModel bm)
        {
            if (list != null)
                list.Add(bm);
        }
        /// <summary>
        /// 获取反向列表中的返回项目
        /// </summary>
        /// <param name="index"></param>
        /// <returns></returns>
        public BackModel this[int index]
        {
            get
            {
                // A negative index or an empty list gives null; any other index goes straight to
                // the list.
                if (index >= 0 && list.Count > 0)
                    return list[index];
                return null;
            }
            set
            {
                if (index >= 0)
                {
                    list[index] = value;
                }
            }
        }

        public void Remove(BackModel bm)
        {
            if (bm != null && list != null)
                list.Remove(bm);
        }
    }
    public class Compare<T> : IEqualityComparer<T>
    {
        private EqualsComparer<T> _equalsComparer;

        public Compare(EqualsComparer<T> equalsComparer)
        {
            _equalsComparer = equalsComparer;
        }
        public bool Equals(T x, T y)
        {
            if (null != _equalsComparer)
                return _equalsComparer(x, y);
            return false;
        }

        /// <summary>
        /// Distinct only calls the delegate for objects whose ToString hash codes match, so two
        /// entries are merged only when both the hash and the delegate agree.
        /// </summary>
        public int GetHashCode(T obj)
        {
            return obj.ToString().GetHashCode();
        }
    }
}
