using System.Collections.Generic;

namespace Plugin.BraveTra.SingleDisease.DataShow
{
    /// <summary>
    /// Hands the model's module list (the page layout) to the model page as Scripts/modeldata.js.
    /// </summary>
    class ParseModelXml
    {
        List<Module> _ModuleList;
        string strFID = string.Empty;

        public ParseModelXml(string strFid, List<Module> ModuleList)
        {
            strFID = strFid;
            _ModuleList = ModuleList;
        }

        /// <summary>
        /// False when there is no model to show.
        /// </summary>
        public bool parse()
        {
            ModelScript.Write("modeldata.js", "ModelData", _ModuleList ?? new List<Module>());
            return _ModuleList != null;
        }
    }
}
