/*
 * Plain data holders laid out like the server's JSON replies, with sample values in the trailing
 * comments. Most members are public strings even where the samples are numbers, so numeric checks
 * need parsing first. userId, number, medicalType and templet's maxNumber are the numeric
 * exceptions. register and DoctorBaseInfo wrap a nested data object with code, message and
 * success. Lists are created at construction, so an array the deserializer never assigns stays
 * empty rather than null.
 */
using System;
using System.Collections.Generic;

namespace SydaRa.ReturnJson {
    /// <summary>
    /// 用于保存医生信息
    /// </summary>
    class LoginDetail {
        //医生的唯一标识信息
        public System.Int64 userId = 0;
        //用于调用服务器时的验证信息，如果为空表示用户没有登录
        public String authentication;
        //是否是医生登录
        public bool isProfile;
        public String loginId;
        public String isAuth;
        /// <summary>
        /// Stays false when the reply omits this key.
        /// </summary>
        public bool isCloudHospital = false;//是否是互联网医院

    };

    /// <summary>
    /// Carries the same login fields as LoginDetail, without isProfile or isCloudHospital; userId
    /// is a long that stays 0 when absent.
    /// </summary>
    class registerDetail {
        public string authentication;
        public long userId;//:	3
        public string loginId;//:	130
        public string isAuth;//:	N

    }

    /// <summary>
    /// code and success are strings, so success is compared as text such as "1" and not as a
    /// boolean.
    /// </summary>
    class register {
        public string code;//:	0000
        public string message;//:	""
        public registerDetail data;
        public string success;//:	1

    }


    /// <summary>
    /// Has no members, so it carries nothing from a reply; the same holds for updatePwd.
    /// </summary>
    class findPwd {
    }

    /// <summary>
    /// flag stays a plain string. enumFlag lists its known values as members with the same names,
    /// so a comparison has to use the member's name, for example enumFlag.发送成功.ToString().
    /// </summary>
    class getzhck {
        public string code;//:	0
        public string flag;//:	发送成功
        //flag的枚举
        public enum enumFlag {
            发送成功,
            发送失败,
            频繁发送信息,
            手机号码已被注册,
            手机号码已被占用,
            手机没有被注册,
            不能找回密码
        }
        public string message;//:	None
        public string errorInfo;//:	None

    }
    /// <summary>
    /// 多级联动地区（省、市、区）
    /// </summary>
    public class area {
        public string areaId;//:	1
        public string areaName;//:	北京
        public string parentId;//:	0
        /// <summary>
        /// items holds plain strings rather than area objects, so the levels link through parentId,
        /// which is 0 in the sample for a top-level entry.
        /// </summary>
        public List<string> items = new List<string>();
    }

    class updatePwd {
    }

    /// <summary>
    /// Same envelope shape as register, but data is a plain string, null in the sample reply.
    /// </summary>
    class fillregisterinfo {
        public string code;//:	0000
        public string message;//:	""
        public string data;//:	null
    }

    class DoctorBaseInfoDetail {
        public string doctorName;
        public string certNo;
        public string hospitalName;
        public string departmentName;//:	呼吸科
        public string doctorTile;//:	主任医师
        public string photo;
        public string feature;
        public string intro;
        public string certificateImage;

    }
    /// <summary>
    /// Same code/message/data/success envelope as register, with the doctor's profile fields in
    /// data.
    /// </summary>
    class DoctorBaseInfo {
        public string code;//:	0000
        public string message;//:	""
        public DoctorBaseInfoDetail data;
        public string success;
    }



    /// <summary>
    /// 我的预约（已关闭）
    /// </summary>
    class subscribeDetail {
        public string index;//1
        public string patientName;
        public string patientSex;//1
        public string patientAge;//30岁2月
        public string diagnosisStatus;//3
        /// <summary>
        /// Holds the text "false" and not a bool.
        /// </summary>
        public string userOnline;//false
        public string diagnosisId;//4
        public string patientId;//4
        public string consultId;//3
        public string scheduleId;// -------------时间安排编号
        //出诊时间
        public String scheduleDay;//:	2014-12-05 星期一
        public String startHour; //: 08:30 
        public String endHour;//:	09:00


    }
    /// <summary>
    /// 出诊信息列表中某一条出诊信息
    /// </summary>
    public class scheduleDetail {
        //出诊参数信息

        public string scheduleId;//:	1
        public string scheduleDay;//:	2014-12-05 星期一
        public string startHour;//:	08:30
        public string endHour;//:	09:00
        /// <summary>
        /// maxNumber and remainNumber are strings, so comparing them needs int parsing first; as
        /// text, "10" sorts before "9".
        /// </summary>
        public string maxNumber;//:	1
        public string remainNumber;//:	0
    };
    /// <summary>
    /// 咨询详情中医生回复列表中一条记录
    /// </summary>
    class Reply {

