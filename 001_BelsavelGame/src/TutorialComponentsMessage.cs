/*
 * Holds the visual pieces of one tutorial step as a protobuf message. The types list says which
 * pieces are present, and one field per piece kind holds that piece's data. Components builds a
 * dictionary on first read, mapping each listed type to its field, and keeps it from then on. Add
 * sets the matching field, appends the type if it is new and updates that dictionary. Because the
 * dictionary is cached, fields or types changed directly after the first read of Components are
 * not reflected in it.
 */
using System;
using System.Collections.Generic;
using Belsavel.Core;
using Belsavel.Core.Protobuf;

namespace Belsavel.Game
{
	[Serializable]
	[ProtoBuf.ProtoContract]
	public class TutorialComponentsMessage : ProtobufMessage
    {
		[ProtoBuf.ProtoMember(1)]
        public List<TutorialComponentType> types;

		[ProtoBuf.ProtoMember(2)]
		public TutorialComponentArrowMessage arrow;

		[ProtoBuf.ProtoMember(3)]
		public TutorialComponentTooltipMessage tooltip;

		[ProtoBuf.ProtoMember(4)]
		public TutorialComponentDialogMessage dialog;

		[ProtoBuf.ProtoMember(5)]
		public TutorialComponentSpotlightMessage spotlight;

		[ProtoBuf.ProtoMember(6)]
		public TutorialComponentHighlightSlotsOfTypeMessage highlightSlotsOfType;

		/// <summary>
		/// This field has no ProtoMember attribute, so the cache is never serialized.
		/// </summary>
		private Dictionary<TutorialComponentType, ProtobufMessage> _components;

		public TutorialComponentsMessage()
		{
			types = new List<TutorialComponentType>();
		}

		public Dictionary<TutorialComponentType, ProtobufMessage> Components
		{
			get
			{
				if(_components == null)
				{
					_components = new Dictionary<TutorialComponentType, ProtobufMessage>();
					foreach (var type in types)
					{
						ProtobufMessage msg = null;
						// None, or any type without a case, maps to null.
						switch (type)
						{
							case TutorialComponentType.Arrow:
								msg = arrow;
								break;
							case TutorialComponentType.Tooltip:
								msg = tooltip;
								break;
							case TutorialComponentType.Dialog:
								msg = dialog;
								break;
							case TutorialComponentType.Spotlight:
								msg = spotlight;
								break;
							case TutorialComponentType.HighlightSlotsOfType:
								msg = highlightSlotsOfType;
								break;
						}
						_components.Update(type, msg);
					}
				}
				
				return _components;
			}
		}
		
		public void Add(TutorialComponentType type, ProtobufMessage msg)
		{
			ProtobufMessage savedMsg = null;
			switch (type)
			{
				case TutorialComponentType.Arrow:
					// Each cast throws InvalidCastException if msg is not the class that matches
					// type; a null msg passes the cast and clears the field.
					var arrowMessage = (TutorialComponentArrowMessage)msg;
					arrow = arrowMessage;
					savedMsg = arrowMessage;
					break;
				case TutorialComponentType.Tooltip:
					var tooltipMessage = (TutorialComponentTooltipMessage)msg;
					tooltip = tooltipMessage;
					savedMsg = tooltipMessage;
					break;
				case TutorialComponentType.Dialog:
					var dialogMessage = (TutorialComponentDialogMessage)msg;
					dialog = dialogMessage;
					savedMsg = dialogMessage;
					break;
				case TutorialComponentType.Spotlight:
					var spotlightMessage = (TutorialComponentSpotlightMessage)msg;
					spotlight = spotlightMessage;
					savedMsg = spotlightMessage;
					break;
				case TutorialComponentType.HighlightSlotsOfType:
					var highlightMessage = (TutorialComponentHighlightSlotsOfTypeMessage)msg;
					highlightSlotsOfType = highlightMessage;
					savedMsg = highlightMessage;
					break;
			}
			
			// Reading Components here builds the cache from types first. A type that is not yet
			// known is appended to types, so it is also serialized.
			if (!Components.ContainsKey(type))
			{
				types.Add(type);
			}
			
		    // For None, savedMsg stays null, yet None is still added to types and to the
		    // dictionary.
		    Components.Update(type, savedMsg);
		}
	}
}
