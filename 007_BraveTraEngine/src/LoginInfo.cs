/*
 * Carries the user name and password of a login as two read-write string properties over private
 * fields; the class is marked Serializable and applies no checks to either value.
 */
using System;
using System.Xml.Serialization;

namespace BraveTra.Engine {
    /// <summary>
    /// 登录信息
    /// </summary>
    [Serializable]
    public class LoginInfo {
        string userName;
        /// <summary>
        /// 用户名
        /// </summary>
        public string UserName {
            get { return userName; }
            set { userName = value; }
        }

        string pwd;
        /// <summary>
        /// 密码
        /// </summary>
        public string Pwd {
            get { return pwd; }
            set { pwd = value; }
        }
    }
}
