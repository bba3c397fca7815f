using System.Linq;
using Belsavel.DisplayNotice;
using Belsavel.UI;
using UnityEngine;
using Xunit;

[Collection("HostGame")]
public class NoticeTests
{
    private readonly HostGame _game;

    public NoticeTests(HostGame game)
    {
        _game = game;
    }

    [Fact]
    public void NoticeFromTheServerIsPresentedByItsController()
    {
        var notices = (DisplayNoticesMessage) _game.Server.Player.Model("DisplayNotices");
        notices.displayNotices.Add(new AnnouncementNoticeMessage { displayNotice = new DisplayNoticeMessage(), text = "The meadow is in bloom." });
        _game.Restart();

        Assert.True(HostGame.Until(() => GameObject.Find("AnnouncementNoticeDialog") != null), "the announcement's dialog is shown");
        var texts = GameObject.Find("AnnouncementNoticeDialog").GetComponentsInChildren<FontController>().Select(l => l.text);
        Assert.Contains("The meadow is in bloom.", texts);
        Assert.True(HostGame.Click("AnnouncementNoticeDialog/MainActionButton"));
        Assert.True(HostGame.Until(() => GameObject.Find("AnnouncementNoticeDialog") == null), "its button closed it");
    }
}
