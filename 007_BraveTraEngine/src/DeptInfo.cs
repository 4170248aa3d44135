/*
 * Builds a JSON array string of the search-department settings read from an XML file, and caches
 * it in _deptStr for later reads.
 */
using Newtonsoft.Json;
using BraveTra.Engine.Models;
using static BraveTra.Engine.Setting;
using System;
using System.Collections.Generic;
using System.IO;

namespace BraveTra.Engine
{
    public class DeptInfo
    {

        /// <summary>
        /// 存储控制搜索范围的全局变量
        /// </summary>
        public static string _searchDept = "'all'";
        /// <summary>
        /// 获取搜索科室的配置文件路径
        /// </summary>
        public static string _SearchDeptConfigPath = "C:/BraveTra/Dept/SearchDeptConfig.xml";

        private static string _deptStr;
        /// <summary>
        /// A file that fails to deserialize caches "[]". A missing file or an empty list leaves
        /// _deptStr null, so null is returned and the file is read again on the next access.
        /// </summary>
        public static string DeptConfigJson
        {
            get
            {
                if (string.IsNullOrEmpty(_deptStr))
                {
                    List<SearchDeptConfig> searchDeptList = null;
                    if (File.Exists(_SearchDeptConfigPath))
                    {
                        try
                        {
                            searchDeptList = new XmlSerialize().DeserializeToModel<List<SearchDeptConfig>>(_SearchDeptConfigPath, false);
                        }
                        catch (Exception)
                        {
                            _deptStr = "[]";
                        }
                    }
                    if (searchDeptList != null && searchDeptList.Count > 0)
                    {
                        _deptStr = JavaScriptConvert.SerializeObject(searchDeptList);
                    }
                }
                return _deptStr;
            }

        }

    }
}
