/*
 * Declares a class whose only member is an empty constructor.
 */
namespace PixelDice.StickerBattle
{
    class StickerBattleManager
    {
        public StickerBattleManager()
        {
            
        }
    }
}
