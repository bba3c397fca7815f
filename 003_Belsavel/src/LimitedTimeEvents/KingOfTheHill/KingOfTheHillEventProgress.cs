/*
 * Wraps one user's progress message for a king-of-the-hill event. Its properties read and write
 * the message fields directly, so changes made by the manager alter that message in place. The
 * dialog-seen state is an integer bitmask in the message, and helpers set, clear or test one flag
 * at a time.
 */
using Belsavel.Core;
using Belsavel.Core.Protobuf;
using Belsavel.Social;
using Belsavel.LimitedTimeEvents;

namespace Belsavel.LimitedTimeEvents.KingOfTheHill
{
	public class KingOfTheHillEventProgress
	{
		public enum DialogSeenFlag
		{
			DialogSeenFlagNone = 0,
			/// <summary>
			/// Values are single bits so that several flags can share one integer field.
			/// </summary>
			DialogSeenFlagDethronement = 1 << 0,
		};
		
		KingOfTheHillEventProgressMessage _eventProgressMessage;

		public KingOfTheHillEventProgress(KingOfTheHillEventProgressMessage eventProgressMessage)
		{
			_eventProgressMessage = eventProgressMessage;
		}
		
		public int PromotionEventId { get { return _eventProgressMessage.promotionEventId; } }
		public int BracketId { get { return _eventProgressMessage.bracketId; } }
		
		
		public bool IsDialogSeenFlagSet(DialogSeenFlag flag)
		{
			// Tests only the given bit. With a stored mask of 1, the dethronement flag reads as
			// set.
			return ((_eventProgressMessage.dialogSeenFlag & (int)flag) != 0);
		}
		
		public void SetDialogSeenFlag(DialogSeenFlag flag)
		{
			_eventProgressMessage.dialogSeenFlag |= (int)flag;
		}
		
		public void UnsetDialogSeenFlag(DialogSeenFlag flag)
		{
			// Clears only the given bit and leaves any other flags untouched.
			_eventProgressMessage.dialogSeenFlag &= ~(int)flag;
		}
		
		/// <summary>
		/// Time elapsed since enthronement, measured with TimeUtils.Now. Returns 0 when no
		/// enthronement time is set (0 or less).
		/// </summary>
		public long GetEnthronementDuration()
		{
 			if (EnthronementTime > 0)
			{
				return (TimeUtils.Now - EnthronementTime);
			}
			return 0;
		}
		
		public long EnthronementTime { get { return _eventProgressMessage.enthronementTime; } set { _eventProgressMessage.enthronementTime = value; } }
		public long DethronementTime { get { return _eventProgressMessage.dethronementTime; } set { _eventProgressMessage.dethronementTime = value; } }
		
		public ForeignUserInfo DethronedByUserInfo {
			// A new wrapper is built on every read. Assigning null stores an empty message, so
			// reads never wrap null.
			get { return new ForeignUserInfo(_eventProgressMessage.dethronedByUserInfo); }
			set {
				if (value != null)
				{
					_eventProgressMessage.dethronedByUserInfo = value.Message();
				}
				else
				{
					_eventProgressMessage.dethronedByUserInfo = new ForeignUserInfoMessage();
				}
			}
		}
		
		public int LastBeatenLevel { get { return _eventProgressMessage.lastBeatenLevel; } set { _eventProgressMessage.lastBeatenLevel = value; } }
		public int Points { get { return _eventProgressMessage.points; } set { _eventProgressMessage.points = value; } }
		public int WorldId { get { return _eventProgressMessage.worldId; } }
	}
}