        public string content;//:不知道為什麼拿錯藥吗？
        public string picListString;//:
        public string userType;//:2 -- 用户类型（1:表示患者发送 2:表示医生发送）
        /// <summary>
        /// Minute-precision text, not a DateTime.
        /// </summary>
        public string gmtCreated;//:2014-03-28 15:56
        public string replyId;//:1
        public string userId;//:1
        public string consultId;//:1 
    }
    /// <summary>
    /// 与患者的咨询信息
    /// </summary>
    /// 
    class consultReply {
        public string latestReplyId;//:	730
        public string picPrefix;
        /// <summary>
        /// Starts as an empty list, so a loop over replyList needs no null check unless a
        /// deserializer assigns null.
        /// </summary>
        public List<Reply> replyList = new List<Reply>();
    }

    /// <summary>
    /// 药品详情
    /// </summary>
    public class drug {
        /// <summary>
        /// Each public property below reads and writes one of these backing fields, which lets WPF
        /// bindings reach them. unit has no backing field: its getter always returns 无 and its
        /// setter only reassigns its own parameter, so any value set on unit is lost.
        /// </summary>
        private string _drugId;//药品编号
        private string _drugCode;//药品代码
        private string _drugName;//药品名称
        private string _drugDose;//剂量
        private string _drugUsage;//用法
        private int _drugNumber;//药品个数
        private string _drugSpecifications;//药品规格 
        private string _drugManufacturer;//生产厂家
        private string _batchNo;//生产批号 
        private string _batch;//批次编号 
        private string _diagnosisId;//诊断编号
        //提交即可
        private string _price;//药品价格
        private string _description;//说明书
        private string _chemicalName;//化学名称
        private string _frequency;//频率
        private string _days;//天数

        /// <summary>
        /// 药品编号
        /// </summary>
        public string id { get => _drugId; set => _drugId = value; }
        /// <summary>
        /// 药品代码
        /// </summary>
        public string code { get => _drugCode; set => _drugCode = value; }
        /// <summary>
        /// 药品名称
        /// </summary>
        public string name { get => _drugName; set => _drugName = value; }
        /// <summary>
        /// 1:表示颗, 2:瓶
        /// </summary>
        public string unit { get => "无"; set => value = "无"; }
        /// <summary>
        /// 剂量
        /// </summary>
        public string dose { get => _drugDose; set => _drugDose = value; }
        /// <summary>
        /// 用法
        /// </summary>
        public string usage { get => _drugUsage; set => _drugUsage = value; }
        /// <summary>
        /// 药品个数
        /// </summary>
        public int number { get => _drugNumber; set => _drugNumber = value; }
        /// <summary>
        /// 药品规格
        /// </summary>
        public string specifications { get => _drugSpecifications; set => _drugSpecifications = value; }
        /// <summary>
        /// 生产厂家
        /// </summary>
        public string manufacturer { get => _drugManufacturer; set => _drugManufacturer = value; }
        /// <summary>
        /// 生产批号
        /// </summary>
        public string batchNo { get => _batchNo; set => _batchNo = value; }
        /// <summary>
        /// 批次编号
        /// </summary>
        public string batch { get => _batch; set => _batch = value; }
        /// <summary>
        /// 诊断编号
        /// </summary>
        public string diagnosisId { get => _diagnosisId; set => _diagnosisId = value; }
        /// <summary>
        /// 药品价格
        /// </summary>
        public string price { get => _price; set => _price = value; }
        /// <summary>
        /// 说明书
        /// </summary>
        public string description { get => _description; set => _description = value; }
        /// <summary>
        /// 化学名称
        /// </summary>
        public string chemicalName { get => _chemicalName; set => _chemicalName = value; }
        /// <summary>
        /// 频率
        /// </summary>
        public string frequency { get => _frequency; set => _frequency = value; }
        /// <summary>
        /// 天数
        /// </summary>
        public string days { get => _days; set => _days = value; }
    }

    /// <summary>
    /// 诊断详情
    /// </summary>
    public class diagnosisDetail {
        // ---- 诊断信息 ---
        public string patientName;
        public string patientSex; //:	1
        public string patientAge; //:	33岁2月
        public string patientComplain;//:	第2天，痛。
        public string picListString;//:	[]
        public string picPrefix; //:	null
        public string diagnosisDay;//:	2017-06-16 星期五
        public string paymentStatus;//:	Y-----
        public string paymentTime;//:	2016-08-26 10:51
        public string diagnosisFee;//:	80
        /// <summary>
        /// Holds drug objects and starts empty, so a diagnosis with no prescription still has a
        /// list.
        /// </summary>
        public List<drug> drugList = new List<drug>();//药方

