/*
 * Each test fills replies for its routes, drives SeltaLix or Doctor against the listener the
 * class's constructor starts, then checks each recorded request's path, exact JSON body and
 * authentication header in order. The tests also pin how refusals come back: findPwd throws, while
 * WorkOff returns the code and message.
 */
using System;
using SydaRa;
using Xunit;

namespace BraveTra.Tests.Program
{
    /// <summary>The login window's registration and password reset, duty on and off, and the settings screens.</summary>
    public partial class DoctorLoginTests
    {
        [Fact]
        public void RegisterSendsTheFormAndKeepsTheToken()
        {
            replies["/register/doctor.json"] = "{\"code\":\"0\",\"data\":{\"authentication\":\"tok-r\",\"userId\":9,\"loginId\":\"13900000000\",\"isAuth\":\"5\"}}";
            // Cleared first, so the token seen afterwards can only come from the register reply.
            SeltaLix.getInstance().setAuthentication(null);

            var ret = SeltaLix.getInstance().Register("13900000000", "pw9", "1234");
            // Called only for its request, whose header shows the token later calls carry.
            SeltaLix.getInstance().getDoctorSche();

            Assert.Equal("/register/doctor.json", requests[0].Path);
            // Compared as exact text, so key order and spacing are part of the expected body.
            Assert.Equal("{\"mobile\":\"13900000000\",\"password\":\"pw9\",\"checkCode\":\"1234\"}", requests[0].Body);
            Assert.Equal(9, ret.data.userId);
            Assert.Equal("tok-r", Doctor.getInstance().authentication);
            Assert.Equal("tok-r", requests[1].Auth);
        }

        [Fact]
        public void FindPwdSendsTheFormAndThrowsARefusalsMessage()
        {
            replies["/findPwd/doctor.json"] = "{\"code\":\"0\"}";
            Assert.True(SeltaLix.getInstance().findPwd("13900000000", "1234", "new9", "ab12"));
            Assert.Equal("/findPwd/doctor.json", requests[0].Path);
            Assert.Equal("{\"mobile\":\"13900000000\",\"checkCode\":\"1234\",\"password\":\"new9\",\"captcha\":\"ab12\"}", requests[0].Body);

            replies["/findPwd/doctor.json"] = "{\"code\":\"1\",\"message\":\"短信验证码错误\"}";
            // A non-zero code is expected to throw a plain Exception whose Message is the reply's
            // message.
            var e = Assert.Throws<Exception>(() => SeltaLix.getInstance().findPwd("13900000000", "0000", "new9", "ab12"));
            Assert.Equal("短信验证码错误", e.Message);
        }

        [Fact]
        public void DutyOnAndOffPostWithTheDoctorsToken()
        {
            replies["/doctor/work/on.json"] = "{\"code\":\"0\",\"data\":\"1\"}";
            replies["/doctor/work/off.json"] = "{\"code\":\"1\",\"message\":\"尚有待诊患者\"}";
            Doctor.getInstance().authentication = "tok-w";
            // Token and state are set directly, so the first recorded request is the duty-on call.
            Doctor.getInstance().isAuth = Common.DoctorAuth.审核通过;

            var on = Doctor.getInstance().WorkOn();
            var off = Doctor.getInstance().WorkOff();

            Assert.Equal("/doctor/work/on.json", requests[0].Path);
            // Even with nothing to send, WorkOn posts a placeholder field with an empty value.
            Assert.Equal("{\"unusedParam\":\"\"}", requests[0].Body);
            Assert.Equal("tok-w", requests[0].Auth);
            Assert.Equal("0", on.code);
            Assert.Equal("1", on.data);
            Assert.Equal("/doctor/work/off.json", requests[1].Path);
            Assert.Equal("tok-w", requests[1].Auth);
            // The refusal comes back in the result rather than as an exception.
            Assert.Equal("1", off.code);
            Assert.Equal("尚有待诊患者", off.message);
        }

        [Fact]
        public void PasswordChangeSendsTheOldAndTheNew()
        {
            replies["/doctor/account/updatePwd.json"] = "{\"code\":\"0\"}";
            SeltaLix.getInstance().setAuthentication("tok-p");

            Assert.True(SeltaLix.getInstance().alertPassword("old123", "new456"));
            Assert.Equal("/doctor/account/updatePwd.json", requests[0].Path);
            Assert.Equal("{\"oldPwd\":\"old123\",\"newPwd\":\"new456\"}", requests[0].Body);
            Assert.Equal("tok-p", requests[0].Auth);
        }

        [Fact]
        public void StatisticsSendOnlyTheFiltersThatAreSet()
        {
            replies["/doctor/diagnosis/listStatistics.json"] = "{\"code\":\"0\",\"data\":{\"subscribeCount\":5,\"diagnosisCount\":3,\"failCount\":1,\"diagnosisFee\":12550}}";
            SeltaLix.getInstance().setAuthentication("tok-s");

            // As SelectStat asks: no status (-1), a patient name, payment status 1.
            string data = SeltaLix.getInstance().getListStatistics(new DateTime(2026, 12, 1), new DateTime(2026, 12, 31), -1, "张三", 1);

            Assert.Equal("/doctor/diagnosis/listStatistics.json", requests[0].Path);
            // Status -1 leaves its key out, paymentStatus goes as a string, and both dates are
            // sent as year-month-day without a time.
            Assert.Equal("{\"dateStart\":\"2026-12-01\",\"dateEnd\":\"2026-12-31\",\"patientName\":\"张三\",\"paymentStatus\":\"1\"}", requests[0].Body);
            Assert.Equal("tok-s", requests[0].Auth);
            // The result is JSON text, from which readKey is expected to give numbers as strings.
            Assert.Equal("5", JsonHelper.readKey(data, "subscribeCount"));
            Assert.Equal("12550", JsonHelper.readKey(data, "diagnosisFee"));
        }
    }
}
