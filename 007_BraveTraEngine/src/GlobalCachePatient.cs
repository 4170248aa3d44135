/*
 * Holds a few identifiers, a date and a name as auto-properties, with no logic of its own.
 */
using System;

namespace BraveTra.Engine
{
    public class GlobalCachePatient
    {
        public string ACTSNO
        {
            get;
            set;
        }

        public string OPID
        {
            get;
            set;
        }

        /// <summary>
        /// A DateTime cannot be null. An instance whose OPDATE was never set reads
        /// DateTime.MinValue, while the string properties read null.
        /// </summary>
        public DateTime OPDATE
        {
            get;
            set;
        }

        public string ORID
        {
            get;
            set;
        }

        public string VEDIONAME
        {
            get;
            set;
        }
    }
}
