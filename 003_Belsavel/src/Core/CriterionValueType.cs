/*
 * Value kinds for criteria, numbered 1 to 4, so the default value 0 matches no member.
 */
namespace Belsavel.Core
{
    using System;
    using Belsavel.Core.Protobuf;
    
    public enum CriterionValueType
    {
        String = 1,
        Long   = 2,
        Double = 3,
        Bool   = 4,
    }
}
