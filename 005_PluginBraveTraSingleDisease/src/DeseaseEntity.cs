/*
 * Plain data holder for one model record: eight string properties, each only reading and writing
 * its own private backing field, with no validation, defaults or conversion. Every value stays
 * null until set. Dates and the other values are kept as raw strings, so any format checking is
 * left to whoever fills or reads the object.
 */
using System.ServiceModel;
using BraveTra.Engine;
namespace Plugin.BraveTra.SingleDisease
{
    [ServiceContract]
    public class DeseaseEntity
    {
        /// <summary>
        /// MODELNAME
        /// </summary>		
        private string _MODELNAME;
        public string MODELNAME
        {
            get { return _MODELNAME; }
            set { _MODELNAME = value; }
        }
        /// <summary>
        /// FID
        /// </summary>		
        private string _FID;
        public string FID
        {
            get { return _FID; }
            set { _FID = value; }
        }
        /// <summary>
        /// MODELDATE
        /// </summary>		
        private string _MODELDATE;
        /// <summary>
        /// Held as text; no date format is parsed or checked here.
        /// </summary>
        public string MODELDATE
        {
            get { return _MODELDATE; }
            set { _MODELDATE = value; }
        }
        /// <summary>
        /// DEPTCODE
        /// </summary>		
        private string _DEPTCODE;
        public string DEPTCODE
        {
            get { return _DEPTCODE; }
            set { _DEPTCODE = value; }
        }
        /// <summary>
        /// DEPTNAME
        /// </summary>		
        private string _DEPTNAME;
        public string DEPTNAME
        {
            get { return _DEPTNAME; }
            set { _DEPTNAME = value; }
        }
        /// <summary>
        /// DISEASE
        /// </summary>		
        private string _DISEASE;
        public string DISEASE
        {
            get { return _DISEASE; }
            set { _DISEASE = value; }
        }
        /// <summary>
        /// DOCTORNAME
        /// </summary>		
        private string _DOCTORNAME;
        public string DOCTORNAME
        {
            get { return _DOCTORNAME; }
            set { _DOCTORNAME = value; }
        }
        /// <summary>
        /// PROFESSIONALRANKS
        /// </summary>		
        private string _PROFESSIONALRANKS;
        public string PROFESSIONALRANKS
        {
            get { return _PROFESSIONALRANKS; }
            set { _PROFESSIONALRANKS = value; }
        }
    }
}
