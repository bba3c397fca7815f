/*
 * Checks that a login update reaches models by key. Three models register with a
 * GameContextController, and an update shaped like a login response carries values for only two of
 * the keys. The test confirms that the update callback reports just those keys, that each model
 * holds its own data, and that the model left out stays empty.
 */
using System;
using System.Collections.Generic;
using System.IO;
using Belsavel.Core;
using Belsavel.Core.GameContext;
using Belsavel.Core.Initialization;
using Belsavel.Core.Protobuf;
using Belsavel.DisplayNotice;
using UnityEngine;
using Xunit;

[Collection("EngineHost")]
public class GameContextTests
{
    [Fact]
    public void LoginModelsReachTheModelsOfTheirKeysOnly()
    {
        EngineHost.Init(Path.Combine(Path.GetTempPath(), "belsavel-gc-tests-" + Guid.NewGuid().ToString("N")), Path.GetTempPath());
        ProtobufInit.Initialize();
        var controller = new GameObject("GameContextController").AddComponent<GameContextController>();
        var news = new News();
        news.InitGameContextModel(controller, "News", CacheDataType.System, true);
        AppStrings.Instance.InitGameContextModel(controller, "AppStrings", CacheDataType.System, true);
        var notices = new DisplayNotices();
        notices.InitGameContextModel(controller, "DisplayNotices", CacheDataType.None, false);
        // Stays null unless the callback fires, so the key assertion also shows the update was
        // announced.
        Dictionary<string, object> updated = null;
        GameContextController.GameContextUpdatedCallback listener = keys => updated = keys;
        GameContextController.OnGameContextUpdated += listener;
        try
        {
            // What a login response carries: property names and the self-describing model values.
            var gift = new GiftMessage { giftId = "gift-1", itemId = 7 };
            var strings = new AppStringsMessage();
            strings.data["GREETING"] = "Hello {0}";
            var keys = new[] { "News", "AppStrings" };
            var values = new[]
            {
                new SelfDescribingProtobufMessage(new NewsMessage { receivedGifts = new List<GiftMessage> { gift } }),
                new SelfDescribingProtobufMessage(strings)
            };

            // Keys and values are paired by position: "News" gets the NewsMessage and "AppStrings"
            // the strings message.
            controller.UpdateGameContext(GameContextController.DeserializeProtobufMessages(keys, values), false);
        }
        finally
        {
            GameContextController.OnGameContextUpdated -= listener;
        }

        Assert.Equal(new[] { "News", "AppStrings" }, updated.Keys);
        // The stored format is filled with the argument: "Hello {0}" with "Ann" gives "Hello Ann".
        Assert.Equal("Hello Ann", AppStrings.Instance.StringForKey("GREETING", "Ann"));
        Assert.Collection(news.ReceivedGifts(), g => Assert.Equal("gift-1", g.giftId));
        // DisplayNotices had no key in the update, so it reports no data and no notices.
        Assert.False(notices.HasData());
        Assert.Empty(notices.Notices);
    }
}
