/*
 * Defines the protobuf-serialized data for a tutorial. A tutorial holds three ordered step lists,
 * item ids, UI flags and a slot. Each step carries an action, a set of components, delays and
 * slots to highlight. Components are kept two ways: a type list with one typed field per kind,
 * which is what gets serialized, and a dictionary keyed by type that is built on first use. Add
 * keeps the two in step.
 */
using System.Collections.Generic;
using ProtoBuf;
using Belsavel.Core;
using Belsavel.Core.Protobuf;
using Belsavel.Puzzle;

namespace Belsavel.Game
{
	#region TutorialMessage
	[System.Serializable][ProtoContract]
	public class TutorialMessage : ProtobufMessage
	{
		[ProtoMember(1)] public List<TutorialStepMessage> preGameSteps;
		[ProtoMember(2)] public List<TutorialStepMessage> inGameSteps;
		[ProtoMember(3)] public List<TutorialStepMessage> postGameSteps;
		[ProtoMember(4)] public List<int> itemIds;
		[ProtoMember(5)] public bool disablePauseButton;
		[ProtoMember(6)] public bool disableReplayButton;
		[ProtoMember(7)] public bool disableEndGameBonus;

		[ProtoMember(8)] public TileSlotMessage preGamePowerUpSlot;

		/// <summary>
		/// Lists start empty, so a message with none of these fields still has non-null
		/// collections; preGamePowerUpSlot gets no default and can stay null.
		/// </summary>
		public TutorialMessage()
		{
			preGameSteps = new List<TutorialStepMessage>();
			inGameSteps = new List<TutorialStepMessage>();
			postGameSteps = new List<TutorialStepMessage>();
			itemIds = new List<int>();
		}
	}
	#endregion

	#region TutorialStepMessage
	[System.Serializable][ProtoContract]
	public class TutorialStepMessage : ProtobufMessage
	{
		[ProtoMember(1)] public TutorialActionMessage action;
		[ProtoMember(2)] public TutorialComponentsMessage components;
		[ProtoMember(3)] public float stepDelay;
		[ProtoMember(4)] public float interDialogDelay;
		[ProtoMember(5)] public List<TileSlotMessage> slotsToHighlight;


		/// <summary>
		/// Action and components start as empty messages, so callers can read them or Add to them
		/// without null checks.
		/// </summary>
		public TutorialStepMessage()
		{
			action = new TutorialActionMessage();
			components = new TutorialComponentsMessage();
			slotsToHighlight = new List<TileSlotMessage>();
		}
	}
	#endregion

	#region TutorialComponentsMessage
	[System.Serializable][ProtoContract]
	public class TutorialComponentsMessage : ProtobufMessage
	{
		[ProtoMember(1)]  public List<TutorialComponentType> types;
		[ProtoMember(2)]  public TutorialComponentArrowMessage arrow;
		[ProtoMember(3)]  public TutorialComponentTooltipMessage tooltip;
		[ProtoMember(4)]  public TutorialComponentDialogMessage dialog;
		[ProtoMember(5)]  public TutorialComponentSpotlightMessage spotlight;

		/// <summary>
		/// Cache built on the first read of Components and never rebuilt, so later changes to types
		/// or to the typed fields show up here only when made through Add.
		/// </summary>
		Dictionary<TutorialComponentType, ProtobufMessage> _components;

		public Dictionary<TutorialComponentType, ProtobufMessage> Components
		{
			get
			{
				if (_components == null)
				{
					_components = new Dictionary<TutorialComponentType, ProtobufMessage>();
					// Each listed type is paired with its typed field. A type with no case below
					// is stored with a null message, and a type listed twice passes through Update
					// twice with the same message.
					foreach (var type in types)
					{
						ProtobufMessage message = null;
						switch (type)
						{
							case TutorialComponentType.Arrow:
							message = arrow;
							break;
							case TutorialComponentType.Tooltip:
							message = tooltip;
							break;
							case TutorialComponentType.Dialog:
							message = dialog;
							break;
							case TutorialComponentType.Spotlight:
							message = spotlight;
							break;
						}

						_components.Update(type, message);
					}
				}

				return _components;
			}
		}

		public TutorialComponentsMessage()
		{
			this.types = new List<TutorialComponentType>();
		}

		/// <summary>
		/// Puts msg in the field for its type. msg must be that type's message class or the cast
		/// throws; a type with no case leaves every field alone and records a null message.
		/// </summary>
		public void Add(TutorialComponentType type, ProtobufMessage msg)
		{
			ProtobufMessage message = null;

			switch (type)
			{
				case TutorialComponentType.Arrow:
				var arrowMsg = (TutorialComponentArrowMessage)msg;
				arrow = arrowMsg;
				message = arrowMsg;
				break;
				case TutorialComponentType.Tooltip:
				var tooltipMsg = (TutorialComponentTooltipMessage)msg;
				tooltip = tooltipMsg;
				message = tooltipMsg;
				break;
				case TutorialComponentType.Dialog:
				var dialogMsg = (TutorialComponentDialogMessage)msg;
				dialog = dialogMsg;
				message = dialogMsg;
				break;
				case TutorialComponentType.Spotlight:
				var spotlightMsg = (TutorialComponentSpotlightMessage)msg;
				spotlight = spotlightMsg;
				message = spotlightMsg;
				break;
			}

			// Reading Components here first builds the cache from the current types, then the
			// check keeps types free of duplicates: adding Arrow twice leaves one Arrow in types
			// and the second message in arrow.
			if (!this.Components.ContainsKey(type))
			{
				this.types.Add(type);
			}
			this.Components.Update(type, message);
		}
	}
	#endregion

	#region TutorialComponentTooltipMessage
	[System.Serializable][ProtoContract]
	public class TutorialComponentTooltipMessage : ProtobufMessage
	{
		/// <summary>
		/// Four x/y pairs, one per screen layout the names give, followed by the tooltip text.
		/// </summary>
		[ProtoMember(1)] public int portraitX;
		[ProtoMember(2)] public int portraitY;
		[ProtoMember(3)] public int retinaPortraitX;
		[ProtoMember(4)] public int retinaPortraitY;
		[ProtoMember(5)] public int tabletLandscapeX;
		[ProtoMember(6)] public int tabletLandscapeY;
		[ProtoMember(7)] public int tabletPortraitX;
		[ProtoMember(8)] public int tabletPortraitY;
		[ProtoMember(9)] public string text;
	}
	#endregion

	#region TutorialComponentSpotlightMessage
	[System.Serializable][ProtoContract]
	public class TutorialComponentSpotlightMessage : ProtobufMessage
	{
		[ProtoMember(1)] public TutorialHighlightType highlightType;
	}
	#endregion
}
