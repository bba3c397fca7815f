using Belsavel.AutoPlay;
using Belsavel.Game;
using Xunit;

[Collection("HostGame")]
public class BotTests
{
    /// <summary>
    /// The bot set up as the performance tests do (AppPerformanceTestsProvider), its rules from auto_play_bot_rules:
    /// level 1 opened, nobody swipes, and the level ends.
    /// </summary>
    [Fact]
    public void TheAutoPlayBotFinishesALevel()
    {
        var bot = new AutoPlayBot();
        AutoPlayBotServiceLocator.SetAutoPlayBot(bot);
        bot.RuleLoader = new AutoPlayBotRuleLoader<AppAutoPlayBotRulesContainer>();
        bot.Brain = new AppAutoPlayBotBrain(bot);
        bot.AutoPlayEnabled = true;
        try
        {
            HostGame.OpenLevel(1);
            Assert.True(HostGame.Until(() => HostGame.GameState == "Won" || HostGame.GameState == "Lost"), "the level ended");
            Assert.True(AppGameController.Instance.MovesMade() > 0);
        }
        finally
        {
            bot.AutoPlayEnabled = false;
        }
        HostGame.BackToMap();
    }
}
