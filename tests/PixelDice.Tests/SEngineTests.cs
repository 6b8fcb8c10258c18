using System;
using System.IO;
using System.Threading.Tasks;
using Microsoft.Xna.Framework;
using SEngine;
using SEngine.Camera;
using SEngine.Objects;
using Xunit;

namespace PixelDice.Tests
{
  public class SEngineTests
  {
    static byte[] Tamper(byte[] saved)
    {
      saved[0] ^= 0x10;
      return saved;
    }

    [Fact]
    public void ObfuscatorsKeepTheirValueAndCatchATamperedSave()
    {
      var intSave = new MemoryStream();
      new NumberObfiscatorV1(1234).SaveObfiscator(new BinaryWriter(intSave));
      var longSave = new MemoryStream();
      var saved = new Longfiscator_V1(new Random(2));
      saved.ForceSetNewValue(5000000000L);
      saved.SaveObfiscator(new BinaryWriter(longSave));

      var number = new NumberObfiscatorV1(new Random(1));
      Assert.True(number.LoadObfiscatorValuesFromFile(new BinaryReader(new MemoryStream(intSave.ToArray()))));
      Assert.Equal(1234, number.SmartGetValue(false, -1));
      Assert.False(number.LoadObfiscatorValuesFromFile(new BinaryReader(new MemoryStream(Tamper(intSave.ToArray())))));
      Assert.Equal(-1, number.SmartGetValue(false, -1));

      var big = new Longfiscator_V1(new Random(1));
      Assert.True(big.LoadObfiscatorValuesFromFile(new BinaryReader(new MemoryStream(longSave.ToArray()))));
      Assert.Equal(5000000000L, big.SmartGetValue(false, -1));
      Assert.False(big.LoadObfiscatorValuesFromFile(new BinaryReader(new MemoryStream(Tamper(longSave.ToArray())))));
    }

    [Fact]
    public void ARecordWrittenByWriterReadsBackThroughReader()
    {
      var writer = new Writer("", false);
      writer.WriteInt("gold", 250);
      writer.WriteFloat("gold", 1.5f);
      writer.WriteString("hero", "Knight");
      new NumberObfiscatorV1(77).SaveObfiscator(writer);

      var reader = new Reader();
      reader.FromString(writer.PrepareAndGetDataToWrite());
      int gold = 0;
      float speed = 0;
      string hero = null;
      Assert.Equal(Reader.ERROR_CODE.SUCCESS, reader.ReadInt("gold", ref gold));
      Assert.Equal(Reader.ERROR_CODE.SUCCESS, reader.ReadFloat("gold", ref speed));
      Assert.Equal(Reader.ERROR_CODE.SUCCESS, reader.ReadString("hero", ref hero));
      Assert.Equal((250, 1.5f, "Knight"), (gold, speed, hero));
      Assert.Equal(77, new NumberObfiscatorV1(reader).SmartGetValue(false, -1));
      Assert.Equal(Reader.ERROR_CODE.NO_KEY_FOUND, reader.ReadInt("missing", ref gold));
    }

    // Values written or replaced in a copy of a writer, or in a writer made from a reader, leave the
    // original's record as it was.
    [Fact]
    public void ChangesInACopiedWriterLeaveTheOriginal()
    {
      var writer = new Writer("", false);
      writer.WriteInt("gold", 250);
      string record = writer.PrepareAndGetDataToWrite();
      var copy = new Writer(writer);
      copy.ReplaceInt("gold", 0, 1);
      copy.WriteInt("gold", 2);
      Assert.Equal(record, writer.PrepareAndGetDataToWrite());

      var reader = new Reader();
      reader.FromString(record);
      new Writer(reader).ReplaceInt("gold", 0, 3);
      int gold = 0;
      Assert.Equal(Reader.ERROR_CODE.SUCCESS, reader.ReadInt("gold", ref gold));
      Assert.Equal(250, gold);
    }

    [Fact]
    public void ACellEndingInAQuoteWrittenForCsvReadsBackThroughTheCsvReader()
    {
      var csv = new SEngine.FileInOut.CSVFileReader();
      string row = SEngine.FileInOut.CSVFileReader.ConvertStringToCSVFormat("Say \"hi\"") + ",next";
      csv.ReadFromStreamReader(new StreamReader(SEngine.FileInOut.CSVFileReader.GenerateStreamFromString(row)));
      Assert.Equal(new[] { "Say \"hi\"", "next" }, csv.csvFile[0]);
    }

    // A list scrolled to its end and flicked on by more than the spring width stretches to the spring
    // limit, as at the other end, in both copies of the drag.
    [Fact]
    public void AFlickPastTheListEndStretchesToTheSpringLimit()
    {
      Assert.Equal(-100f, SEngine.SpringDrag.UpdateSpringyDrag(true, -150f, 100f, -500f, 0f, -500f));
      Assert.Equal(-100f, PixelDice.SpringDrag.UpdateSpringyDrag(true, -150f, 100f, -500f, 0f, -500f));
    }

