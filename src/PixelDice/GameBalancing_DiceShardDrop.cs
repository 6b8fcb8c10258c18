/*
 * Picks a dice-shard type from 250 equal outcomes. Five give Ultra_Rare (2%) and 70 give rare
 * (28%). Health, fire, Forest and water get 20 each (8% each), and the other 95 give normal (38%).
 */
namespace PixelDice
{
    class GameBalancing_DiceShardDrop
    {
        public static DiceShardType GetRandomDiceShard(bool UseStaminaMod, int HeroStaminaMod)
        {
            DiceShardType Return = DiceShardType.normal;

            int Rand = Game1.Rnd.Next(0, 250);
            if (Rand < 5)
            {
                Return = DiceShardType.Ultra_Rare;
            }
            
            else if (Rand < 75)
            {
                Return = DiceShardType.rare;
            }
            else if (Rand < 95)
            {
                Return = DiceShardType.Health;
            }
            else if (Rand < 115)
            {
                Return = DiceShardType.fire;
            }
            else if (Rand < 135)
            {
                Return = DiceShardType.Forest;
            }
            else if (Rand < 155)
            {
                Return = DiceShardType.water;
            }

            return Return;
        }
    }
    
}
