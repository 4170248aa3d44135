using System;
using System.Collections.Generic;

namespace Plugin.BraveTra.SingleDisease.DataShow
{
    /// <summary>
    /// One data block of a lecture: Class is the source (PACS, LIS, EMR, Advice), CdaName selects
    /// the records within it (modality, test name, document type, order class), and each
    /// content entry names a field (Note) under a caption (Name). Saved as DiseaseModel.xml.
    /// </summary>
    [Serializable]
    public class Module
    {
        public string Class { get; set; }
        public string CdaName { get; set; }
        public List<CContent> Content { get; set; } = new List<CContent>();
    }

    [Serializable]
    public class CContent
    {
        public string Name { get; set; }
        public string Note { get; set; }
    }

    /// <summary>
    /// One exam for the model page: up to four thumbnail paths and its captioned fields.
    /// </summary>
    public class PacsModule
    {
        public List<string> Path { get; set; } = new List<string>();
        public List<PacsDescript> Descripte { get; set; } = new List<PacsDescript>();
    }

    public class PacsDescript
    {
        public string Name { get; set; }
        public string Note { get; set; }
    }
}
