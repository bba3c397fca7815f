/*
 * Round-trips protobuf messages through serialize and deserialize after ProtobufInit installs the
 * GarnoLor model, and checks that the values come back equal. The cases cover nested messages,
 * repeated and list fields, enums, a long beyond 32 bits, dictionaries with int and string keys,
 * and dictionary values that must come back as their own concrete types. Each test builds a
 * message, passes it through RoundTrip and compares fields, often bundled in tuples so that one
 * assertion checks several at once.
 */
using System.Collections.Generic;
using Belsavel.Core.API;
using Belsavel.Core.AppConstants;
using Belsavel.Core.ChangeEvents;
using Belsavel.Core.Initialization;
using Belsavel.Core.Protobuf;
using Belsavel.Game;
using Belsavel.Items;
using Belsavel.Levels;
using UnityEngine;
using Xunit;

[Collection("EngineHost")]
public class GarnoLorTests
{
    public GarnoLorTests()
    {
        // The login scene carries ProtobufInit; adding it runs its Awake, which installs the model.
        new GameObject("ProtobufInit").AddComponent<ProtobufInit>();
        // The constructor runs before each test, so every test starts with this model confirmed in
        // place.
        Assert.IsType<GarnoLor>(ProtobufMessage.Model);
    }

    static T RoundTrip<T>(T message) where T : ProtobufMessage
    {
        // Serializes and then deserializes as the same type T; a field the model drops or mistypes
        // shows up as a mismatch in the caller's asserts.
        return ProtobufMessage.Deserialize<T>(message.Serialize());
    }

    [Fact]
    public void NestedRepeatedAndEnumFieldsComeBackEqual()
    {
        // 1L << 40 is 1099511627776, beyond 32 bits, so an encoding that cut the long down would
        // fail the comparison.
        var session = new SessionMessage { token = "tok", userId = 1L << 40 };
        var request = new RequestMessage("login") { requestTime = 1234567890123L, numConnectionErrors = 2,
            changeEventMessageList = new ChangeEventMessageList { changeEvents = new[] { new SelfDescribingProtobufMessage(session), new SelfDescribingProtobufMessage(session) } } };
        var back = RoundTrip(request);
        Assert.Equal(("login", 1234567890123L, 2), (back.method, back.requestTime, back.numConnectionErrors));
        Assert.Equal(2, back.changeEventMessageList.changeEvents.Length);
        // Inner events come back as a type name plus raw bytes, so the second one is deserialized
        // again by hand.
        var inner = back.changeEventMessageList.changeEvents[1];
        Assert.Equal(typeof(SessionMessage).FullName, inner.messageType);
        var sessionBack = ProtobufMessage.Deserialize<SessionMessage>(inner.messageData);
        Assert.Equal(("tok", 1L << 40), (sessionBack.token, sessionBack.userId));

        // The list holds -1 and 300, which needs two varint bytes, so both negative and multi-byte
        // entries are checked.
        var level = RoundTrip(new LevelDataMessage { levelId = 7, childIds = new List<int> { 8, 300, -1 }, parentIds = new List<int> { 6 }, energyCost = 5 });
        Assert.Equal((7, 5), (level.levelId, level.energyCost));
        Assert.Equal(new[] { 8, 300, -1 }, level.childIds);
        Assert.Equal(new[] { 6 }, level.parentIds);

        var config = RoundTrip(new AppConfigFieldsMessage { environment = AppConfig.BuildEnvironment.PROD, customConnectUrl = "http://127.0.0.1:8888" });
        Assert.Equal((AppConfig.BuildEnvironment.PROD, "http://127.0.0.1:8888"), (config.environment, config.customConnectUrl));
        var reward = RoundTrip(new RewardItemMessage { rewardType = RewardItemMessage.ItemRewardType.ITEM_REWARD_TYPE_LOOT_EXP, rewardValue = 40 });
        Assert.Equal((RewardItemMessage.ItemRewardType.ITEM_REWARD_TYPE_LOOT_EXP, 40), (reward.rewardType, reward.rewardValue));
    }

    [Fact]
    public void DictionariesComeBackWithTheirKeysAndValues()
    {
        var names = new IntToStringDictionaryMessage();
        names.data[1] = "one";
        names.data[-20] = "minus twenty";
        Assert.Equal(names.data, RoundTrip(names).data);

        var tracking = new TrackingPreferenceMessage();
        tracking.data["root"] = new TrackingPreferenceDetailsMessage { priority = 3 };
        tracking.data["ads"] = new TrackingPreferenceDetailsMessage { priority = 9 };
        var trackingBack = RoundTrip(tracking).data;
        // Keys are asserted in the order they were inserted, root before ads, so the dictionary
        // must come back in insertion order.
        Assert.Equal(new[] { "root", "ads" }, trackingBack.Keys);
        Assert.Equal(new[] { 3, 9 }, new[] { trackingBack["root"].priority, trackingBack["ads"].priority });
    }

    [Fact]
    public void ValuesWrittenAsNetObjectsComeBackAsTheirOwnTypes()
    {
        var levels = new LevelDataDictionaryMessage();
        levels.data[4] = new LevelDataMessage { levelId = 4, childIds = new List<int> { 5 } };
        var levelsBack = RoundTrip(levels).data;
        // IsType, not just matching fields: the value must come back as a LevelDataMessage itself.
        var level = Assert.IsType<LevelDataMessage>(Assert.Single(levelsBack).Value);
        Assert.Equal((4, 5), (level.levelId, level.childIds[0]));

        var items = new ItemDictionaryMessage();
        items.data[11] = new AppItemMessage { baseItem = new ItemMessage { itemId = 11, name = "Bomb", quantity = 2 }, bonusType = BonusType.BonusTypePreGameBomb, bonusAmount = 1.5f, description = "boom" };
        var item = Assert.IsType<AppItemMessage>(RoundTrip(items).data[11]);
        Assert.Equal((11, "Bomb", 2), (item.baseItem.itemId, item.baseItem.name, item.baseItem.quantity));
        Assert.Equal((BonusType.BonusTypePreGameBomb, 1.5f, "boom"), (item.bonusType, item.bonusAmount, item.description));
    }
}
