/*
 * Fetches a patient's lab results and groups consecutive result records into TestModel reports
 * keyed by FSNO_HOSPITAL. Each record becomes a TestItemModel whose isException flag comes from
 * comparing the value with its reference range. The report list can be written to an XML file, and
 * it is returned to the caller in reStr as JSON, either flat or grouped by test name. The
 * LISJSValue setting picks how references are parsed: "$$" means text forms such as "3.5-5.5",
 * ">5" or "≤10", and any other value is a separator between the lower and upper bound. Flags set
 * here are "1" for above range, "2" for below and "0" when there is no reference.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Newtonsoft.Json;
using BraveTra.Engine;
using log4net;
using System.Text.RegularExpressions;
using System.Configuration;

namespace BraveTra.Engine.Business
{
    /// <summary>
    /// 整理后保存到离线数据中
    /// </summary>
    public class FramerLISData
    {
        private static readonly ILog _log = LogManager.GetLogger(typeof(FramerLISData));

        /// <summary>
        /// 保存检验数据
        /// </summary>
        public static void GetOfflineData(ref String hospitalNumber, ref string reStr, bool isGroupSort = false, bool isSave = false, String savePath = "")
        {
            // An empty number falls back to the current patient's. Because the parameter is ref,
            // the caller sees the number actually used.
            if (String.IsNullOrEmpty(hospitalNumber))
                hospitalNumber = PatientRuntimeInfo.PEntity.HospitalNumber;
            try
            {
                //获取数据
                List<Ser_GetAllLISData.PROC_OR_GETLABDETAIL_ResponseRecord> result = new LISService().GetAllLISData(hospitalNumber, "", false);
                //整理数据
                if (result != null && result.Count > 0)
                {
                    // The seed model has an empty FSNO_HOSPITAL, so the first record with a
                    // non-empty report number starts a new model. The seed itself is never added
                    // to the list.
                    List<TestModel> models = new List<TestModel>();
                    TestModel tm = new TestModel();
                    tm.FSNO_HOSPITAL = "";
                    tm.HospitalNumber = PatientRuntimeInfo.PEntity.FID;
                    tm.TestName = "";
                    foreach (Ser_GetAllLISData.PROC_OR_GETLABDETAIL_ResponseRecord item in result)
                    {
                        // Only consecutive records are merged. Report numbers A, A, B, A give
                        // three models, because the return to A after B starts a new one.
                        if (!tm.FSNO_HOSPITAL.Equals(item.FSNO_HOSPITAL))
                        {
                            tm = null;
                            tm = new TestModel();
                            tm.TestName = item.FLAB_NAME;
                            tm.TestItems = new List<TestItemModel>();
                            tm.ReportDate = item.FREPORTTIME;
                            tm.FSNO_HOSPITAL = item.FSNO_HOSPITAL;
                            FramerLISData.OrganizeListData(tm, item);
                            models.Add(tm);
                        }
                        else
                        {
                            FramerLISData.OrganizeListData(tm, item);
                        }
                    }
                    //存文件
                    if (isSave)
                    {
                        // Without a path, the file goes to LIS\lisinfo.xml under the offline data
                        // folder.
                        if (String.IsNullOrEmpty(savePath))
                            new XmlSerialize().SerializeToXml<List<TestModel>>(models, PathInfo.OfflineDataPath + "\\LIS\\lisinfo.xml", true);
                        else
                            new XmlSerialize().SerializeToXml<List<TestModel>>(models, savePath, true);
                    }
                    //写页面返回值
                    if (isGroupSort)
                    {
                        // Grouping by TestName merges separate reports of the same test into one
                        // group. For example, two reports named "CBC" become one entry whose Data
                        // holds both.
                        var results = from t in models
                                      group t by t.TestName into g
                                      select g;
                        reStr = "[";
                        foreach (var value in results)
                        {
                            // Builds entries like {Group:"CBC",Data:[...]} by string
                            // concatenation, with the test name inserted as it stands.
                            reStr += "{Group:\"" + value.Key + "\",Data:" + JavaScriptConvert.SerializeObject(value.ToList()) + "},";
                        }
                        // Drops the comma left after the last group, before the closing bracket is
                        // added.
                        if (reStr[reStr.Length - 1].Equals(','))
                            reStr = reStr.Remove(reStr.Length - 1);
                        reStr += "]";
                    }
                    else
                        reStr = JavaScriptConvert.SerializeObject(models);
                }
            }
            catch (Exception e)
            {
                // On any failure the error is logged and reStr keeps whatever value the caller
                // passed in. The same holds when the service returns no records.
                _log.Error("处理检验数据错误：" + e.Message + "\r\n" + e.StackTrace);
            }
        }

        /// <summary>
        /// 检验数据中提示符
        /// </summary>
        private static string LISJSValue
        {
            get
            {
                try
                {
                    // Read on every access. A missing key yields null, which the callers treat the
                    // same as an empty value.
                    return ConfigurationManager.AppSettings["LISJSValue"];
                }
                catch
                {
                    return string.Empty;
                }
            }
        }

        /// <summary>
        /// 整理
        /// </summary>
        /// <param name="tm"></param>
        /// <param name="item"></param>
        public static void OrganizeListData(TestModel tm, Ser_GetAllLISData.PROC_OR_GETLABDETAIL_ResponseRecord item)
        {
            // Builds one result row and appends it to tm. The abnormal check runs only when the
            // setting, the reference and the value are all present.
            TestItemModel tim = new TestItemModel();
            tim.ItemName = item.FLAB_ITEM_EN_NAME;
            tim.enName = item.FLAB_ITEM_CODE;
            tim.ReferenceValue = item.FRESULT_REFERENCE;
            // When the setting or the value is empty, the record's own ISEXCEPTION flag is kept as
            // the service sent it. When only the reference is empty, the flag is "0".
            if (!string.IsNullOrEmpty(LISJSValue) && !string.IsNullOrEmpty(item.FRESULT_REFERENCE) && !string.IsNullOrEmpty(item.FRESULT_VALUE))
            {
                if (LISJSValue.Equals("$$"))
                {
                    // The original text is kept so the stored Result still shows signs such as ">"
                    // or "<". The stripped copy written into the record lasts only while comparing
                    // and is put back on both the success and the error path.
                    String FtResult = item.FRESULT_VALUE;
                    try
                    {
                        // The first alternative has no anchors, so any string containing a digit
                        // passes, e.g. "5.2", ">10" or "3+". Text without digits skips the range
                        // checks and leaves the flag unset.
                        Regex reg = new Regex(@"((-?\d+)(\.\d+)?)|(-?\d+)$");
                        bool isdouble = reg.IsMatch(item.FRESULT_VALUE);
                        if (isdouble)
                        {
                            item.FRESULT_VALUE = FtResult.Replace('>', ' ').Replace('<', ' ').Trim();
                            // The search starts at index 1 so a leading minus is not taken as the
                            // separator. "3.5-5.5" splits into "3.5" and "5.5", and "-1-2" splits
                            // into "-1" and "2".
                            if (item.FRESULT_REFERENCE.IndexOf("-", 1) > 0)
                            {
                                String fReferBefor = item.FRESULT_REFERENCE.Substring(0, item.FRESULT_REFERENCE.IndexOf("-", 1));
                                String fReferAfter = item.FRESULT_REFERENCE.Substring(item.FRESULT_REFERENCE.IndexOf("-", 1) + 1);
                                try
                                {
                                    // With "3.5-5.5", a value of 6.1 gives "1", 2.0 gives "2" and
                                    // 4.0 leaves the flag unset. Parse errors in this branch are
                                    // swallowed.
                                    if (Convert.ToDouble(item.FRESULT_VALUE) > Convert.ToDouble(fReferAfter))
                                    {
                                        tim.isException = "1";
                                    }
                                    else if (Convert.ToDouble(item.FRESULT_VALUE) < Convert.ToDouble(fReferBefor))
                                    {
                                        tim.isException = "2";
                                    }
                                }
                                catch { }
                            }
                            else if (item.FRESULT_REFERENCE.IndexOf(">") == 0 && item.FRESULT_REFERENCE.IndexOf("=") == -1)
                            {
                                // A bare ">" lower bound excludes the bound itself, so with ">5" a
                                // value of 5 is flagged "2".
                                if (Convert.ToDouble(item.FRESULT_VALUE) <= Convert.ToDouble(item.FRESULT_REFERENCE.Trim().Substring(1)))
                                {
                                    tim.isException = "2";
                                }
                            }
                            else if (item.FRESULT_REFERENCE.IndexOf("≥") == 0 || item.FRESULT_REFERENCE.IndexOf(">=") == 0)
                            {
                                // ">=" is two characters and "≥" is one, so the bound starts after
                                // index 2 or 1. With ">=5", a value of 5 is in range and 4.9 gives
                                // "2".
                                if (item.FRESULT_REFERENCE.IndexOf(">=") == 0 && Convert.ToDouble(item.FRESULT_VALUE) < Convert.ToDouble(item.FRESULT_REFERENCE.Trim().Substring(2)))
                                {
                                    tim.isException = "2";
                                }
                                else if (item.FRESULT_REFERENCE.IndexOf(">=") != 0 && Convert.ToDouble(item.FRESULT_VALUE) < Convert.ToDouble(item.FRESULT_REFERENCE.Trim().Substring(1)))
                                {
                                    tim.isException = "2";
                                }
                            }
                            else if (item.FRESULT_REFERENCE.IndexOf("<") == 0 && item.FRESULT_REFERENCE.IndexOf("=") == -1)
                            {
                                // With "<5", a value of 5 already counts as high and gives "1".
                                if (Convert.ToDouble(item.FRESULT_VALUE) >= Convert.ToDouble(item.FRESULT_REFERENCE.Trim().Substring(1)))
                                {
                                    tim.isException = "1";
                                }
                            }
                            else if (item.FRESULT_REFERENCE.IndexOf("≤") == 0 || item.FRESULT_REFERENCE.IndexOf("<=") == 0)
                            {
                                // Uses the same two-versus-one character skip as the lower-bound
                                // case. With "<=10" or "≤10", only values above 10 give "1".
                                if (Convert.ToDouble(item.FRESULT_VALUE) > Convert.ToDouble(item.FRESULT_REFERENCE.Trim().Substring(item.FRESULT_REFERENCE.IndexOf("<=") == 0 ? 2 : 1)))
                                {
                                    tim.isException = "1";
                                }
                            }
                            item.FRESULT_VALUE = FtResult;
                        }
                    }
                    catch (Exception e)
                    {
                        // Parse failures in the single-bound branches land here. The flag stays
                        // unset and only the message is logged.
                        item.FRESULT_VALUE = FtResult;
                        _log.Error(e.Message);
                    }

                }
                else
                {
                    // The reference must split into exactly two parts. With separator "~",
                    // "3.5~5.5" and a value of 2 give "2", while "3.5~5.5~7" is skipped and leaves
                    // the flag unset.
                    string[] dd = item.FRESULT_REFERENCE.Split(new string[] { LISJSValue }, StringSplitOptions.None);
                    if (dd.Length == 2)
                    {

                        try
                        {
                            if (Convert.ToDouble(dd[0]) > Convert.ToDouble(item.FRESULT_VALUE))
                                tim.isException = "2";
                            else if (Convert.ToDouble(dd[1]) < Convert.ToDouble(item.FRESULT_VALUE))
                                tim.isException = "1";
                        }
                        catch { }
                    }
                }
            }
            else if (!string.IsNullOrEmpty(LISJSValue) && string.IsNullOrEmpty(item.FRESULT_REFERENCE) && !string.IsNullOrEmpty(item.FRESULT_VALUE))
            {
                tim.isException = "0";
            }
            else
                tim.isException = item.ISEXCEPTION;
            tim.Unit = item.FRESULT_UNIT;
            tim.Result = item.FRESULT_VALUE;

            // Guards models whose TestItems list was never created.
            if (tm.TestItems == null)
                tm.TestItems = new List<TestItemModel>();
            tm.TestItems.Add(tim);
        }

        //外线
        public static void OrganizeListDataOut(TestModel tm, Ser_LIS_OUT.PROC_OR_GETLABDETAIL_OUT_ResponseRecord item)
        {
            // Applies the same reference parsing and flag rules as OrganizeListData, step for
            // step, to a Ser_LIS_OUT record. A change to one set of rules needs the same change in
            // the other to keep the flags consistent.
            TestItemModel tim = new TestItemModel();
            tim.ItemName = item.FLAB_ITEM_EN_NAME;
            tim.enName = item.FLAB_ITEM_CODE;
            tim.ReferenceValue = item.FRESULT_REFERENCE;
            if (!string.IsNullOrEmpty(LISJSValue) && !string.IsNullOrEmpty(item.FRESULT_REFERENCE) && !string.IsNullOrEmpty(item.FRESULT_VALUE))
            {
                if (LISJSValue.Equals("$$"))
                {
                    String FtResult = item.FRESULT_VALUE;
                    try
                    {
                        Regex reg = new Regex(@"((-?\d+)(\.\d+)?)|(-?\d+)$");
                        bool isdouble = reg.IsMatch(item.FRESULT_VALUE);
                        if (isdouble)
                        {
                            item.FRESULT_VALUE = FtResult.Replace('>', ' ').Replace('<', ' ').Trim();
                            // As in OrganizeListData, searching from index 1 lets a negative lower
                            // bound such as "-1-2" split into "-1" and "2".
                            if (item.FRESULT_REFERENCE.IndexOf("-", 1) > 0)
                            {
                                String fReferBefor = item.FRESULT_REFERENCE.Substring(0, item.FRESULT_REFERENCE.IndexOf("-", 1));
                                String fReferAfter = item.FRESULT_REFERENCE.Substring(item.FRESULT_REFERENCE.IndexOf("-", 1) + 1);
                                try
                                {
                                    if (Convert.ToDouble(item.FRESULT_VALUE) > Convert.ToDouble(fReferAfter))
                                    {
                                        tim.isException = "1";
                                    }
                                    else if (Convert.ToDouble(item.FRESULT_VALUE) < Convert.ToDouble(fReferBefor))
                                    {
                                        tim.isException = "2";
                                    }
                                }
                                catch { }
                            }
                            else if (item.FRESULT_REFERENCE.IndexOf(">") == 0 && item.FRESULT_REFERENCE.IndexOf("=") == -1)
                            {
                                if (Convert.ToDouble(item.FRESULT_VALUE) <= Convert.ToDouble(item.FRESULT_REFERENCE.Trim().Substring(1)))
                                {
                                    tim.isException = "2";
                                }
                            }
                            else if (item.FRESULT_REFERENCE.IndexOf("≥") == 0 || item.FRESULT_REFERENCE.IndexOf(">=") == 0)
                            {
                                if (item.FRESULT_REFERENCE.IndexOf(">=") == 0 && Convert.ToDouble(item.FRESULT_VALUE) < Convert.ToDouble(item.FRESULT_REFERENCE.Trim().Substring(2)))
                                {
                                    tim.isException = "2";
                                }
                                else if (item.FRESULT_REFERENCE.IndexOf(">=") != 0 && Convert.ToDouble(item.FRESULT_VALUE) < Convert.ToDouble(item.FRESULT_REFERENCE.Trim().Substring(1)))
                                {
                                    tim.isException = "2";
                                }
                            }
                            else if (item.FRESULT_REFERENCE.IndexOf("<") == 0 && item.FRESULT_REFERENCE.IndexOf("=") == -1)
                            {
                                if (Convert.ToDouble(item.FRESULT_VALUE) >= Convert.ToDouble(item.FRESULT_REFERENCE.Trim().Substring(1)))
                                {
                                    tim.isException = "1";
                                }
                            }
                            else if (item.FRESULT_REFERENCE.IndexOf("≤") == 0 || item.FRESULT_REFERENCE.IndexOf("<=") == 0)
                            {
                                if (Convert.ToDouble(item.FRESULT_VALUE) > Convert.ToDouble(item.FRESULT_REFERENCE.Trim().Substring(item.FRESULT_REFERENCE.IndexOf("<=") == 0 ? 2 : 1)))
                                {
                                    tim.isException = "1";
                                }
                            }
                            // Restores the original text, with its signs, before it is copied into
                            // Result.
                            item.FRESULT_VALUE = FtResult;
                        }
                    }
                    catch (Exception e)
                    {
                        item.FRESULT_VALUE = FtResult;
                        _log.Error(e.Message);
                    }
                }
                else
                {
                    // Exactly two parts are needed; any other split leaves the flag unset.
                    string[] dd = item.FRESULT_REFERENCE.Split(new string[] { LISJSValue }, StringSplitOptions.None);
                    if (dd.Length == 2)
                    {

                        try
                        {
                            if (Convert.ToDouble(dd[0]) > Convert.ToDouble(item.FRESULT_VALUE))
                                tim.isException = "2";
                            else if (Convert.ToDouble(dd[1]) < Convert.ToDouble(item.FRESULT_VALUE))
                                tim.isException = "1";
                        }
                        catch { }
                    }
                }
            }
            else if (!string.IsNullOrEmpty(LISJSValue) && string.IsNullOrEmpty(item.FRESULT_REFERENCE) && !string.IsNullOrEmpty(item.FRESULT_VALUE))
            {
                // A value with no reference is marked "0" instead of taking the record's own flag.
                tim.isException = "0";
            }
            else
                tim.isException = item.ISEXCEPTION;
            tim.Unit = item.FRESULT_UNIT;
            tim.Result = item.FRESULT_VALUE;

            if (tm.TestItems == null)
                tm.TestItems = new List<TestItemModel>();
            tm.TestItems.Add(tim);
        }

    }
}
