/*
 * Carries display and configuration strings, each behind a plain get/set property, except for
 * SystemRunType, which is fixed. The class is marked [Serializable], so field-based serializers
 * copy the private backing fields.
 */
using System;

namespace BraveTra.Engine
{
    [Serializable]
    public class CommonSettingModel
    {
        private string _OR_Title;

        public string OR_Title
        {
            get { return _OR_Title; }
            set { _OR_Title = value; }
        }

        private string _Oganization;

        public string Oganization
        {
            get { return _Oganization; }
            set { _Oganization = value; }
        }

        /// <summary>
        /// Has no setter and no backing field, so it reads "0" on every instance. Field-based
        /// serialization therefore neither stores nor restores it.
        /// </summary>
        public string SystemRunType
        {
            get { return "0"; }
        }


        private string _MainMenuModel;

        public string MainMenuModel
        {
            get { return _MainMenuModel; }
            set { _MainMenuModel = value; }
        }

        private string _GetPatientPath;

        public string GetPatientPath
        {
            get { return _GetPatientPath; }
            set { _GetPatientPath = value; }
        }

        /// <summary>
        /// [all, none, his, lis, pacs, ris]
        /// </summary>
        private string _DataSource;

        /// <summary>
        /// The setter accepts any string. The list in the field comment is not checked here, so an
        /// unexpected value passes through unchanged.
        /// </summary>
        public string DataSource
        {
            get { return _DataSource; }
            set { _DataSource = value; }
        }

    }
}
