/*
 * Holds five text values describing a file (name, version, type, last time and comment), each kept
 * in a private field behind a property that stores and returns it unchanged.
 */
using System;

namespace SydaRa.UI
{
    /// <summary>
    /// Version information object.
    /// </summary>
    internal class SysVersionInfo
    {
        /// <summary>
        /// Every field starts as null and stays null until its setter runs.
        /// </summary>
        private string fileName;
        private string fileVersion;
        private string fileType;
        private string fileLastTime;
        private string fileComment;

        public string FileName
        {
            get
            {
                return fileName;
            }
            set
            {
                fileName = value;
            }
        }

        public string FileVersion
        {
            get
            {
                return fileVersion;
            }
            set
            {
                fileVersion = value;
            }
        }

        public string FileType
        {
            get
            {
                return fileType;
            }
            set
            {
                fileType = value;
            }
        }

        /// <summary>
        /// The time is kept as plain text, so nothing here parses or formats a date.
        /// </summary>
        public string FileLastTime
        {
            get
            {
                return fileLastTime;
            }
            set
            {
                fileLastTime = value;
            }
        }

        public string FileComment
        {
            get
            {
                return fileComment;
            }
            // Setters accept any string, including null or empty, without checks.
            set
            {
                fileComment = value;
            }
        }
    }
}
