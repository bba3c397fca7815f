/*
 * Tags for JSON binary node kinds, explicitly numbered one to seven, so zero names no tag.
 */
using System;
namespace com.adjust.sdk
{
    public enum JSONBinaryTag
    {
        Array = 1,
        Class = 2,
        Value = 3,
        IntValue = 4,
        DoubleValue = 5,
        BoolValue = 6,
        FloatValue = 7,
    }
}