        //quanyi
        public string qyWay;//:	None
        public string qyDrugstoreid;//:	None
        public string qyStatus;//:	None
        // ---- 诊断信息 ---
        public string doctorComplain;//:	肚子痛 
        /// <summary>
        /// The member is spelled dotcorDiagnosis, so any name-based JSON mapping must use that
        /// exact key.
        /// </summary>
        public string dotcorDiagnosis;//:	慢性腹泻  
        public string doctorSuggestion;//:	清淡饮食
        /// <summary>
        /// The sample value mixes letters and digits, so it is kept as text.
        /// </summary>
        public string diagnosisId; //kDIAG20170616521	
        public string consultId;//:	12700                      
    }
    /// <summary>
    /// 某次病历信息
    /// </summary>
    class medicalRecordDetail {
        public string diagnosisDay;//:	2015-02-05
        public string weekDay;//:	20151月20日------
        public int medicalType;//:	1
        public string hospitalName;

        //1: 表示病历上传图片, 2: 表示处方上传图片，3为检验报告，4为检查报告 5为处方详情上传图片
        public string url;//:	http://127.0.0.1:8082/group1/M00/00/06/wKgBClTomDSABVLMAACG0UllqNs07.jpeg
        public string diagnosisId;//:	3
    }
    /// <summary>
    /// 某一位病人的在线状态
    /// </summary>
    class userOnline {
        public string patientId;//:	8
        /// <summary>
        /// Text such as off, not a bool.
        /// </summary>
        public string onlineStatus;//:	off
    }

    class JiangGao {
        public string nmpi;
        public string nehrid;
        public string shospid;
        public string slocation;
    }

    class mpiData {
        /// <summary>
        /// Kept as a string so the leading zeros in the sample 00000000999 survive, which a numeric
        /// type would drop.
        /// </summary>
        public string ehrId;//: 00000000999
        public string hospitalId;
        public string hospitalName;
        public string visitingTime;//: 2016-08-01 08:46
    }

    class templet {
        public string scheduleTemplateId;//: "1",
        public string scheduleStart;//: "14:00",
        public string scheduleEnd;//: "14:30",
        public string scheduleType;//: "1",
        /// <summary>
        /// An int here, while scheduleDetail.maxNumber is a string. scheduleDate is compact
        /// yyyyMMdd text, and scheduleStart and scheduleEnd are HH:mm text.
        /// </summary>
        public int maxNumber;//: 3,
        public string scheduleDate;//: "20150609",
        public string scheduleWeek;//: "1"
    }

    class deptInfo {
        public string deptName;//:	内科
        public string deptId;//:	154086
        /// <summary>
        /// child holds deptInfo objects, so departments form a tree of any depth; a leaf has an
        /// empty child list.
        /// </summary>
        public List<deptInfo> child = new List<deptInfo>();
    };

    class GetTitle {
        /// <summary>
        /// Starts as an empty list of plain strings.
        /// </summary>
        public List<string> titles = new List<string>();
    }
    //医生消息
    class doctorMsg {
        public string uuid;
        public string fromDoctorId;
        public string fromDoctorName;
        public string toDoctorId;
        public string time;
        /// <summary>
        /// The only bool in this message; time stays text.
        /// </summary>
        public bool isRead;
        public string msg;
    };

    /// <summary>
    /// 专家列表
    /// </summary>
    public class DoctorList {
        /// <summary>
        /// As in drug, each public member is a property over one of these private fields, so WPF
        /// bindings can reach it. isSelected starts false.
        /// </summary>
        private string _doctorId;
        private string _expertId;
        private string _expertName;
        private string _expertPhoto;
        private string _hospitalName;
        private string _onlineStatus;
        private string _feature;
        private string _diagnosisStatus;
        private string _doctorSex;
        private string _hospitalDept;
        private bool _isSelected;

        public string doctorId { get => _doctorId; set => _doctorId = value; }

        public string expertId { get => _expertId; set => _expertId = value; }

        public string expertName { get => _expertName; set => _expertName = value; }

        public string expertPhoto { get => _expertPhoto; set => _expertPhoto = value; }

        public string hospitalName { get => _hospitalName; set => _hospitalName = value; }

        public string onlineStatus { get => _onlineStatus; set => _onlineStatus = value; }

        public string feature { get => _feature; set => _feature = value; }

        public string diagnosisStatus { get => _diagnosisStatus; set => _diagnosisStatus = value; }

        public string doctorSex { get => _doctorSex; set => _doctorSex = value; }

        public string hospitalDept { get => _hospitalDept; set => _hospitalDept = value; }

        public bool isSelected { get => _isSelected; set => _isSelected = value; }
    }

    class VersionInfo {
        public string downUrl;
        /// <summary>
        /// versionCode and lowestVersion are strings, so comparing versions needs parsing; as text,
        /// "1.10" sorts before "1.9".
        /// </summary>
        public string versionCode;
        public string versionName;
        public string desc;
        public string lowestVersion;
    }
}
