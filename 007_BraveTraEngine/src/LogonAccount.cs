/*
 * A plain class of ten public string properties with no logic, so any checks on its values happen
 * where it is filled or read.
 */
namespace BraveTra.Engine
{
    public class LogonAccount
    {
        public string FID { get; set; }
        public string FSYSTEM_CODE { get; set; }
        public string FACCOUNT_PWD { get; set; }
        public string FACCOUNT_CODE { get; set; }
        public string FANSWER { get; set; }
        public string FCREATE_TIME { get; set; }
        public string FQUESTION { get; set; }
        public string FACCOUNT_TYPE { get; set; }
        public string FLAST_UPDATETIME { get; set; }
        public string FSTATUS { get; set; }
    }
}