    // A snapshot taken while the camera eases toward its target and restored after the camera went
    // elsewhere puts the camera back there, and it eases on from there toward the saved target.
    [Fact]
    public void ARestoredCameraSnapShotEasesOnFromItsSavedPosition()
    {
      var saved = (Sengine.WorldOriginandScale, Sengine.TargetWorldOriginandScale, Sengine.WorldOriginMovementThisFrame, Sengine.CameraLerper, CameraManager.isCameraUpdateEnabled);
      try
      {
        CameraManager.isCameraUpdateEnabled = true;
        Sengine.WorldOriginandScale = new Vector3(0, 0, 1);
        CameraManager.SetCameraPositionWithLerp(new Vector3(1000, 0, 1), 1f);
        CameraManager.UpdateCamera(0.01f);
        var snapshot = new CameraSnapShot();
        snapshot.TakeSnapShot();
        float easedTo = Sengine.WorldOriginandScale.X;
        CameraManager.SetCameraPositionWithLerp(new Vector3(-1000, 0, 1), 1f);
        CameraManager.UpdateCamera(0.01f);
        snapshot.SetToSavedSnapShot();
        CameraManager.UpdateCamera(0.01f);
        Assert.InRange(Sengine.WorldOriginandScale.X, easedTo, 1000f);
      }
      finally
      {
        (Sengine.WorldOriginandScale, Sengine.TargetWorldOriginandScale, Sengine.WorldOriginMovementThisFrame, Sengine.CameraLerper, CameraManager.isCameraUpdateEnabled) = saved;
      }
    }

    // Text with a newline measures a line taller than the same line alone.
    [Fact]
    public void SpringFontTextOnTwoLinesMeasuresTwoLinesTall()
    {
      var font = new SpringFont();
      font.SpringFontDictionary.Add('A', new SpringFontCharacter('A', new Rectangle(0, 0, 5, 9), 1f));
      var saved = (SpringFontUtil.FontTexture, SpringFontUtil.refContentManager);
      try
      {
        var content = new Microsoft.Xna.Framework.Content.ContentManager(new GameServiceContainer());
        SpringFontUtil.Init(ref content);
        Assert.Equal(SpringFontUtil.MeasureString("A", font).Y * 2, SpringFontUtil.MeasureString("A\nA", font).Y);
      }
      finally
      {
        (SpringFontUtil.FontTexture, SpringFontUtil.refContentManager) = saved;
      }
    }

    static (string error, DateTime date) QueryDate()
    {
      var done = new TaskCompletionSource<(string, DateTime)>();
      new TryToGetADate((error, date) => done.TrySetResult((error, date)), true);
      return done.Task.Result;
    }

    // Synchronous: an awaiting test hands the tests after it to another thread, and MonoGame runs on the
    // thread that first used it.
    [Fact]
    public void DateQueryReadsTheTimeServiceAndReportsWhenNothingAnswers()
    {
      GameHarness.ServeTime();
      string url = Environment.GetEnvironmentVariable("PIXELDICE_TIME_URL");
      var answered = QueryDate();
      GameHarness.StopTime();
      Assert.Equal(string.Empty, answered.error);
      Assert.InRange(answered.date, DateTime.UtcNow.AddMinutes(-1), DateTime.UtcNow);

      Environment.SetEnvironmentVariable("PIXELDICE_TIME_URL", url);
      var unanswered = QueryDate();
      Environment.SetEnvironmentVariable("PIXELDICE_TIME_URL", null);
      Assert.NotEqual(string.Empty, unanswered.error);
    }

    // Up and left held together where diagonals are allowed step the menu north-west.
    [Fact]
    public void UpAndLeftHeldWithDiagonalsAllowedStepNorthWest()
    {
      SEngine.Buttons.DirectionPressed direction;
      Assert.True(new SEngine.Buttons.ButtonRepeater().UpdateMenuRepeats(0.016f, out direction, false, true, true, false, true));
      Assert.Equal(SEngine.Buttons.DirectionPressed.NorthWest, direction);
    }

    // The phone's back button held down for two frames and let go: it taps once, is held on both frames
    // and releases once, in SEngine's mobile buttons and in the game's own, which the player's back
    // input reads.
    [Fact]
    public void AHeldMobileBackButtonTapsOnceAndReleasesOnce()
    {
      var down = new Microsoft.Xna.Framework.Input.GamePadState(new Microsoft.Xna.Framework.Input.GamePadThumbSticks(), new Microsoft.Xna.Framework.Input.GamePadTriggers(),
        new Microsoft.Xna.Framework.Input.GamePadButtons(Microsoft.Xna.Framework.Input.Buttons.Back), new Microsoft.Xna.Framework.Input.GamePadDPad());
      var up = new Microsoft.Xna.Framework.Input.GamePadState();
      var engine = new SEngine.Input.MobileButtonState_PreMap();
      var game = new MobileButtonState_PreMap();
      bool gamePadSupported = Game1.Platform_GamePadSupported;
      Game1.Platform_GamePadSupported = false;
      try
      {
        foreach (var (state, tapped, held, released) in new[] { (down, true, true, false), (down, false, true, false), (up, false, false, true) })
        {
          engine.SetNewState(state);
          game.SetNewState(state);
          Assert.Equal((tapped, held, released), (engine.MobileBackButtonIsTapped, engine.MobileBackButtonIsHeld, engine.MobileBackButtonIsReleased));
          Assert.Equal((tapped, held, released), (game.MobileBackButtonIsTapped, game.MobileBackButtonIsHeld, game.MobileBackButtonIsReleased));
        }
      }
      finally
      {
        Game1.Platform_GamePadSupported = gamePadSupported;
      }
    }
  }
}
