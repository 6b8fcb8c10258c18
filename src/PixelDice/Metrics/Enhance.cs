namespace PixelDice.Metrics
{
    /// <summary>
    /// Sends the "enhance" event when a monster is fed the DNA of another monster.
    /// </summary>
    class Enhance
    {
        internal static void SetEnhance(Player localplayer, SmartObject EnhancedMonster, int ChangeInLevel, int PreviousLevel, int DNAMonsterID, int Rank)
        {
            bool OKtoFireMetrics = true;
            if (OKtoFireMetrics)
            {
                string sollenex_event_descriptor = "enhance";
                // Every field for this event has to be added between KeenStart and KeenClose
                // below.
                SollenexApple.mInstance.KeenStart(sollenex_event_descriptor);

                // Common player fields are added before the enhance-specific ones.
                string UniqueEventID = Metrics.Common.SetCommon(localplayer);

                // The name is read from the enhanced object, so EnhancedMonster must not be null
                // here.
                SollenexApple.mInstance.KeenAddEvent("monster_name", EnhancedMonster.CharacterName);
                SollenexApple.mInstance.KeenAddEvent("previous_level", PreviousLevel);
                SollenexApple.mInstance.KeenAddEvent("level_gained", ChangeInLevel);
                SollenexApple.mInstance.KeenAddEvent("dna_monster_id", DNAMonsterID);
                SollenexApple.mInstance.KeenAddEvent("monster_rank", Rank);

                SollenexApple.mInstance.KeenClose();
            }//end of if is okay to fire metrics
        }//end of method
    }
}
