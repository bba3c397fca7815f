using System;

namespace Belsavel.Core
{
    public static class CriterionMessageExtensions
    {
        public static IConvertible GetValue(this CriterionMessage message)
        {
            // valueType values outside the handled cases fall through to default and yield null.
            CriterionValueType valueType = (CriterionValueType)message.valueType;
            // Parse failures are swallowed, so null means either an unknown type or a bad value,
            // and callers must check for it. double.Parse uses the invariant culture.
            try
            {
                switch (valueType)
                {
                    case CriterionValueType.String:
                        return message.value;
                    case CriterionValueType.Long:
                        return long.Parse(message.value);
                    case CriterionValueType.Double:
                        return double.Parse(message.value, System.Globalization.CultureInfo.InvariantCulture);
                    case CriterionValueType.Bool:
                        return bool.Parse(message.value);
                    default:
                        return null;
                }
            }
            catch (Exception)
            {
                return null;
            }
        }
    }
}
