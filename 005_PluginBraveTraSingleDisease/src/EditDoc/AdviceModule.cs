/*
 * Serializable bag of eleven public string fields with no logic; identifiers, dates, doses and day
 * counts all stay as unparsed text.
 */
using System;

namespace Plugin.BraveTra.SingleDisease.EditDoc
{
    [Serializable]
    public class AdviceModule
    {
        public string FEHRID;
        public string FORDERID;
        public string FORDER_CLASS;
        public string FUSAGE;
        public string FDRUG_GROUP;
        public string FDRUG_NAME;
        public string FORDER_START_DATE;
        public string FORDER_END_DATE;

        public string FONCE_DOSE;
        public string FDRUG_AVGE;
        public string FEXCUTE_DAYS;
    }
}
