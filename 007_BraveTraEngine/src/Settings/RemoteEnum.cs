namespace BraveTra.Engine.Settings
{
    /// <summary>
    ///     远程枚举
    /// </summary>
    public class RemoteEnum
    {
        /// <summary>
        /// OnLine is 0 here. HZStatus and START/STOP use 1 for active and 0 for inactive, and the
        /// YCONLINE payload uses 1 for online.
        /// </summary>
        public enum DocStatus
        {
            OnLine = 0,
            OffLine = 1
        }

        public const string version = "001";
        //请求呼叫功能前缀说明
        /// <summary>文本资料
        /// 
        /// <remarks>
        /// 入住：1001+请求会诊人的人数+请求会诊人的IP地址（直接转发）+会诊模式(默认一对多传1,多对多传2,共享桌面传3)+会诊人数（没有传0）+会诊人姓名逗号隔开（没有传0）+会诊人唯一标识+患者姓名+患者唯一标识+全局会诊唯一标识<see cref="HZInvitation"/>
        /// 接受：1002++被请求会诊人唯一的说标识+被请求会诊人姓名+情况（接受传1，拒绝传0，忙线传-1）<see cref="HZAccept"/>
        /// 拒绝：1003+请求呼叫人唯一标识+被呼叫人姓名<see cref="HZRefuse"/>
        /// 退出：1004+全局会诊唯一标识+被呼叫人姓名<see cref="HZExit"/>
        /// </remarks>
        /// </summary>
        public const string TEXT = "1001";
        //文件资料
        public const string FILE = "1002";
        //影像资料
        public const string IMGE = "1003";
        //会诊请求
        public const string HZINV = "1011";
        //接受会诊
        public const string HZACC = "1012";
        //拒绝会诊
        public const string HZREF = "1013";
        //退出会诊
        public const string HZEXIT = "1014";
        //会诊无应答
        public const string HZNOANSWER = "1015";
        //离线
        public const string HZDELETE = "1016";

        //添加会诊情况
        public const string HZADDDOCS = "1017";
        //添加会诊患者
        public const string HZADDPAT = "1018";

        /// <summary>邀请参加语音聊天（远程会诊）
        /// <remarks>参数说明：开始传1，请求申请会诊人的唯一标识+姓名+患者姓名+唯一标识<see cref="YCApply"/></remarks> 
        /// </summary>
        public const string YCAPP = "1021";
        /// <summary>同意申请（远程会诊）
        /// <remarks>参数说明：同意申请传1，请求申请会诊人的唯一标识+被申请人本身的唯一标识+姓名<see cref="YCAccept"/></remarks>
        /// </summary>
        public const string YCACC = "1022";
        /// <summary>拒绝申请，会诊双方都会收到（远程会诊）
        /// <remarks>参数说明：拒绝申请传参数0拒绝1忙2离线<see cref="YCRefuse"/></remarks>
        /// </summary>
        public const string YCREF = "1023";
        /// <summary>会诊结束（远程会诊）
        /// <remarks>参数说明：开始传1，结束传00，退出传01,获取结束人类型，应该没有用处留下备用，发一个退出人唯一标识<see cref="YCStop"/></remarks>
        /// </summary>
        public const string YCSTOP = "1024";
        /// <summary>无应答（远程会诊）
        /// <remarks>参数说明：在规定时间内无应答发送一条消息参数是会诊主机的唯一标识<see cref="YCNoAnswer"/></remarks>
        /// </summary>
        public const string YCNOANSWER = "1025";
        /// <summary>确认是否离在线（远程会诊）
        /// <remarks>参数说明：发送确认的请求消息，参数是指当前呼叫的医生唯一标识<see cref="YCIsOnline"/></remarks>
        /// </summary>
        public const string YCISONLINE = "1026";
        /// <summary>在线（远程会诊）
        /// <remarks>参数说明：发送自己的唯一标识是否在线，为1代表该医生在线，为0代表被请求的不在线，参数：发送医生的唯一标识+是否在线<see cref="YCIsOnline"/></remarks>
        /// </summary>

        public const string YCONLINE = "1027";

        /// <summary>视频广播开始1031 + 广播者的唯一标识<see cref="VieoBroadcast"/></summary>
        public const string VIDEOSTAR = "1031";

        /// <summary>视频广播结束1032 + 广播者的唯一标识<see cref="VieoBroadcastStop"/></summary>
        public const string VIDEOSTOP = "1032";

        /// <summary>音频广播开始+广播者唯一标识</summary>
        public const string VOICESTAR = "1033";

        /// <summary>音频广播结束+广播者唯一标识</summary>
        public const string VOICESTOP = "1034";

        /// <summary>申请视频广播+申请者唯一标识</summary>
        public const string VIDEOAPPLY = "1035";


        /// <summary>视频广播在线+1036—向服务端发送3次此消息，服务器判断有医生在广播，并通知其它电脑有医生在广播。</summary>
        public const string VIDEOONLINE = "1036";


        /// <summary>
        /// The message codes above are four-character prefixes: 100x data, 101x consultation, 102x
        /// remote consultation, 103x broadcast. START and STOP match HZStatus, so "1" equals
        /// ((int)HZStatus.Start).ToString().
        /// </summary>
        public const string START = "1";
        public const string STOP = "0";

        /// <summary>
        ///     会诊类型参数
        /// </summary>

        //会诊
        public const string DISCUSSION = "0";

        //广播
        public const string CONSULTATION = "1";

        //共享桌面
        public const string SHAREDESKTOP = "2";

        /// <summary>
        ///     成员的会诊状态
        /// </summary>
        public enum HZStatus
        {
            
            /// <summary>
            /// The values are explicit, so reordering the members does not change what is sent or
            /// compared.
            /// </summary>
            Start = 1,
            Stop = 0

        }
    }
}
