/*
 * Attribute holding one boolean flag, which is set when it is constructed and read through
 * ShouldAttachWhileBuilding; AttributeTargets.All lets it mark any kind of target.
 */
namespace Belsavel.CellBoard
{
    using System;

    [AttributeUsage(AttributeTargets.All)]
    public class ShouldAttachWhileBuildingAttribute : Attribute
    {
        bool _shouldAttachWhileBuilding;

        public ShouldAttachWhileBuildingAttribute(bool value)
        {
            _shouldAttachWhileBuilding = value;
        }

        public bool ShouldAttachWhileBuilding
        {
            get
            {
                return _shouldAttachWhileBuilding;
            }
        }
    }
}
