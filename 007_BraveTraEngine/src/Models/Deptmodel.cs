/*
 * Plain data holder for a department record, with four string properties and no validation.
 * RemoteCommonFun fills lists of it from server JSON and indexes it by DeptID.
 */
namespace BraveTra.Engine.Models
{
    public class DeptModel
    {
        private string _deptID;
        private string _deptName;
        private string _deptClass;
        private string _deptIP;

        public string DeptID
        {
            get { return _deptID; }
            set { _deptID = value; }
        }
        public string DeptName
        {
            get { return _deptName; }
            set { _deptName = value; }
        }

        public string DeptClass
        {
            get { return _deptClass; }
            set { _deptClass = value; }
        }

        public string DeptIP
        {
            get { return _deptIP; }
            set { _deptIP = value; }
        }
    }
}
