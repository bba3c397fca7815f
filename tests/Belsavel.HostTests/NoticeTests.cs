/*
 * Checks that notices from the server end up in their dialogs. In the first test, an announcement
 * is added to the server's player, and after a restart its dialog shows the text. In the second,
 * the server answers mid-session with maintenance, and the mandatory notice from its data shows.
 * In both tests, the dialog's labels are searched for the notice's text, and its button must close
 * it.
 */
using System.Linq;
using Belsavel.Core.ChangeEvents;
using Belsavel.DisplayNotice;
using Belsavel.UI;
using GameServerStandIn;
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
        // The restart goes back through the login scene, so the game meets the announcement just
        // added.
        _game.Restart();

        Assert.True(HostGame.Until(() => GameObject.Find("AnnouncementNoticeDialog") != null), "the announcement's dialog is shown");
        var texts = GameObject.Find("AnnouncementNoticeDialog").GetComponentsInChildren<FontController>().Select(l => l.text);
        Assert.Contains("The meadow is in bloom.", texts);
        Assert.True(HostGame.Click("AnnouncementNoticeDialog/MainActionButton"));
        Assert.True(HostGame.Until(() => GameObject.Find("AnnouncementNoticeDialog") == null), "its button closed it");
    }

    [Fact]
    public void AMaintenanceAnswerMidSessionShowsTheMandatoryNoticeWhoseButtonClosesIt()
    {
        // The header and text checked below are read from the server data's MaintenanceNotices.
        var notice = (MandatoryNoticeMessage) ((DisplayNoticesMessage) _game.Server.Data.Build("MaintenanceNotices")).displayNotices[0];
        _game.Server.Failure = FailureMode.Maintenance;
        try
        {
            // Two changes of the music setting, which leave it as it was, for a request that carries change events.
            Assert.True(HostGame.Click("SettingsButton"));
            Assert.True(HostGame.Click("SettingsDialog/_musicToggle"));
            Assert.True(HostGame.Click("SettingsDialog/_musicToggle"));
            Assert.True(HostGame.Click("SettingsDialog/CloseButton"));
            // Flushing sends the queued settings events now; this is the request the server
            // answers with maintenance.
            ChangeEventController.Instance.FlushChangeEvents();
            Assert.True(HostGame.Until(() => GameObject.Find("MandatoryNoticeDialog") != null), "the notice's dialog is shown");
        }
        finally
        {
            // The server is set back to normal answers even when a wait above fails, since the
            // tests that follow share this game and server.
            _game.Server.Failure = FailureMode.None;
        }
        var texts = GameObject.Find("MandatoryNoticeDialog").GetComponentsInChildren<FontController>().Select(l => l.text);
        Assert.Contains(notice.headerText, texts);
        Assert.Contains(notice.text, texts);
        Assert.True(HostGame.Click("MandatoryNoticeDialog/_button"));
        Assert.True(HostGame.Until(() => GameObject.Find("MandatoryNoticeDialog") == null), "its button closed it");
    }
}
