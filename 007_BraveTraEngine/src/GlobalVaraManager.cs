/*
 * Holds app-wide UI state: a registry of tiles by name, a list of back-navigation entries, and
 * screen-size values. AddBackModel copies a registered tile's handlers into a BackModel and
 * appends it to that list.
 */
using log4net;
using BraveTra.Engine.EngineForm;
using System.Collections.Generic;
using System.Windows;

namespace BraveTra.Engine
{
    public class GlobalVaraManager
    {
        private static ILog _log = LogManager.GetLogger(typeof(GlobalVaraManager));


        /// <summary>
        /// 基础模块列表
        /// </summary>
        public static Dictionary<string, BaseTile> _baseTileDic = new Dictionary<string, BaseTile>();

        /// <summary>
        /// 返回功能列表
        /// </summary>
        public static BackModelList _BackMethodList = new BackModelList();

        public static double GlobalWidth
        {
            get { return SystemParameters.PrimaryScreenWidth; }
        }

        public static double GlobalHeight
        {
            // Primary screen height less 90, in WPF device-independent units.
            get { return SystemParameters.PrimaryScreenHeight - 90; }
        }



        /// <summary>
        /// Does nothing when the event is already handled. Otherwise name must be a key of
        /// _baseTileDic, or the dictionary indexer throws KeyNotFoundException.
        /// </summary>
        public static void AddBackModel(string name, RoutedEventArgs ra)
        {
            if (!ra.Handled)
            {
                var bm = new Models.BackModel();
                bm.Name = name;
                bm.BeforeBack = _baseTileDic[name].BeforeBack;
                bm.Event = new Models.RouteEvent(_baseTileDic[name].TileClick);
                bm.BeforeLeftView = _baseTileDic[name].BeforeLeftView;
                bm.BeforeReflush = _baseTileDic[name].BeforeReflush;
                bm.MinWindowEvent = _baseTileDic[name].MinWindowEvent;
                bm.MaxWindowEvent = _baseTileDic[name].MaxWindowEvent;
                _BackMethodList.Add(bm);
            }
        }
    }
}
