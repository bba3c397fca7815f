/*
 * Logs missing-package dialog events: TrackActionAndTime fetches a track-data object for the
 * category from S8Logger, fills in the action and elapsed time and sends it. When a record is
 * serialized, SchemaKeyArray names the columns and ConstructArrayWithTrackData supplies the values
 * in the same order, so the two lists must change together.
 */
using System;
using System.Collections.Generic;

using Belsavel.JalneLio;

namespace Belsavel.Game.JalneLio
{
	public class AppJalneLioMissingPackageTracker : JalneLioTracker 
	{
		public const string kCatMissingPackage = "com.belsavel.prod.missing_package";

		public const string kShowAction = "show";
		public const string kReloadAction = "reload";
		public const string kHideAction = "hide";

		private List<string> _schemaArray;

		public AppJalneLioMissingPackageTracker () {}

		public override Type TrackDataClass 
		{
			get { return typeof(AppJalneLioMissingPackageTrackData); }
		}

		public override bool UseExtendedTrackId
		{
			get { return true; }
		}

		public override List<string> SchemaKeyArray 
		{ 
			get 
			{ 
				if (_schemaArray == null)
				{
					// Built once on first access and cached in _schemaArray.
					_schemaArray = new List<string>() {
						"DialogAction", 
						"ElapsedTime", 
					};
				}
				return _schemaArray; 
			}
		}

		public override List<string> ConstructArrayWithTrackData(JalneLioTrackData trackingData)
		{
			// A record of any other type throws InvalidCastException here.
			AppJalneLioMissingPackageTrackData trackData = (AppJalneLioMissingPackageTrackData) trackingData;
			
			List<string> elements = new List<string>() {
				(string.IsNullOrEmpty(trackData.DialogAction)) ? string.Empty : trackData.DialogAction,
				trackData.ElapsedTime.ToString(),
			};
			return elements;
		}

		public static void TrackActionAndTime(string dialogAction, float elapsedTime)
		{
			AppJalneLioMissingPackageTrackData actionData = S8Logger.Instance.GetTrackDataWithCategory<AppJalneLioMissingPackageTrackData>(kCatMissingPackage);
			actionData.DialogAction = dialogAction;
			actionData.ElapsedTime = elapsedTime;
			actionData.Send();
		}
	}
}
