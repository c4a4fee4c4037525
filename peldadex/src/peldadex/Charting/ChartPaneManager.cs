using System;
using System.Collections.Generic;
using System.Linq;

namespace peldadex.Charting
{
    class ChartPaneManager
    {

        private Dictionary<string, ChartPanePrototype> _chartPanes = new Dictionary<string, ChartPanePrototype>();

        /// <summary>
        /// Access a chart pane by a string key
        /// </summary>
        /// <param name="key">Chart pane type</param>
        /// <returns></returns>
        public ChartPanePrototype this[string key]
        {
            get
            {
                return _chartPanes[key];
            }
            set
            {
                // Add throws on a duplicate key, so each pane type can be set only once per
                // manager.
                _chartPanes.Add(key, value);

                // Workaround to allow to identify a particular pane when clicked
                // This in conjunction with the master pane gets the proper curves
                value.MyPaneT.Tag = (_chartPanes.Count - 1);
            }
        }

        /// <summary>
        /// Access a chart pane by an index
        /// </summary>
        /// <param name="index">Index of chart pane</param>
        /// <returns></returns>
        public ChartPanePrototype this[int index]
        {
            get
            {
                // Walks the entries in enumeration order up to the requested position. An index at
                // or past Count returns null.
                Dictionary<string, ChartPanePrototype>.Enumerator enumerator = _chartPanes.GetEnumerator();

                if (index > _chartPanes.Count)
                    return null;

                int t = 0;
                while (enumerator.MoveNext())
                {
                    KeyValuePair<string, ChartPanePrototype> p = enumerator.Current;
                    if (t == index)
                        return this[enumerator.Current.Key];
                    t++;
                }
                return null;
            }
        }

        public int Count
        {
            get
            {
                return _chartPanes.Count;
            }
        }
    }
}
