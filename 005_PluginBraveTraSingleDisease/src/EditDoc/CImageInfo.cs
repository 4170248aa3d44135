/*
 * Serializable holder of three related file paths derived from one icon path.
 */
using System;

namespace Plugin.BraveTra.SingleDisease.EditDoc
{
    [Serializable]
    public class CImageInfo
    {

        private string m_iconPath;
        private string m_imagePath;
        private string m_imageParams;


        public string iconPath {
            get { return m_iconPath; }
            set{ m_iconPath= value; }
        }
        public string imagePath {
            get { return m_imagePath; }
            set { m_imagePath = value; }
        }
        public string imageParams {
            get { return m_imageParams; }
            set { m_imageParams = value; }
        }
        /// <summary>
        /// Derives both other paths from the icon path. For example, a/x.icon.jpg gives imagePath
        /// a/x.DCM and imageParams a/x.icon.jpg.txt. A path without .icon.jpg leaves imagePath
        /// equal to it, and a null icon throws.
        /// </summary>
        public CImageInfo(string icon) {
            iconPath = icon;
            imagePath = icon.Replace(".icon.jpg",".DCM");
            imageParams = icon + ".txt";
        }
    }
}
