using System;
using System.Collections.Generic;

namespace SydaRa.ReturnJson {
    /// <summary>
    /// 登录返回：code为"0"时data中是医生的认证串和状态
    /// </summary>
    class Login {
        public string code;
        public string message;
        public string errorInfo;
        public string success;
        public LoginDetail data;
    }

    /// <summary>
    /// 登出返回
    /// </summary>
    class LogOut {
        public string code;
        public string message;
        public string success;
    }

    /// <summary>
    /// 通用返回：data按字符串读取
    /// </summary>
    class codeMsg {
        public string code;
        public string message;
        public string errorInfo;
        public string data;
    }

    /// <summary>
    /// 出诊排班列表
    /// </summary>
    class schedule {
        public List<scheduleDetail> data = new List<scheduleDetail>();
    }

    /// <summary>
    /// 病历列表
    /// </summary>
    class medicalRecord {
        public List<medicalRecordDetail> data = new List<medicalRecordDetail>();
    }

    /// <summary>
    /// 预约列表
    /// </summary>
    class SubscribeList {
        public List<subscribeDetail> data = new List<subscribeDetail>();
    }

    /// <summary>
    /// 省份列表
    /// </summary>
    class GetProvince {
        public List<area> items = new List<area>();
    }

    /// <summary>
    /// 市、区列表
    /// </summary>
    class GetChildArea {
        public List<area> items = new List<area>();
    }

    /// <summary>
    /// 医院
    /// </summary>
    class hospital {
        public string hospitalId;
        public string hospitalName;
    }

    /// <summary>
    /// 医院列表
    /// </summary>
    class GetHospital {
        public List<hospital> items;
    }

    /// <summary>
    /// 科室列表
    /// </summary>
    class GetDept {
        public List<deptInfo> items;
    }
}
