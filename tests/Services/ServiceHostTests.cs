/*
 * Hosts a fake WCF service on a free local port that implements the patient-info, outpatient-info,
 * outpatient-orders and exam contracts. The tests check that EHR, OutWebservice,
 * DownLoadPatientRecord and EXAM send it the right identifiers and hand back its records. The
 * constructor points Setting at the host and opens one BasicHttpBinding endpoint per contract. It
 * then puts client channels straight into Commonality's private _wsDic table. The service is a
 * single instance, so each call leaves the request's identifier in its public fields for the test
 * to read. Dispose closes the host, empties that shared table and resets
 * PatientRuntimeInfo.PEntity.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Reflection;
using System.ServiceModel;
using BraveTra.Engine;
using BraveTra.Engine.WebService.Out;
using BraveTra.Tests.Engine;
using Newtonsoft.Json;
using Plugin.BraveTra.SingleDisease.EditDoc;
using In = BraveTra.Engine.Ser_GetPatientInfo;
using Orders = BraveTra.Engine.Ser_Advice_OUT;
using Out = BraveTra.Engine.Ser_PatientInfo_OUT;
using Exam = BraveTra.Engine.Ser_GetExam;
using Xunit;

namespace BraveTra.Tests.Services
{
    /// <summary>A HIS web service on 127.0.0.1 implementing the project's own contracts.</summary>
    [ServiceBehavior(InstanceContextMode = InstanceContextMode.Single)]
    public class FakePatientService : In.PROC_OR_GETPATIENTINFO, Out.PROC_OR_GETPATIENTINFO_OUT, Orders.PROC_OR_GETORDERS_OUT, Exam.PROC_OR_GETEHRCOMMEXAM
    {
        /// <summary>
        /// Each call overwrites these; Type is only set by the outpatient-info call.
        /// </summary>
        public string Sno, Type;

        public In.PROC_OR_GETPATIENTINFO_Response PROC_OR_GETPATIENTINFO(In.PROC_OR_GETPATIENTINFO_Request request)
        {
            Sno = request.request[0].FACT_SNO;
            return new In.PROC_OR_GETPATIENTINFO_Response(new[] { new In.PROC_OR_GETPATIENTINFO_ResponseRecord { NAME = "王五", MATE_NUM = "13800000000", HOME_ADDR = "广州" } });
        }

        public Out.PROC_OR_GETPATIENTINFO_OUT_Response PROC_OR_GETPATIENTINFO_OUT(Out.PROC_OR_GETPATIENTINFO_OUT_Request request)
        {
            Sno = request.request[0].FACT_SNO;
            Type = request.request[0].TYPE;
            return new Out.PROC_OR_GETPATIENTINFO_OUT_Response(new[] { new Out.PROC_OR_GETPATIENTINFO_OUT_ResponseRecord { NAME = "赵六" } });
        }

        public Orders.PROC_OR_GETORDERS_OUT_Response PROC_OR_GETORDERS_OUT(Orders.PROC_OR_GETORDERS_OUT_Request request)
        {
            // The orders contract carries the identifier in FIN_SNO, not FACT_SNO.
            Sno = request.request[0].FIN_SNO;
            return new Orders.PROC_OR_GETORDERS_OUT_Response(new[] { new Orders.PROC_OR_GETORDERS_OUT_ResponseRecord { FORDER_CLASS = "西药", FDRUG_NAME = "阿莫西林" } });
        }

        public Exam.PROC_OR_GETEHRCOMMEXAM_Response PROC_OR_GETEHRCOMMEXAM(Exam.PROC_OR_GETEHRCOMMEXAM_Request request)
        {
            // Two records are returned so the exam test can check count and order.
            Sno = request.request[0].FACTSNO;
            return new Exam.PROC_OR_GETEHRCOMMEXAM_Response(new[] {
                new Exam.PROC_OR_GETEHRCOMMEXAM_ResponseRecord { FEXAMID = "CT001", FEXAM_MODALITY = "CT" },
                new Exam.PROC_OR_GETEHRCOMMEXAM_ResponseRecord { FEXAMID = "DR002", FEXAM_MODALITY = "DR" } });
        }
    }

    public class ServiceHostTests : IDisposable
    {
        readonly FakePatientService service = new FakePatientService();
        readonly ServiceHost host;

        public ServiceHostTests()
        {
            string baseAddress = "http://127.0.0.1:" + RuntimeConfig.FreePort() + "/himapws/services/";
            Setting._NetWorkSettingModelPath = RuntimeConfig.Write("NetWorkSettingModel.xml",
                "<NetWorkSettingModel><Time>2000</Time><HIMAPadrress>" + baseAddress + "</HIMAPadrress></NetWorkSettingModel>");
            // Must follow the path assignment so Setting reloads from the file just written.
            Setting.RefreshSetting();
            host = new ServiceHost(service, new Uri(baseAddress));
            host.AddServiceEndpoint(typeof(In.PROC_OR_GETPATIENTINFO), new BasicHttpBinding(), "PROC_OR_GETPATIENTINFO/");
            host.AddServiceEndpoint(typeof(Out.PROC_OR_GETPATIENTINFO_OUT), new BasicHttpBinding(), "PROC_OR_GETPATIENTINFO_OUT/");
            host.AddServiceEndpoint(typeof(Orders.PROC_OR_GETORDERS_OUT), new BasicHttpBinding(), "PROC_OR_GETORDERS_OUT/");
            host.AddServiceEndpoint(typeof(Exam.PROC_OR_GETEHRCOMMEXAM), new BasicHttpBinding(), "PROC_OR_GETEHRCOMMEXAM/");
            host.Open();
            // Mono's metadata fetch does not work, so the channels go into CreateWebService's cache directly.
            Cache<In.PROC_OR_GETPATIENTINFO>(baseAddress, "PROC_OR_GETPATIENTINFO");
            Cache<Out.PROC_OR_GETPATIENTINFO_OUT>(baseAddress, "PROC_OR_GETPATIENTINFO_OUT");
            Cache<Orders.PROC_OR_GETORDERS_OUT>(baseAddress, "PROC_OR_GETORDERS_OUT");
            Cache<Exam.PROC_OR_GETEHRCOMMEXAM>(baseAddress, "PROC_OR_GETEHRCOMMEXAM");
        }

        /// <summary>
        /// Read once through reflection and shared by every test instance, which is why Dispose
        /// must clear it.
        /// </summary>
        static readonly Hashtable cache = (Hashtable)typeof(Commonality).GetField("_wsDic", BindingFlags.Static | BindingFlags.NonPublic).GetValue(null);

        static void Cache<T>(string baseAddress, string name)
        {
            // Key example:
            // "PROC_OR_GETORDERS_OUT|BraveTra.Engine.Ser_Advice_OUT.PROC_OR_GETORDERS_OUT"; the
            // address matches the endpoint path added in the constructor.
            cache[name + "|" + typeof(T).FullName] = new ChannelFactory<T>(new BasicHttpBinding(), new EndpointAddress(baseAddress + name + "/")).CreateChannel();
        }

        public void Dispose()
        {
            host.Close();
            cache.Clear();
            // A fresh PatientEntity keeps one test's patient state from leaking into the next.
            PatientRuntimeInfo.PEntity = new PatientEntity();
        }

        [Fact]
        public void GetPatientInfoAsksTheServiceForTheHospitalNumber()
        {
            PatientRuntimeInfo.PEntity = new PatientEntity { State = "0" };
            // The hospital number is the third argument and must arrive at the service as
            // FACT_SNO.
            var list = new EHR().GetPatientInfo("", false, "ZY001");

            Assert.Equal("ZY001", service.Sno);
            Assert.Equal("王五", list[0].NAME);
            Assert.Equal("13800000000", list[0].MATE_NUM);
            Assert.Equal("广州", list[0].HOME_ADDR);
        }

        /// <summary>
        /// State "0" gives TYPE "3001", "1" gives "2001", and any other state, such as "7", an
        /// empty TYPE.
        /// </summary>
        [Theory]
        [InlineData("0", "3001")]
        [InlineData("1", "2001")]
        [InlineData("7", "")]
        public void OutpatientCallsSendTheTypeOfThePatientState(string state, string type)
        {
            PatientRuntimeInfo.PEntity = new PatientEntity { State = state, HospitalNumber = "MZ9" };
            // No argument is given; the identifier comes from PEntity.HospitalNumber, so "MZ9"
            // must reach FACT_SNO.
            var list = new OutWebservice().GetPatientInfo_Out(null);

            Assert.Equal("MZ9", service.Sno);
            Assert.Equal(type, service.Type);
            Assert.Equal("赵六", list[0].NAME);
        }

        [Fact]
        public void OutpatientOrdersReachTheAdviceRowsByName()
        {
            // 005 parseAdvice turns the order JSON into AdviceModule rows and picks them by FORDER_CLASS.
            PatientRuntimeInfo.PEntity = new PatientEntity { State = "1" };
            // The JSON text is read back with Newtonsoft's JavaScriptConvert, so its field names
            // must match AdviceModule properties.
            var rows = JavaScriptConvert.DeserializeObject<List<AdviceModule>>(new EHR().GetOrdersByJson("MZ9"));

            Assert.Equal("MZ9", service.Sno);
            Assert.Equal("西药", rows[0].FORDER_CLASS);
            Assert.Equal("阿莫西林", rows[0].FDRUG_NAME);
        }

        [Fact]
        public void ADownloadedOutpatientsInfoReadsBackAsThePatientInfoRecords()
        {
            var download = new DownLoadPatientRecord();
            // The private _globalEntity is set directly; PEntity is not involved in this download
            // path.
            typeof(DownLoadPatientRecord).GetField("_globalEntity", BindingFlags.Instance | BindingFlags.NonPublic)
                .SetValue(download, new PatientEntity { State = "2", HospitalNumber = "MZ9" });
            string dir = Directory.CreateDirectory(Path.Combine(RuntimeConfig.Dir, "PatientInfo")).FullName;
            // PatientInfoDataToXML is private, so it is invoked by reflection with the target
            // folder and false.
            typeof(DownLoadPatientRecord).GetMethod("PatientInfoDataToXML", BindingFlags.Instance | BindingFlags.NonPublic)
                .Invoke(download, new object[] { dir, false });

            // InvitePaging's patient-info thread reads the file with this type.
            var list = new XmlSerialize().DeserializeToModel<List<In.PROC_OR_GETPATIENTINFO_ResponseRecord>>(dir + "/patientinfo.xml", true);
            Assert.Equal("MZ9", service.Sno);
            // The service returns "赵六", yet the file holds "赵*", so the saved name has its second
            // character replaced.
            Assert.Equal("赵*", list[0].NAME);
        }

        [Fact]
        public void ThePacsExamListIsAskedForByHospitalNumberAndKeptForOfflineUse()
        {
            // As the PACS view's refresh calls it: an inpatient's exams, saved where the view reads them offline.
            PatientRuntimeInfo.PEntity = new PatientEntity { State = "0" };
            // The file sits under RuntimeConfig.Dir/PACS; GetCommEXAM is expected to write it
            // there.
            string file = Path.Combine(RuntimeConfig.Dir, "PACS", "pacsinfo.xml");

            var exams = new EXAM().GetCommEXAM("ZY001", file, true);

            Assert.Equal("ZY001", service.Sno);
            Assert.Equal(2, exams.response.Length);
            Assert.Equal("CT", exams.response[0].FEXAM_MODALITY);
            // Reading the second record back from disk shows the whole response, both records in
            // order, was saved.
            Assert.Equal("DR002", new XmlSerialize().DeserializeToModel<Exam.PROC_OR_GETEHRCOMMEXAM_Response>(file, true).response[1].FEXAMID);
        }
    }
}
