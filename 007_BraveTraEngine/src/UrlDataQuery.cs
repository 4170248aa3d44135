/*
 * Builds URLs for an ASP.NET MVC data service from the aspMvcServerUrl app setting and the current
 * patient context, then fetches them over HTTP. Every request goes through QueryData. It sends a
 * GET, or a form-encoded POST when post data is given, and returns the response body as text. On
 * any failure it shows a toast and returns "[]" instead of throwing.
 */
namespace BraveTra.Engine
{
  using System;
  using System.IO;
  using System.Net;
  using System.Text;
  using System.Windows;
  using System.Configuration;

  public class UrlDataQuery
  {
    public static bool aspMvcServerReady
    {
      get
      {
        try
        {
          // Convert.ToBoolean of a missing setting (null) gives false. A value other than "true"
          // or "false" throws, and the catch below also returns false.
          return Convert.ToBoolean(ConfigurationManager.AppSettings["AspMvcServerOn"]);
        }
        catch
        {
          return false;
        }
      }
    }

    /// <summary>
    /// Empty deptCode or hospitalNumber fall back to the current patient's values, and an empty
    /// state becomes "0". With ServerUrl S, current dept D, hospitalNumber "H1", dataType "x",
    /// empty state and isReflush 1, the result is S + "GetData/Index/D/H1/x/0/1".
    /// </summary>
    public static string AspMvcServerUrl(string dataType,int isReflush, string deptCode = "", string hospitalNumber = "")
    {
      if (!string.IsNullOrEmpty(ServerUrl))
      {
          string url = String.Format("{0}GetData/Index/{1}/{2}/{3}/{4}/{5}", ServerUrl,
                            string.IsNullOrEmpty(deptCode) ? PatientRuntimeInfo.PEntity.DeptCode : deptCode,
                            string.IsNullOrEmpty(hospitalNumber) ? PatientRuntimeInfo.PEntity.HospitalNumber : hospitalNumber,
                            dataType,
                            string.IsNullOrEmpty(PatientRuntimeInfo.PEntity.State) ? "0" : PatientRuntimeInfo.PEntity.State,
                            isReflush);

        


        return url;
      }
      else
      {
        UIUtils.AlertMsg("请在TormeRel.Remote.config文件中配置AspMvcServerUrl地址！");
        return string.Empty;
      }
    }


    public static void ChangeDataTime()
    {
      // With no server configured, the URL has no scheme, so WebRequest.Create throws inside
      // QueryData and the failure toast is shown; the response text is discarded either way.
      var url = String.Format("{0}GetData/ChangeDateTime/{1}/{2}", ServerUrl.ToString(), PatientRuntimeInfo.PEntity.DeptCode, PatientRuntimeInfo.PEntity.HospitalNumber);
      QueryData(url, "");
    }


    public static string GetAllPatients()
    {
      var url = String.Format("{0}GetData/GetAllPatients/", ServerUrl.ToString());
      return QueryData(url, "");
    }
    public static string DownPatients(string data)
    {
      var url = String.Format("{0}GetData/DownPatients/", ServerUrl.ToString());
      // The data is sent as the form field "patients", and the non-empty body makes QueryData use
      // POST.
      data = "patients=" + data;
      return QueryData(url, data);
    }

    public static string WritePatientStat(string dept, string hospitalNumber, string data)
    {
      // Unlike the other URLs, this path has no "GetData/" segment.
      var url = String.Format("{0}WritePatientSta/{1}/{2}", ServerUrl.ToString(), dept, hospitalNumber);
      data = "data=" + data;
      return QueryData(url, data);
    }

    public static string ServerUrl
    {
      get
      {
        if (ConfigurationManager.AppSettings["aspMvcServerUrl"] != null)
        {
          string url = ConfigurationManager.AppSettings["aspMvcServerUrl"].ToString();
          // The trailing slash lets the format strings append paths directly; a setting ending in
          // "/api" becomes "/api/".
          if (!url.EndsWith("/")) url += "/";
          return url;
        }
        else
          return string.Empty;
      }
    }

    public static string QueryData(string url, string postData = "")
    {
      string jsonStr = string.Empty;
      try
      {
        HttpWebRequest req = (HttpWebRequest)WebRequest.Create(url);
        // Empty postData means GET. For POST, ContentLength and the method are set before
        // GetRequestStream opens the body.
        if (!string.IsNullOrEmpty(postData))
        {
          byte[] postdatabytes = Encoding.UTF8.GetBytes(postData);
          req.ContentLength = postdatabytes.Length;
          req.Method = "POST";
          req.ContentType = "application/x-www-form-urlencoded";

          using (Stream stOut = req.GetRequestStream())
          {
            stOut.Write(postdatabytes, 0, postdatabytes.Length);
          }
        }

        // Non-success HTTP status codes make GetResponse throw a WebException, so they end up in
        // the catch below as well.
        HttpWebResponse res = (HttpWebResponse)req.GetResponse();
        Stream stm = res.GetResponseStream();
        StreamReader srd = new StreamReader(stm, Encoding.GetEncoding("utf-8"));
        string mystr = srd.ReadToEnd();
        srd.Close();
        srd.Dispose();
        stm.Close();
        jsonStr = mystr;
      }
      catch (Exception ex)
      {
        UIUtils.AlertMsg("获取HTTP离线数据失败！" + ex.ToString());
        // A failure returns "[]", which callers cannot tell apart from a real empty result; only
        // the toast shows the full exception text.
        jsonStr = "[]";

      }

      return jsonStr;
    }
  }
}
