/*
 * Keeps the limited time spaces from the latest game context data in a map keyed by id. The map is
 * rebuilt from scratch on each update, and the class offers lookup by id and enumeration over the
 * stored spaces.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

using Debug = Belsavel.Core.S8Debug;

using Belsavel.Core;
using Belsavel.Core.GameContext;
using Belsavel.Core.Protobuf;

namespace Belsavel.LimitedTimeSpaces
{
    
    [Serializable]
    public class LimitedTimeSpaceList : GameContextModel<LimitedTimeSpaceListMessage>, IEnumerable, IEnumerable<LimitedTimeSpace>
    {
        [SerializeField]
        private Dictionary<int, LimitedTimeSpace> _spaceMap = new Dictionary<int, LimitedTimeSpace>();

        IEnumerator IEnumerable.GetEnumerator()
        {
            return GetEnumerator();
        }
        
        public LimitedTimeSpace GetSpaceById(int id)
        {
            // An unknown id gives the value type's default, which is null here.
            return _spaceMap.GetValueOrDefault(id);
        }
            
        //GameContext Overrides
        
        protected override void HandleDataUpdated(LimitedTimeSpaceListMessage data)
        {
            // Clearing before the null check means a null message or a null values array leaves
            // the list empty, with no stale spaces.
            _spaceMap.Clear();
            
            if (data == null || data.values == null)
            {
                return;
            }
            
            for (int ci = 0; ci < data.values.Length; ci++)
            {
                LimitedTimeSpaceMessage childMessage = data.values[ci];
                LimitedTimeSpace newTimeSpace = new LimitedTimeSpace(childMessage);
                
                // Dictionary.Add throws on a repeated id, so a message with two spaces sharing an
                // id stops the rebuild partway through.
                _spaceMap.Add(newTimeSpace.Id, newTimeSpace);
            }
        }
        
        //IEnumerable<LimitedTimeSpace> Methods
        public new IEnumerator<LimitedTimeSpace> GetEnumerator()
        {
            // Spaces come out in dictionary order, which is not necessarily sorted by id.
            var enumerator = _spaceMap.GetEnumerator();
            
            while (enumerator.MoveNext())
            {
                yield return enumerator.Current.Value;
            }
        }
    }
}
