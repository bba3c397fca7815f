/*
 * Each method takes a value as a boxed object and turns it into its enum type: it unboxes the
 * value, or uses the enum's zero default when the value is null. It then passes that value and the
 * ProtoBuf reader to the Read overload for that enum type and returns the result boxed as object.
 * This gives callers that only hold objects one object-in, object-out method per enum, while the
 * typed Read overloads do the reading. The methods are static and keep no state, so no call order
 * is needed beyond the reader's own position.
 */
#pragma warning disable 1591 // disable warnings about XML documentation

namespace Belsavel.Core.Protobuf
{
	public sealed partial class GarnoLor : ProtoBuf.Meta.TypeModel
    {
        /// <summary>
        /// The methods below differ only in the enum type named, so a change to this pattern
        /// applies to each of them.
        /// </summary>
        internal static object ReadBoxedWallOrientation(object value, ProtoBuf.ProtoReader source)
        {
			// Unboxing null to a value type throws NullReferenceException, so a null value skips
			// the cast and takes the default branch below.
			if (value != null)
			{
				// The unboxing cast throws InvalidCastException if value holds a type that cannot
				// be unboxed to WallOrientation.
				return Read((Belsavel.CellBoard.WallOrientation)value, source);
			}
			// default(WallOrientation) is the value zero, whether or not the enum names a member
			// for it. For example, a null value leads to Read((WallOrientation)0, source).
			return Read(default(Belsavel.CellBoard.WallOrientation), source);
        }
        internal static object ReadBoxedBuildEnvironment(object value, ProtoBuf.ProtoReader source)
        {
			if (value != null)
			{
				// Overload resolution uses the static type of the cast, so the cast is what sends
				// this call to the BuildEnvironment overload of Read.
				return Read((Belsavel.Core.Initialization.AppConfig.BuildEnvironment)value, source);
			}
			return Read(default(Belsavel.Core.Initialization.AppConfig.BuildEnvironment), source);
        }
        internal static object ReadBoxedErrorType(object value, ProtoBuf.ProtoReader source)
        {
			if (value != null)
			{
				return Read((Belsavel.Core.API.ErrorMessage.ErrorType)value, source);
			}
			return Read(default(Belsavel.Core.API.ErrorMessage.ErrorType), source);
        }
        internal static object ReadBoxedItemRewardType(object value, ProtoBuf.ProtoReader source)
        {
			if (value != null)
			{
				return Read((Belsavel.Items.RewardItemMessage.ItemRewardType)value, source);
			}
			return Read(default(Belsavel.Items.RewardItemMessage.ItemRewardType), source);
        }
        internal static object ReadBoxedAssetQuality(object value, ProtoBuf.ProtoReader source)
        {
			if (value != null)
			{
				return Read((Belsavel.Core.AssetQuality)value, source);
			}
			return Read(default(Belsavel.Core.AssetQuality), source);
        }
        internal static object ReadBoxedDirection(object value, ProtoBuf.ProtoReader source)
        {
			if (value != null)
			{
				return Read((Belsavel.Core.Direction)value, source);
			}
			return Read(default(Belsavel.Core.Direction), source);
        }
        internal static object ReadBoxedAnchor(object value, ProtoBuf.ProtoReader source)
        {
			if (value != null)
			{
				return Read((Belsavel.Core.Anchor)value, source);
			}
			return Read(default(Belsavel.Core.Anchor), source);
        }
        internal static object ReadBoxedBonusType(object value, ProtoBuf.ProtoReader source)
        {
			if (value != null)
			{
				return Read((Belsavel.Game.BonusType)value, source);
			}
			return Read(default(Belsavel.Game.BonusType), source);
        }
        internal static object ReadBoxedConveyorBeltType(object value, ProtoBuf.ProtoReader source)
        {
			if (value != null)
			{
				return Read((Belsavel.Game.ConveyorBeltType)value, source);
			}
			return Read(default(Belsavel.Game.ConveyorBeltType), source);
        }
        internal static object ReadBoxedConveyorBeltDirection(object value, ProtoBuf.ProtoReader source)
        {
			if (value != null)
			{
				return Read((Belsavel.Game.ConveyorBeltDirection)value, source);
			}
			return Read(default(Belsavel.Game.ConveyorBeltDirection), source);
        }
        internal static object ReadBoxedLevelType(object value, ProtoBuf.ProtoReader source)
        {
			if (value != null)
			{
				return Read((Belsavel.Game.LevelType)value, source);
			}
			return Read(default(Belsavel.Game.LevelType), source);
        }
        internal static object ReadBoxedLocalNotificationType(object value, ProtoBuf.ProtoReader source)
        {
			if (value != null)
			{
				return Read((Belsavel.Game.LocalNotificationType)value, source);
			}
			return Read(default(Belsavel.Game.LocalNotificationType), source);
        }
        internal static object ReadBoxedTutorialContentType(object value, ProtoBuf.ProtoReader source)
        {
			if (value != null)
			{
				return Read((Belsavel.Game.TutorialContentType)value, source);
			}
			return Read(default(Belsavel.Game.TutorialContentType), source);
        }
        internal static object ReadBoxedTutorialComponentType(object value, ProtoBuf.ProtoReader source)
        {
			if (value != null)
			{
				return Read((Belsavel.Game.TutorialComponentType)value, source);
			}
			return Read(default(Belsavel.Game.TutorialComponentType), source);
        }
        internal static object ReadBoxedTutorialHighlightType(object value, ProtoBuf.ProtoReader source)
        {
			if (value != null)
			{
				return Read((Belsavel.Game.TutorialHighlightType)value, source);
			}
			// As in every method here, a null value reaches Read as TutorialHighlightType's zero
			// value, and Read's result comes back boxed as object.
			return Read(default(Belsavel.Game.TutorialHighlightType), source);
        }
    }
}
