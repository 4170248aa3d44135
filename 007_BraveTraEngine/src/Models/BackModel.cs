/*
 * Bundles a name with optional WPF RoutedEventHandler callbacks for going back, refreshing,
 * leaving a view and minimising or maximising a window, plus a RouteEvent value. It only stores
 * them and never invokes any; each stays null until assigned, so callers must check before
 * invoking.
 */
using System.Windows;

namespace BraveTra.Engine.Models
{
    public class BackModel
    {
        private string _name;
        public string Name { get => _name; set => _name = value; }

        // before form back event
        private RoutedEventHandler _beforeBack;
        public RoutedEventHandler BeforeBack { get => _beforeBack; set => _beforeBack = value; }

        // before form reflush event
        private RoutedEventHandler _beforeReflush;
        public RoutedEventHandler BeforeReflush { get => _beforeReflush; set => _beforeReflush = value; }

        private RoutedEventHandler _beforeLeftView;
        public RoutedEventHandler BeforeLeftView { get => _beforeLeftView; set => _beforeLeftView = value; }

        /// <summary>
        /// Unlike the other members this is a RouteEvent, not a RoutedEventHandler.
        /// </summary>
        private RouteEvent _event;
        public RouteEvent Event { get => _event; set => _event = value; }

        /// <summary>
        /// Each setter is a plain field assignment, so assigning replaces any earlier handler
        /// rather than combining with it.
        /// </summary>
        private RoutedEventHandler _minWindowEvent;
        public RoutedEventHandler MinWindowEvent { get => _minWindowEvent; set => _minWindowEvent = value; }

        private RoutedEventHandler _maxWindowEvent;
        public RoutedEventHandler MaxWindowEvent { get => _maxWindowEvent; set => _maxWindowEvent = value; }

    }
}
