using System.Collections.Generic;
using Microsoft.Xna.Framework;
using SEngine;
using TRC_Helper;
using TRC_Helper.ControllerUI;
using Xunit;

namespace PixelDice.Tests
{
  public class TRCTests
  {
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
  }
}
