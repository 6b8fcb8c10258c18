using System.Collections.Generic;
using BrasaVel;
using BrasaVel.PixBox.Messages;
using Microsoft.Xna.Framework;
using SEngine;
using Spring.Comms;
using StandInServer;
using TRC_Helper;
using TRC_Helper.ControllerUI;
using Xunit;

namespace PixelDice.Tests
{
  public class TRCTests
  {
    // The game time the game's updates are given (a slow frame is caught up with several), added up.
    class GameClock : GameComponent
    {
      public double Seconds;
      public GameClock(Game game) : base(game) { }
      public override void Update(GameTime time) { Seconds += time.ElapsedGameTime.TotalSeconds; }
    }

    // A controller prompt: the stick moving from the left back to the centre, played once.
    [Fact]
    public void AStickPromptPlaysItsFramesOnceThenStops()
    {
      var prompt = new ControllerAnimation();
      prompt.AddNewDaisyChainWithMovingStick(ControllerType.Xbox, JoystickMovementPos.Left_Centre, 0.1f, 0f, ButtonStyle.SuperSmall, true);
      var display = new TRC_ButtonDisplay(2f);
      display.SetUpAnimation(prompt.mydaisychains[0]);
      display.SetPlayOnlyOnce();

      var shown = new List<Rectangle> { display.DrawRect };
      while (display.IsActive && shown.Count < 10)
      {
        display.UpdateTRC_ButtonDisplay(0.15f);
        shown.Add(display.DrawRect);
      }

      Assert.False(display.IsActive);
      Assert.Equal(new[] { new Rectangle(180, 142, 19, 20), new Rectangle(199, 142, 19, 20), new Rectangle(0, 142, 19, 20), new Rectangle(180, 142, 19, 20) }, shown);
    }

    // A friend's message from the server's inbox, as the reply hands it to the player's user, posts a
    // notification through TRC_Main; the game updates and draws it each frame: it slides in, stays
    // its four seconds and slides away.
    [Fact]
    public void AFriendsInboxMessageShowsANotificationThatLeavesByItself()
    {
      GameServer server;
      Game1 game = GameHarness.Start(out server);
      try
      {
        GameHarness.FramesUntil(game, () => game.localplayer != null);
        UserData user = game.localplayer.socialmanager.GetUser();
        string type = MessageTypeStrings.GetGenericPixBoxBaseMessageTypeToString(GenericPixBoxBaseMessageType.SendSelfToOtherMessage);
        user.pixmessages.GotMessageFromServer(new LocalRecievedPixMessage("1", "42", type, "", "BOB"), user);
        Assert.True(TRC_Main.notificationmanager.GetIsActive());

        GameClock clock = new GameClock(game);
        game.Components.Add(clock);
        while (TRC_Main.notificationmanager.GetIsActive() && clock.Seconds < 10)
        {
          game.RunOneFrame();
        }
        Assert.InRange(clock.Seconds, 4, 5);
      }
      finally
      {
        GameHarness.Stop(game, server);
      }
    }
  }
}
