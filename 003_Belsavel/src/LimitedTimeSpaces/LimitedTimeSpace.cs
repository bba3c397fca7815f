/*
 * Wraps one LimitedTimeSpaceMessage and exposes its fields as read-only properties. The background
 * position is converted from server coordinates into a client Vector3 through the cell board
 * extension.
 */
using UnityEngine;
using Belsavel.Core.Protobuf;
using GameCore = Belsavel.CellBoard;

namespace Belsavel.LimitedTimeSpaces
{
    public class LimitedTimeSpace
    {
        private LimitedTimeSpaceMessage _spaceMessage;
        
        public LimitedTimeSpace(LimitedTimeSpaceMessage message)
        {
            _spaceMessage = message;
        }
        
        //Starting Wrappers
        public int Id
        {
            get { return _spaceMessage.id; }
        }
        
        public long StartTime
        {
            get { return _spaceMessage.startTime; }
        }
        
        public long EndTime
        {
            get { return _spaceMessage.endTime; }
        }
        
        public int MinLevel
        {
            get { return _spaceMessage.minLevel; }
        }
        
        public string BackgroundPrefabName
        {
            get { return _spaceMessage.backgroundPrefabName; }
        }
        
        public Vector3 BackgroundPosition
        {
            get 
            {
                // A space with no server position gets its background at Vector3.zero instead of
                // failing on the missing coordinates.
                if (_spaceMessage.backgroundServerPosition == null)
                {
                    return Vector3.zero;
                }
                return GameCore.CellBoardExtensions.ServerToClientVector(_spaceMessage.backgroundServerPosition.x, _spaceMessage.backgroundServerPosition.y, _spaceMessage.backgroundServerPosition.z);
            }
        }
    }
}
