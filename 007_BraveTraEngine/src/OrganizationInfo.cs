using System;

namespace BraveTra.Engine
{
   /// <summary>
   /// Marked Serializable for persistence. EndTime and IsDownPacs are strings, so expiry comparison
   /// and the flag value need parsing by the caller.
   /// </summary>
   [Serializable]
   public class OrganizationInfo
    {
         /// <summary>
    /// 机构名称
    /// </summary>
    public string OrganizationName { get; set; }
      /// <summary>
    /// 机构代码
    /// </summary>
    public string OrganizationCode { get; set; }
    /// <summary>
    /// 过期时间
    /// </summary>
    public string EndTime { get; set; }
    /// <summary>
    /// 是否下载PACS数据
    /// </summary>
    public string  IsDownPacs { get; set; }
    }
}
