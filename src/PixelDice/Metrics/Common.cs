namespace PixelDice.Metrics
{
    /// <summary>
    /// The fields every event shares. Call it between KeenStart and KeenClose: it adds them to the
    /// open event and returns a new unique id, which the caller may send under its own field name.
    /// </summary>
    class Common
    {
        internal static string SetCommon(Player localplayer)
        {
            string UniqueEventID = UniqueIdentifier.GenerateUniqueIdentifier();

            // Metrics_UID is made once on the first start and kept in the save, so every event of
            // one player carries the same id.
            SollenexApple.mInstance.KeenAddEvent("player_uid", Player.Metrics_UID);

            return UniqueEventID;
        }
    }
}
