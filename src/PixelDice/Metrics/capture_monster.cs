/*
 * Records one monster capture attempt to two analytics sinks. Each field is added to an event
 * opened with KeenStart and finished with KeenClose. The same fields are also gathered as
 * name/value pairs, which go to the Firebase tracker only when the debug flag is set. The fields
 * are the monster name, the player's dice count, the win result, the enemy's capture dice and the
 * auto-win flag.
 */
namespace PixelDice.Metrics
{
	internal class capture_monster
	{
		internal static void SetCapture_Monster(Player localplayer, SmartObject EnemyMonster, bool PlayerWonCaptureGame, int PlayerCaptureDiceCount, bool SkipGameDueToZeroCapDice)
		{
			if (true)
			{
				string eventDescriptor = "capture_monster";
				SollenexApple.mInstance.KeenStart(eventDescriptor);
				string economyTransactionId = Common.SetCommon(localplayer);
				SollenexApple.mInstance.KeenAddEvent("economy_transaction_id", economyTransactionId);
				string characterName = EnemyMonster.CharacterName;
				SollenexApple.mInstance.KeenAddEvent("monster_name", characterName);
				string[] monsterNamePair = new string[] { "monster_name", characterName };
				int count_of_capture_dice_used = PlayerCaptureDiceCount;
				SollenexApple.mInstance.KeenAddEvent("count_of_capture_dice_used", count_of_capture_dice_used);
				string[] diceUsedPair = new string[] { "count_of_capture_dice_used", string.Concat(count_of_capture_dice_used) };
				bool dice_capture_game_won = PlayerWonCaptureGame;
				SollenexApple.mInstance.KeenAddEvent("dice_capture_game_won", dice_capture_game_won);
				string[] gameWonPair = new string[] { "dice_capture_game_won", dice_capture_game_won.ToString() };
				// The local variable is reused for the enemy's capture dice. The player's count is
				// already copied into diceUsedPair, so overwriting it here changes nothing already
				// recorded.
				count_of_capture_dice_used = EnemyMonster.battledata.CaptureDice;
				SollenexApple.mInstance.KeenAddEvent("enemy_capture_dice", count_of_capture_dice_used);
				string[] enemyDicePair = new string[] { "enemy_capture_dice", string.Concat(count_of_capture_dice_used) };
				// dice_capture_game_won is reused in the same way, now holding the auto-win flag.
				dice_capture_game_won = SkipGameDueToZeroCapDice;
				SollenexApple.mInstance.KeenAddEvent("autowin_duetonodice", dice_capture_game_won);
				string[] autoWinPair = new string[] { "autowin_duetonodice", dice_capture_game_won.ToString() };
				// KeenClose must follow every KeenAddEvent, since each field joins the event
				// opened by KeenStart above.
				SollenexApple.mInstance.KeenClose();
				if (DebugFlags.SendFirebaseEvents)
				{
					AnalyticsWrapper.AnalyticsEventLog.TrackAnaylticsEvent(eventDescriptor, new string[][] { monsterNamePair, diceUsedPair, gameWonPair, enemyDicePair, autoWinPair });
				}
			}
		}
	}
}
