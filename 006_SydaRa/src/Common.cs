/*
 * Holds the shared status codes sent to and read from the server, as nested enums plus classes of
 * static fields. diagnosisState turns a display label into its numeric diagnosis status.
 */
namespace SydaRa
{
    class Common
    {
        public Common() { }
        public class zhckType
        {
            public zhckType()
            {
            }

            public static int register = 6;
            public static int forgetPwd = 7;
            /// <summary>
            /// 修改手机号
            /// </summary>
            public static int modifyPhone = 3;
        }

        /// <summary>
        /// Online and userOnline give the same labels different numbers (在线 is 0 here, 1 there), so
        /// a value of one must not be cast to the other.
        /// </summary>
        public enum Online
        {
            在线=0,
            离线=1
        }
        public enum WorkState
        {
            上班,
            下班
        }

        /// <summary>
        /// These states are strings, not ints. 已诊 is "1" here but maps to 2 in diagnosisState.
        /// </summary>
        public class RoomState
        {
            public RoomState() { }
            public static string 已诊="1";
            public static string 待诊 = "2";
            public static string 退诊 = "3";
        }

        public class diagnosisState
        {
            private static int 待就诊 = 0;
            private static int 已就诊 = 2;
            private static int 退诊 = 3;
            private static int 就诊中 = 9;
            private static int 未诊 = 7;
            private static int 全部 = -1;
            /// <summary>
            /// Maps a label to its code: tran("已诊") returns 2 and tran("全部") returns -1. Any label
            /// not listed, including 待就诊 and null, falls through to 0, which is also the 待就诊 code.
            /// </summary>
            public static int tran(string meen)
            {
                switch (meen)
                {
                    case "全部":
                        return 全部;                 
                    case "已诊":
                        return 已就诊;                  
                    case "退诊":
                        return 退诊;
                    case "就诊中":
                        return 就诊中;
                    case "未诊":
                        return 未诊;
                }
                return 0;
            }
        }

        public enum userOnline { 在线=1, 离线=2, 未识别=3 }

        public enum sex
        {
            男=1,女=2
        }

      
        public enum HospitalFlag
        {
            省=1,市=2,区=3
        }    

        public enum DoctorAuth { 待审核 = 0, 审核中 = 1, 审核通过 = 2,审核失败=3,未提交=4,未认证=5,}

        public enum FileType { 用户头像 = 1, 咨询聊天图片 = 2, 医生审核资料 = 3, 患者身份审核资料 = 4, 电子病历 = 5 }

        public enum medicalRecord { 全部=0,线上=1,线下=2}

        /// <summary>
        /// 1 to 7 run 周一 to 周日, so these values differ from DayOfWeek, where Sunday is 0.
        /// </summary>
        public enum scheduleType
        {
            仅一次=0,周一=1,周二=2,周三=3,周四=4,周五=5,周六=6,周日=7,每天=8
        }

        /// <summary>
        /// 用药状态
        /// </summary>
        public enum GetMedicine { 实体线下取药 = 0, 线上快递方式 = 1, 不买药 = 2 }

        /// <summary>
        /// 发货状态
        /// </summary>
        public enum GetMedicineState { 未取药 = 0, 已取药 = 1, 已发货 = 2 }

        /// <summary>
        /// 缴费状态
        /// </summary>
        public enum PayState { 未交费 = 1, 已缴费 = 2 }

        public enum ProvinceType { 所有省份=0,已经接入的省份=1}

        /// <summary>
        /// 交易类型
        /// </summary>
        public enum tradeType { 收入 = 1, 提现 = 2 }
    }
}
