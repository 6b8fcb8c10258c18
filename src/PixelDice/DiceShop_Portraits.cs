/*
 * Wraps the character portrait manager for the dice shop. Setup builds portraits for the given
 * hero, Exit starts their lerp away, and update and draw pass straight through to the manager.
 */
using SEngine;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
namespace PixelDice
{
    class DiceShop_Portraits
    {
        MonsterHunter_CharacterPortraitManager characterManager;
        public void SetUpSHopPortraits(Hero hero)
        {


            characterManager = new MonsterHunter_CharacterPortraitManager();
            // 620 matches the value the shop controller passes to its environment setup.
            characterManager.SetUpMonsterHunterPortraits(hero, false,620);

        }
        public void Exit()
        {
            characterManager.LerpBackToPedia();
        }
        public void UpdateShopPortraits(float DeltaTime)
        {
            characterManager.UpdateMonsterHunterPortraits(DeltaTime);
        }

         public void DrawShopPortraits(SpriteBatch pointspritebatchtoplayer, Texture2D SpriteSheet, Vector2 Offset)
        {
            characterManager.DrawMonsterHunterPortrait(pointspritebatchtoplayer, SpriteSheet, Offset);
        }
     
        

    }
}
