/*
 * Defines the record for King of the Hill analytics and the tracker that turns it into string
 * columns. LogKingOfTheHill asks S8Logger for a record of this category, fills all nine fields and
 * sends it; the tracker reports KingOfTheHillTrackData as its record type and flattens a record
 * into strings in the same order as SchemaKeyArray. Keeping those two lists aligned is what pairs
 * each value with its key.
 */
using System;
using System.Collections.Generic;
using Belsavel.JalneLio;

namespace Belsavel.LimitedTimeEvents.KingOfTheHill {
  public class KingOfTheHillTrackData : JalneLioTrackData {
    public KingOfTheHillTrackData() {
    }
    public string ChannelName { get; set; }
    public string ViewName { get; set; }
    public int FunnelStep { get; set; }
    public string Action { get; set; }
    public int BucketId { get; set; }
    public int Rank { get; set; }
    public int Crowns { get; set; }
    public long Quantity { get; set; }
    public string Result { get; set; }
  }

  public class KingOfTheHillTracker : JalneLioTracker {
    public const string CAT_KING_OF_THE_HILL = "com.belsavel.prod.kingOfTheHill";

    public const string CHANNEL_NAME_MOTD = "MOTD";
    public const string CHANNEL_NAME_MAIN_MENU_FTUE = "MainMenuFTUE";
    public const string CHANNEL_NAME_MAIN_MAP_HUD = "MainMapHUD";
    public const string CHANNEL_NAME_KOH_HUD = "KohHUD";
    public const string CHANNEL_NAME_KOH_LEADERBOARD_TAB = "KohLeaderboardTab";
    public const string CHANNEL_NAME_KOH_EVENT_STAGE = "KohEventStage";
    public const string CHANNEL_NAME_KOH_MULTITASK_MID_LEVEL = "KohMultitaskMidLevel";
    public const string CHANNEL_NAME_KOH_EVENT_END_BOOTED_OUT = "KohEventEndBootedOut";

    public KingOfTheHillTracker() {
    }

    public string Channel { get; set; }

    public override Type TrackDataClass {
      get { return typeof(KingOfTheHillTrackData); }
    }

    /// <summary>
    /// Order must match ConstructArrayWithTrackData position by position; a new list is built on
    /// each read.
    /// </summary>
    public override List<string> SchemaKeyArray {
      get {
        return new List<string>() {
          "ChannelName",
          "ViewName",
          "FunnelStep",
          "Action",
          "BucketId",
          "Rank",
          "Crowns",
          "Quantity",
          "Result",
        };
      }
    }

    public override bool UseExtendedTrackId {
      get {
        return true;
      }
    }

    /// <summary>
    /// The cast throws InvalidCastException if a record of another type is passed. Null strings
    /// become empty strings, so every row has exactly nine entries.
    /// </summary>
    public override List<string> ConstructArrayWithTrackData(JalneLioTrackData trackingData) {
      var kohData = (KingOfTheHillTrackData)trackingData;
      var data = new List<string>() {
        kohData.ChannelName ?? string.Empty,
        kohData.ViewName ?? string.Empty,
        kohData.FunnelStep.ToString(),
        kohData.Action ?? string.Empty,
        kohData.BucketId.ToString(),
        kohData.Rank.ToString(),
        kohData.Crowns.ToString(),
        kohData.Quantity.ToString(),
        kohData.Result ?? string.Empty
      };
      return data;
    }

    /// <summary>
    /// Only channelName and viewName are required; omitted arguments send funnelStep -1, action
    /// Click, zeros, and an empty result.
    /// </summary>
    public static void LogKingOfTheHill(string channelName, string viewName, int funnelStep = -1, string action = "Click", int bucketId = 0, int rank = 0, int crowns = 0, long quantity = 0, string result = "") {
      var trackData = S8Logger.Instance.GetTrackDataWithCategory<KingOfTheHillTrackData>(CAT_KING_OF_THE_HILL);
      // With no record available, nothing is logged and no error is raised.
      if (trackData == null) {
        return;
      }
      trackData.ChannelName = channelName;
      trackData.FunnelStep = funnelStep;
      trackData.ViewName = viewName;
      trackData.Action = action;
      trackData.BucketId = bucketId;
      trackData.Rank = rank;
      trackData.Crowns = crowns;
      trackData.Quantity = quantity;
      trackData.Result = result;
      trackData.Send();
    }
  }
}
