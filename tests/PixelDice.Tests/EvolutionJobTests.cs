using System;
using System.Collections.Generic;
using System.Reflection;
using Microsoft.Xna.Framework;
using PixelDice.NewContentHUB.Evolution.EvoloutionGrid;
using PixelDice.NewContentHUB.MainHUBMenu;
using StandInServer;
using Xunit;
using static PixelDice.Tests.GameHarness;

namespace PixelDice.Tests
{
  public class EvolutionJobTests
  {
    // A player who has opened the event dungeon holds a caught monster whose affinity is full and the
    // evolution cubes it costs (fields the save loads, set where the splash's load has put the save).
    // The content hub's evolution page evolves it: the cubes are spent, the monster becomes its evolved
    // row, the reveal's OK closes, and the save the evolution wrote loads the evolved monster back.
    [Fact]
    public void TheContentHubEvolvesAFullAffinityMonsterForItsCubes()
    {
      GameServer server;
      Game1 game = GameHarness.Start(out server);
      try
      {
        GameHarness.ToTheWorldMap(game, saved =>
        {
          Player.CompletedLevelsPerArea[0] = 7;
          Player.UnlockedLevelsPerArea[0] = 7;
          Player.CompletedLevelsPerArea[1] = 4;
          Player.UnlockedLevelsPerArea[1] = 5;
          Array.Fill(Player.TutorialsCompletedArray, true);
          saved.MonstersSeenOrCaptured[1] = -1;
          Assert.True(saved.heroes[0].TryToAddNewMonsterToBackUpMonsters(5, new List<Vector3>(), new List<int>()));
          Array.Find(saved.heroes[0].PetMonsters, p => p.MonsterID == 5).Affinity.ForceSetNewValue(MonsterData.monstersdataobjects[5].EvolutionReq);
          Field<SEngine.Objects.NumberObfiscatorV1>(saved.stats, "EvolutionCubesHeld").ForceSetNewValue(20);
        });
        Player player = game.localplayer;
        Hero_PetMonsterController pet = Array.Find(player.heroes[0].PetMonsters, p => p.MonsterID == 5);

        GameHarness.Tap(game, Array.Find(game.worldmap.MapIcons, icon => icon.worldmapzone == WorldMapZone.DailyDungeon).vLocation);
        GameHarness.FramesUntil(game, () => Game1.gamestate == GameState.ContentHUB);
        GameHarness.Frames(game, 200);
        object hub = Field<object>(game, "newcontenthub");
        GameHarness.Tap(game, Field<List<HubIcon>>(Field<object>(hub, "hubmainmenu"), "icons")[1].vLocation);
        GameHarness.Frames(game, 60);
        object viewer = Field<object>(hub, "evolutionviewer");
        EvolutionGridManager page = Field<List<EvolutionGridManager>>(Field<object>(viewer, "poages"), "evolutionpage")[0];
        GameHarness.Tap(game, Field<List<CharacterSelectIcon>>(page, "characterselecticons")[0].vLocation);
        GameHarness.Frames(game, 200);
        GameHarness.Tap(game, new Vector2(924, 700));
        Assert.Equal(1005, pet.MonsterID);
        Assert.True(pet.GetIsEvo());
        Assert.Equal(20 - MonsterData.monstersdataobjects[5].EvolutionReq / 4, player.stats.GetEvoCubesHeld(false));
        Assert.True(player.evolvedmostertracker.HasTHisBeenEvolved(5));
        GameHarness.Frames(game, 200);
        GameHarness.Tap(game, new Vector2(924, 700));
        Assert.Null(Field<object>(viewer, "evolutionscreen"));

        Player loaded = new Player();
        SaveLoad.LoadScores(loaded, 0, false);
        Assert.Equal(1005, Array.Find(loaded.heroes[0].PetMonsters, p => p.MonsterID > -1).MonsterID);
        Assert.True(loaded.evolvedmostertracker.HasTHisBeenEvolved(5));
      }
      finally
      {
        GameHarness.Stop(game, server);
      }
    }
  }
}
