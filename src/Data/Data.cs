/*
 * Base for data sources that publish fields into a caller's collection, keyed by layer number.
 * Subclasses register one action per layer, either plain or taking a parent field; callers then
 * pull with GetData, which runs the action only if it is registered and flagged available.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using SiteLayoutVisualizer.Layouts;

namespace SiteLayoutVisualizer.Data
{
    public abstract class Data : IData
    {
        public string source;
        private readonly Dictionary<int, Action<ObservableCollection<Field>>> _actions;
        private readonly Dictionary<int, Action<Field, ObservableCollection<Field>>> _relationalActions;
        internal Dictionary<int, bool> IsDataAvilable;

        protected Data(string source = "")
        {
            this.source = source;
            _actions = new Dictionary<int, Action<ObservableCollection<Field>>>();
            _relationalActions = new Dictionary<int, Action<Field, ObservableCollection<Field>>>();
            IsDataAvilable = new Dictionary<int, bool>();
        }

        public void GetData(int layerId, ObservableCollection<Field> fields)
        {
            // An unregistered or unavailable layer adds nothing and reports nothing.
            if (_actions.ContainsKey(layerId) && IsDataAvilable[layerId]) _actions[layerId]?.Invoke(fields);
        }

        public void GetData(int layerId, Field field, ObservableCollection<Field> fields)
        {
            // An unregistered or unavailable layer only prints Wait to the console.
            if (_relationalActions.ContainsKey(layerId) && IsDataAvilable[layerId]) _relationalActions[layerId]?.Invoke(field, fields);
            else { Console.WriteLine("Wait"); }
        }
        internal void RegisterPublisher(int layerId, Action<ObservableCollection<Field>> function, bool isDataAvilable = true)
        {
            // Dictionary.Add throws on a layer already registered in the same map, while the
            // availability flag, shared by both maps, just takes the latest value.
            _actions.Add(layerId, function);
            IsDataAvilable[layerId] = isDataAvilable;
        }
        internal void RegisterPublisher(int layerId, Action<Field, ObservableCollection<Field>> function, bool isDataAvilable = true)
        {
            _relationalActions.Add(layerId, function);
            IsDataAvilable[layerId] = isDataAvilable;
        }
    }
}
