/*
 * Property bag that extends JalneLioTrackData for one tracked quest event. It carries channel,
 * view, action, status and quest type strings plus quest id, position, quest log count and gem
 * cost.
 */
using System;
using Belsavel.JalneLio;
using Belsavel.Localization;

namespace Belsavel.JalneLio {
	public class QuestTrackData : JalneLioTrackData {
		public QuestTrackData() {
		}

		public String Channel
		{
			get; set;
		}


		public String ViewName
		{
			get; set;
		}
	
		public String Action
		{
			get; set;
		}
		
		public String Status
		{
			get; set;
		}

		public Int32 QuestId
		{
			get; set;
		}

		public String QuestType
		{
			get; set;
		}

		public Int32 QuestPosition
		{
			get; set;
		}

		public Int32 QuestsInLogCount
		{
			get; set;
		}

		public Int32	GemCost
		{
			get; set;
		}
	}
}
