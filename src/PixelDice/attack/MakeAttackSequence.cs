/*
 * Builds the AttackSequence for each named attack by adding camera, stomp and projectile effects
 * to a new sequence for one attacker and one target. Most builders first ask
 * GetNumberOfProjectiles how many projectiles the current risky-dice count buys. When the scale
 * check says the target dwarfs the attacker, they add a CameraZoomFx and push the start of later
 * effects back. Multi-projectile builders split the attack and poison totals with
 * GetAttackIncrement, which draws down a running remainder passed by ref, so the order of Add
 * calls decides which effect gets which share. AttackBodyHelper supplies an AttackBody whose
 * points are zero.
 */
using PixelDice.attack.attackeffects;
using PixelDice.attack.sprites;
using Microsoft.Xna.Framework;
namespace PixelDice.attack
{
    /// <summary>
    /// Holds only static factory methods. Each call returns a fresh sequence and reads outside
    /// state only through the risky-dice count and the shared Game1.Rnd generator.
    /// </summary>
    class MakeAttackSequence
    {
        /// <summary>
        /// Compares scales as target divided by origin, so 6 over 1 gives 6 &gt; 5 and is true,
        /// while exactly five times is false. This is float division: an origin scale of 0 with a
        /// positive target gives infinity and true, and both scales at 0 give NaN and false.
        /// </summary>
        static bool IsMonsterTooBig(SmartObject origin, SmartObject target)
        {
			return (target.scale / origin.scale > 5f);
        }
        public static AttackSequence LinearFireBallAttackSequence(SmartObject origin,SmartObject target,int Attackvalue,int currentPoisonValue)
        {
			float attackPower = 1f;// this is now not used :|
			// With a modifier of 1 the count is the risky-dice count clamped to 1..30, so 12 dice
			// give 12 and pick the middle tier below. attackPower always comes back as 1.
			int numberOfAttackProjectiles = GetNumberOfProjectiles(out attackPower, 1f);
            
            AttackSequence toreturn = new AttackSequence(origin, target);
			// Called as (target, origin), so this holds when origin.scale is more than five times
			// target.scale. It then adds a single BossFireBall with the full attack and poison,
			// with no zoom, and the tier checks are skipped.
			if (IsMonsterTooBig(target, origin))
			{
				
				toreturn.Add(new LinearAttackFx<BossFireBall>(Attackvalue, currentPoisonValue, 0, 2f, false, 0.7f, 0.5f, true));
			}
			else if (numberOfAttackProjectiles < 10f)
			{
				// Under 10 projectiles, one FireBall carries the full attack and poison. In the
				// zoom case the third argument goes from 0 to 2, the same kind of wait other
				// builders add so the shot starts after the camera move.
				if (IsMonsterTooBig(origin, target))
				{
					toreturn.Add(new CameraZoomFx(0.8f, 0));
					toreturn.Add(new LinearAttackFx<FireBall>(Attackvalue, currentPoisonValue, 2f, 1.5f));
				}
				else
				{
					toreturn.Add(new LinearAttackFx<FireBall>(Attackvalue, currentPoisonValue, 0, 1f));
				}
			
			}
			else if (numberOfAttackProjectiles >= 10 && numberOfAttackProjectiles < 15)
			{

				// For 10 to 14 projectiles, one BigFireBall replaces the FireBall. The branches
				// differ only in the third and fourth arguments: 1.5 and 1.5 after a zoom, 0 and 1
				// otherwise.
				if (IsMonsterTooBig(origin, target))
				{
					toreturn.Add(new CameraZoomFx(1, 0));
					toreturn.Add(new LinearAttackFx<BigFireBall>(Attackvalue, currentPoisonValue, 1.5f, 1.5f, true,1.5f,0.4f));
				}
				else
				{
					toreturn.Add(new LinearAttackFx<BigFireBall>(Attackvalue, currentPoisonValue, 0, 1f, true, 1.5f, 0.4f));
				}
			 
			}
			else if (numberOfAttackProjectiles >= 15)
			{
				// For 15 or more projectiles the BigFireBall is followed by three FireballParticle
				// trails and a particle wave. These extras pass 0 attack and 0 poison, so the
				// BigFireBall alone carries the damage.
				if (IsMonsterTooBig(origin, target))
				{
					toreturn.Add(new CameraZoomFx(1, 0));
					toreturn.Add(new LinearAttackFx<BigFireBall>(Attackvalue, currentPoisonValue, 1.5f, 1.5f, true, 1.5f, 0.7f));
					// Trail start values sit 0.02, 0.06 and 0.1 after the ball's 1.5, while the
					// last argument shrinks from 0.8 to 0.6 to 0.4.
					toreturn.Add(new LinearAttackFx<FireballParticle>(0, 0, 1.5f + 0.02f, 1.4f, true, 0.8f));

					toreturn.Add(new LinearAttackFx<FireballParticle>(0, 0, 1.5f + 0.06f, 1.4f, true, 0.6f));
					toreturn.Add(new LinearAttackFx<FireballParticle>(0, 0, 1.5f + 0.1f, 1.4f, true, 0.4f));

					// A particle wave with 0 damage. Its second argument is 40 here and 60 in the
					// branch without a zoom.
					toreturn.Add(new WaveAttackFx<FireballParticle>(0, 40, 0, 0, 1.2f));
				}
				else
				{
					toreturn.Add(new LinearAttackFx<BigFireBall>(Attackvalue, currentPoisonValue, 0f, 1f, true, 1.5f, 0.7f));
					// Without a zoom the ball starts at 0, but the trails start from a 0.1 base:
					// 0.12, 0.16 and 0.2. Their sixth argument steps from 1 to 0.8 to 0.6.
					toreturn.Add(new LinearAttackFx<FireballParticle>(0, 0, 0.1f + 0.02f, 1.1f, true, 1f, 0.7f));

					toreturn.Add(new LinearAttackFx<FireballParticle>(0, 0, 0.1f + 0.06f, 1.1f, true, 0.8f, 0.7f));
					toreturn.Add(new LinearAttackFx<FireballParticle>(0, 0, 0.1f + 0.1f, 1.1f, true, 0.6f, 0.7f ));

					toreturn.Add(new WaveAttackFx<FireballParticle>(0, 60, 0, 0, 0.7f));
				}
			}
            return toreturn;
        }
        public static AttackSequence WaveFireBallAttackSequence(SmartObject origin, SmartObject target, int Attackvalue, int currentPoisonValue)
        {
			float attackPower = 1f;



			// Uses the same count rule as the linear version. Only the tier, not the number of
			// effects, changes with the dice: each tier adds one WaveAttackFx.
			int numberOfAttackProjectiles = GetNumberOfProjectiles(out attackPower,1f);

            AttackSequence toreturn = new AttackSequence(origin, target);
		 

			

			if (numberOfAttackProjectiles < 10f)
			{
				

				// In the zoom case the wave gets 200 and 1.5 where the normal case gets 50 and 0,
				// and 3 where the normal case gets 10.
				if (IsMonsterTooBig(origin,target))
				{
					toreturn.Add(new CameraZoomFx(0, 0));
					toreturn.Add(new WaveAttackFx<FireBall>(Attackvalue, 200, currentPoisonValue, 1.5f, 1, 3f));
				}
				else
				{
					toreturn.Add(new WaveAttackFx<FireBall>(Attackvalue, 50, currentPoisonValue, 0, 1, 10));
				}
			}
			else if (numberOfAttackProjectiles >= 10 && numberOfAttackProjectiles < 15)
			{
				if (IsMonsterTooBig(origin,target))
				{
					toreturn.Add(new CameraZoomFx(0 , 0));
					// The middle tier appends 1.5 and 0.4 to the same wave arguments. The top tier
					// below appends 3 and 0.7.
					toreturn.Add(new WaveAttackFx<FireBall>(Attackvalue, 200, currentPoisonValue, 1.5f, 1, 3f, 1.5f,0.4f));
				}
				else
				{
					toreturn.Add(new WaveAttackFx<FireBall>(Attackvalue, 50, currentPoisonValue, 0, 1f, 10f,1.5f,0.4f));
				}
			}
			else if (numberOfAttackProjectiles >= 15)
			{
				if (IsMonsterTooBig(origin,target))
				{
					toreturn.Add(new CameraZoomFx(0,  0));
					toreturn.Add(new WaveAttackFx<FireBall>(Attackvalue, 200, currentPoisonValue, 1.5f, 1f, 3f, 3f,0.7f));
				}
				else
				{
					toreturn.Add(new WaveAttackFx<FireBall>(Attackvalue, 50, currentPoisonValue, 0, 1, 10, 3f,0.7f));
				}
			}

			
            return toreturn;
        }
        public static AttackSequence FireBallBarrageAttackSequence(SmartObject origin, SmartObject target, int Attackvalue, int currentPoisonValue)
        {



            int currentAttackValue = Attackvalue;
            int currentPoison = currentPoisonValue;
			float startoffsetsforsmallbarrages = 0.5f;



   
			float attackPower;

            int numberOfAttackProjectiles = 0;
		// A modifier of 0.5 halves the dice count before truncation. For example, 7 dice give 3.5,
		// which truncates to 3 projectiles, and 1 die gives 0, which the clamp raises to 1.
		numberOfAttackProjectiles =
				GetNumberOfProjectiles(out attackPower, 0.5f);

            AttackSequence toreturn = new AttackSequence(origin, target);
			if (IsMonsterTooBig(origin,target))
			{
				toreturn.Add(new CameraZoomFx(0, 0));
				startoffsetsforsmallbarrages = 1; //larger waitperiod so theres a delay for the camera to zoom to
			}
			


            // Each projectile adds three fireballs that share the same counter i.
            // GetAttackIncrement therefore front-loads the split: attack 9 over 3 projectiles
            // gives 3, 2, 1, then 1, 1, 0, then 1, 0, 0. The sum is still 9.
            for (int i = 0; i < numberOfAttackProjectiles;i++)
            {
                
                // Next(-100, 100) yields -100..99 because the upper bound is exclusive. Start
                // values are base + i*0.25, plus 0.25 and 0.5 for the second and third shots. With
                // base 0.5 and i = 1 that gives 0.75, 1.0 and 1.25.
                toreturn.Add(new RotatingLinearAttackFx<FireBall>(GetAttackIncrement(ref currentAttackValue, i, numberOfAttackProjectiles), GetAttackIncrement(ref currentPoison, i, numberOfAttackProjectiles), Game1.Rnd.Next(-100, 100), startoffsetsforsmallbarrages + (i * 0.25f * attackPower)));
                toreturn.Add(new RotatingLinearAttackFx<FireBall>(GetAttackIncrement(ref currentAttackValue, i, numberOfAttackProjectiles), GetAttackIncrement(ref currentPoison, i, numberOfAttackProjectiles), Game1.Rnd.Next(-100, 100), startoffsetsforsmallbarrages + (0.25f) + (i * 0.25f * attackPower)));
                toreturn.Add(new RotatingLinearAttackFx<FireBall>(GetAttackIncrement(ref currentAttackValue, i, numberOfAttackProjectiles), GetAttackIncrement(ref currentPoison, i, numberOfAttackProjectiles), Game1.Rnd.Next(-100, 100), startoffsetsforsmallbarrages + (0.5f) + (i * 0.25f * attackPower)));
            }

            return toreturn;
        }

        public static AttackSequence BoulderStormAttackSequence(SmartObject origin, SmartObject target, int Attackvalue, int currentPoisonValue)
        {



            int currentAttackValue = Attackvalue;
            int currentPoison = currentPoisonValue;
            float startoffsetsforsmallbarrages = 0.5f;



   
            float attackPower = 1f;
			// With a 0.5 modifier, 6 dice give 3 boulders.
			int numberOfAttackProjectiles = GetNumberOfProjectiles(out attackPower, 0.5f);

            AttackSequence toreturn = new AttackSequence(origin, target);
			if (IsMonsterTooBig(origin, target))
            {
				toreturn.Add(new CameraZoomFx(0, 0));
				startoffsetsforsmallbarrages = 1; //larger waitperiod so theres a delay for the camera to zoom to

				// The stomp comes first. Its last argument is 1 after a zoom and 0 otherwise;
				// every other argument matches the plain case.
				toreturn.Add(new StompAttackFx(0, 0, -20f,1f));
				// One boulder per projectile, each with its share of attack and poison. With 3
				// boulders the start values are 1, 1.25 and 1.5 after a zoom, and 0.5, 0.75 and
				// 1.0 otherwise.
				for (int i = 0; i < numberOfAttackProjectiles; i++)
				{

					toreturn.Add(new BoulderDrop<Boulders>(GetAttackIncrement(ref currentAttackValue, i, numberOfAttackProjectiles), GetAttackIncrement(ref currentPoison, i, numberOfAttackProjectiles), 1f, startoffsetsforsmallbarrages + (i * 0.25f * attackPower)));
				}
             
            }
			else
			{
				toreturn.Add(new StompAttackFx(0, 0, -20, 0));
				for (int i = 0; i < numberOfAttackProjectiles; i++)
				{

					toreturn.Add(new BoulderDrop<Boulders>(GetAttackIncrement(ref currentAttackValue, i, numberOfAttackProjectiles), GetAttackIncrement(ref currentPoison, i, numberOfAttackProjectiles), 1f, startoffsetsforsmallbarrages + (i * 0.25f * attackPower)));
				}
			}

            


            return toreturn;
        }

		public static AttackSequence MatrixAttackSequence(SmartObject origin, SmartObject target, int Attackvalue, int currentPoisonValue)
		{



			int currentAttackValue = Attackvalue;
			int currentPoison = currentPoisonValue;
			float startoffsetsforsmallbarrages = 0.5f;




			float attackPower = 1f;
			int numberOfAttackProjectiles = GetNumberOfProjectiles(out attackPower, 0.5f);

			AttackSequence toreturn = new AttackSequence(origin, target);
			if (IsMonsterTooBig(origin, target))
			{
				toreturn.Add(new CameraZoomFx(0, 0));
				startoffsetsforsmallbarrages = 1; //larger waitperiod so theres a delay for the camera to zoom to

				toreturn.Add(new StompAttackFx(0, 0, -20f, 1f));
				for (int i = 0; i < numberOfAttackProjectiles; i++)
				{

					// Three Numbers drops per projectile start at base, base*0.9 and base*0.75,
					// each plus i*0.25. With base 1 and i = 0 that gives 1, 0.9 and 0.75, so drops
					// added later start earlier. All three share counter i, so the damage split
					// front-loads as in the barrage.
					toreturn.Add(new BoulderDrop<Numbers>(GetAttackIncrement(ref currentAttackValue, i, numberOfAttackProjectiles), GetAttackIncrement(ref currentPoison, i, numberOfAttackProjectiles), 1f, startoffsetsforsmallbarrages + (i * 0.25f * attackPower),true));
					toreturn.Add(new BoulderDrop<Numbers>(GetAttackIncrement(ref currentAttackValue, i, numberOfAttackProjectiles), GetAttackIncrement(ref currentPoison, i, numberOfAttackProjectiles), 1f, (startoffsetsforsmallbarrages * 0.9f) + (i * 0.25f * attackPower),true));
					toreturn.Add(new BoulderDrop<Numbers>(GetAttackIncrement(ref currentAttackValue, i, numberOfAttackProjectiles), GetAttackIncrement(ref currentPoison, i, numberOfAttackProjectiles), 1f, (startoffsetsforsmallbarrages * 0.75f) + (i * 0.25f * attackPower), true));
				}

			}
			else
			{
				toreturn.Add(new StompAttackFx(0, 0, -20, 0));
				for (int i = 0; i < numberOfAttackProjectiles; i++)
				{

					toreturn.Add(new BoulderDrop<Numbers>(GetAttackIncrement(ref currentAttackValue, i, numberOfAttackProjectiles), GetAttackIncrement(ref currentPoison, i, numberOfAttackProjectiles), 1f, startoffsetsforsmallbarrages + (i * 0.25f * attackPower),true));
					toreturn.Add(new BoulderDrop<Numbers>(GetAttackIncrement(ref currentAttackValue, i, numberOfAttackProjectiles), GetAttackIncrement(ref currentPoison, i, numberOfAttackProjectiles), 1f, (startoffsetsforsmallbarrages * 0.9f) + (i * 0.25f * attackPower), true));
					toreturn.Add(new BoulderDrop<Numbers>(GetAttackIncrement(ref currentAttackValue, i, numberOfAttackProjectiles), GetAttackIncrement(ref currentPoison, i, numberOfAttackProjectiles), 1f, (startoffsetsforsmallbarrages * 0.75f) + (i * 0.25f * attackPower), true));
				}
			}




			return toreturn;
		}


        public static AttackSequence RainShowerAttackSequence(SmartObject origin, SmartObject target, int Attackvalue, int currentPoisonValue)
        {



            int currentAttackValue = Attackvalue;
            int currentPoison = currentPoisonValue;
			float startoffsetsforsmallbarrages = 0.5f;



		 
		 
			float attackPower = 1;
			int numberOfAttackProjectiles =
				GetNumberOfProjectiles(out attackPower, 0.5f);

            AttackSequence toreturn = new AttackSequence(origin, target);
			if (IsMonsterTooBig(origin, target))
			{
				toreturn.Add(new CameraZoomFx(0, 0));
				startoffsetsforsmallbarrages = 2; //larger waitperiod so theres a delay for the camera to zoom to
				// This stomp passes an extra true flag, unlike the boulder and matrix stomps.
				toreturn.Add(new StompAttackFx(0, 0, -20f, 1f, true));
				// One RainShower per projectile. With the base of 2, three projectiles start at 2,
				// 2.25 and 2.5.
				for (int i = 0; i < numberOfAttackProjectiles; i++)
				{

					toreturn.Add(new RainShower<RainDrops>(GetAttackIncrement(ref currentAttackValue, i, numberOfAttackProjectiles), GetAttackIncrement(ref currentPoison, i, numberOfAttackProjectiles), 1f, startoffsetsforsmallbarrages + (i * 0.25f * attackPower)));
				}

			}
			else
			{
				toreturn.Add(new StompAttackFx(0, 0, -20, 0, true));
				for (int i = 0; i < numberOfAttackProjectiles; i++)
				{

					// Without a zoom the base stays 0.5, so three projectiles start at 0.5, 0.75
					// and 1.0.
					toreturn.Add(new RainShower<RainDrops>(GetAttackIncrement(ref currentAttackValue, i, numberOfAttackProjectiles), GetAttackIncrement(ref currentPoison, i, numberOfAttackProjectiles), 1f, startoffsetsforsmallbarrages + (i * 0.25f * attackPower)));
				}
			}

            
            return toreturn;
        }
        public static AttackSequence MeteorShowerAttackSequence(SmartObject origin, SmartObject target, int Attackvalue, int currentPoisonValue)
        {



            int currentAttackValue = Attackvalue;
            int currentPoison = currentPoisonValue;
			float startoffsetsforsmallbarrages = 0.5f;



           
			float attackPower = 1f;
			int numberOfAttackProjectiles =
				GetNumberOfProjectiles(out attackPower, 0.5f);

            AttackSequence toreturn = new AttackSequence(origin, target);
			if (IsMonsterTooBig(origin, target))
			{
				toreturn.Add(new CameraZoomFx(0, 0));
				startoffsetsforsmallbarrages = 2; //larger waitperiod so theres a delay for the camera to zoom to
				// The meteor version is laid out like the rain shower: a stomp with the extra true
				// flag, then one MeteorShower per projectile at base + i*0.25.
				toreturn.Add(new StompAttackFx(0, 0, -20f, 1f, true));
				for (int i = 0; i < numberOfAttackProjectiles; i++)
				{

					toreturn.Add(new MeteorShower<Meteor>(GetAttackIncrement(ref currentAttackValue, i, numberOfAttackProjectiles), GetAttackIncrement(ref currentPoison, i, numberOfAttackProjectiles), 1f, startoffsetsforsmallbarrages + (i * 0.25f * attackPower)));
				}

			}
			else
			{
				toreturn.Add(new StompAttackFx(0, 0, -20, 0, true));
				for (int i = 0; i < numberOfAttackProjectiles; i++)
				{

					// Each meteor receives its own even share from GetAttackIncrement. For
					// example, attack 10 over 3 meteors gives 3, 3 and 4.
					toreturn.Add(new MeteorShower<Meteor>(GetAttackIncrement(ref currentAttackValue, i, numberOfAttackProjectiles), GetAttackIncrement(ref currentPoison, i, numberOfAttackProjectiles), 1f, startoffsetsforsmallbarrages + (i * 0.25f * attackPower)));
				}
			}

            
            return toreturn;
        }

        public static AttackSequence SpikeAttackSequence(SmartObject origin, SmartObject target, int Attackvalue, int currentPoisonValue)
        {
            int currentAttackValue = Attackvalue;
            int currentPoison = currentPoisonValue;
            float startoffsetsforsmallbarrages = 0.5f;




        
			float attackPower = 1f;
			int numberOfAttackProjectiles = GetNumberOfProjectiles(out attackPower, 0.5f);

            AttackSequence toreturn = new AttackSequence(origin, target);
			if (IsMonsterTooBig(origin, target))
			{
				toreturn.Add(new CameraZoomFx(0, 0));
				// This base of 2.7 is the longest wait of the zoom branches.
				startoffsetsforsmallbarrages = 2.7f; //larger waitperiod so theres a delay for the camera to zoom to
				toreturn.Add(new StompAttackFx(0, 0, -15, 1f));
				for (int i = 0; i < numberOfAttackProjectiles; i++)
				{

					// In the zoom case each spike gets 10 as its third argument, an extra 0.6, and
					// a wider 0.4 spacing. With i = 2 it starts at 2.7 + 0.8 = 3.5.
					toreturn.Add(new SpikeAttack<Spear>(GetAttackIncrement(ref currentAttackValue, i, numberOfAttackProjectiles), GetAttackIncrement(ref currentPoison, i, numberOfAttackProjectiles), 10, startoffsetsforsmallbarrages + (i * 0.4f * attackPower),0.6f));
				}

			}
			else
			{
				toreturn.Add(new StompAttackFx(0, 0, -15, 0));
				for (int i = 0; i < numberOfAttackProjectiles; i++)
				{

					// Without a zoom the spike uses 1 as its third argument and 0.25 spacing, so
					// three spikes start at 0.5, 0.75 and 1.0.
					toreturn.Add(new SpikeAttack<Spear>(GetAttackIncrement(ref currentAttackValue, i, numberOfAttackProjectiles), GetAttackIncrement(ref currentPoison, i, numberOfAttackProjectiles), 1, startoffsetsforsmallbarrages + (i * 0.25f * attackPower)));
				}
			}

         

            return toreturn;
        }

        public static AttackSequence SpearAttackSequence(SmartObject origin, SmartObject target, int Attackvalue, int currentPoisonValue)
        {



            int currentAttackValue = Attackvalue;
            int currentPoison = currentPoisonValue;
            float startoffsetsforsmallbarrages = 0.5f;


         
			float attackPower = 1f;
			int numberOfAttackProjectiles = GetNumberOfProjectiles(out attackPower, 0.5f);

            AttackSequence toreturn = new AttackSequence(origin, target);
			if (IsMonsterTooBig(origin, target))
			{
				toreturn.Add(new CameraZoomFx(0, 0));
				startoffsetsforsmallbarrages = 2.7f; //larger waitperiod so theres a delay for the camera to zoom to
				// Matches the spike sequence except that the stomp gets the extra true flag and
				// each projectile is an UpwardsAttack.
				toreturn.Add(new StompAttackFx(0, 0, -15, 1f, true));
				for (int i = 0; i < numberOfAttackProjectiles; i++)
				{

					toreturn.Add(new UpwardsAttack<Spear>(GetAttackIncrement(ref currentAttackValue, i, numberOfAttackProjectiles), GetAttackIncrement(ref currentPoison, i, numberOfAttackProjectiles), 10, startoffsetsforsmallbarrages + (i * 0.4f * attackPower),0.6f));
				}

			}
			else
			{
				toreturn.Add(new StompAttackFx(0, 0, -15, 0, true));
				for (int i = 0; i < numberOfAttackProjectiles; i++)
				{

					toreturn.Add(new UpwardsAttack<Spear>(GetAttackIncrement(ref currentAttackValue, i, numberOfAttackProjectiles), GetAttackIncrement(ref currentPoison, i, numberOfAttackProjectiles), 1, startoffsetsforsmallbarrages + (i * 0.25f * attackPower)));
				}
			}

			
 

            return toreturn;
        }

        public static AttackSequence RazorLeafAttackSequence(SmartObject origin, SmartObject target, int Attackvalue, int currentPoisonValue)
        {



            int currentAttackValue = Attackvalue;
            int currentPoison = currentPoisonValue;
            float startoffsetsforsmallbarrages = 0.4f;




			float attackPower = 8f;
			// The 8 set above is replaced: the out parameter always returns 1, so leaves are
			// spaced i*0.05 apart. Three projectiles start at 0.4, 0.45 and 0.5.
			int numberOfAttackProjectiles = GetNumberOfProjectiles(out attackPower, 0.5f);

            AttackSequence toreturn = new AttackSequence(origin, target);
			if (IsMonsterTooBig(origin, target))
			{
				toreturn.Add(new CameraZoomFx(0, 0));
				startoffsetsforsmallbarrages = 0.8f; //larger waitperiod so theres a delay for the camera to zoom to
				for (int i = 0; i < numberOfAttackProjectiles; i++)
				{

					// Rotations come from -200..199. All three leaves for one i share the same
					// start value and counter.
					toreturn.Add(new RotatingLinearAttackFx<Leaves>(GetAttackIncrement(ref currentAttackValue, i, numberOfAttackProjectiles), GetAttackIncrement(ref currentPoison, i, numberOfAttackProjectiles), Game1.Rnd.Next(-200, 200), startoffsetsforsmallbarrages + (i * 0.05f * attackPower)));
					toreturn.Add(new RotatingLinearAttackFx<Leaves>(GetAttackIncrement(ref currentAttackValue, i, numberOfAttackProjectiles), GetAttackIncrement(ref currentPoison, i, numberOfAttackProjectiles), Game1.Rnd.Next(-200, 200), startoffsetsforsmallbarrages + (i * 0.05f * attackPower)));
					toreturn.Add(new RotatingLinearAttackFx<Leaves>(GetAttackIncrement(ref currentAttackValue, i, numberOfAttackProjectiles), GetAttackIncrement(ref currentPoison, i, numberOfAttackProjectiles), Game1.Rnd.Next(-200, 200), startoffsetsforsmallbarrages + (i * 0.05f * attackPower)));
				}

			}
			// This loop is outside the if, so it runs whether or not the zoom branch ran. It adds
			// three leaves per projectile from the current base.
			for (int i = 0; i < numberOfAttackProjectiles; i++)
			{

				toreturn.Add(new RotatingLinearAttackFx<Leaves>(GetAttackIncrement(ref currentAttackValue, i, numberOfAttackProjectiles), GetAttackIncrement(ref currentPoison, i, numberOfAttackProjectiles), Game1.Rnd.Next(-200, 200), startoffsetsforsmallbarrages + (i * 0.05f * attackPower)));
				toreturn.Add(new RotatingLinearAttackFx<Leaves>(GetAttackIncrement(ref currentAttackValue, i, numberOfAttackProjectiles), GetAttackIncrement(ref currentPoison, i, numberOfAttackProjectiles), Game1.Rnd.Next(-200, 200), startoffsetsforsmallbarrages + (i * 0.05f * attackPower)));
				toreturn.Add(new RotatingLinearAttackFx<Leaves>(GetAttackIncrement(ref currentAttackValue, i, numberOfAttackProjectiles), GetAttackIncrement(ref currentPoison, i, numberOfAttackProjectiles), Game1.Rnd.Next(-200, 200), startoffsetsforsmallbarrages + (i * 0.05f * attackPower)));
			}

           

            return toreturn;
        }
        public static AttackSequence ElectricAttackSequence(SmartObject origin, SmartObject target, int Attackvalue, int currentPoisonValue)
        {
            AttackSequence toreturn = new AttackSequence(origin, target);
			if (IsMonsterTooBig(origin, target))
			{
				// No projectile count is used here. One LightningAttackFx takes the whole attack
				// and poison, with 1.5 as its third argument after a zoom and 0 otherwise.
				toreturn.Add(new CameraZoomFx(1, 0));
				toreturn.Add(new LightningAttackFx<Lightning>(Attackvalue, currentPoisonValue, 1.5f));
			}
			else
			{
				toreturn.Add(new LightningAttackFx<Lightning>(Attackvalue, currentPoisonValue, 0));
			}
            
            return toreturn;
        }
		public static AttackSequence QuickMeleeAttackSequence(SmartObject origin, SmartObject target, int Attackvalue, int currentPoisonValue)
		{
			float attackPower = PixelDice.AttackPowerCalculator.GetAttackPower_ZeroToOne();
			AttackSequence toreturn = new AttackSequence(origin, target);
			// A single ShadowDashAttackFx receives the full attack and poison. As with lightning,
			// its third argument is 1.5 after a zoom and 0 otherwise.
			if (IsMonsterTooBig(origin, target))
			{
				toreturn.Add(new CameraZoomFx(1, 0));
				toreturn.Add(new ShadowDashAttackFx(Attackvalue, currentPoisonValue, 1.5f));
			}
			else
			{
				toreturn.Add(new ShadowDashAttackFx(Attackvalue, currentPoisonValue,0));
			}
			return toreturn;
		}
        public static AttackSequence AxeThrowAttackSequence(SmartObject origin, SmartObject target, int Attackvalue, int currentPoisonValue)
        {



            int currentAttackValue = Attackvalue;
            int currentPoison = currentPoisonValue;
            float startoffsetsforsmallbarrages = 0.4f;




			float attackPower =5f;
			// A modifier of 0.3 gives one axe per three or so dice. For example, 10 dice give 3
			// axes, and 3 dice give 0.9, which truncates to 0 and is clamped to 1.
			int numberOfAttackProjectiles = GetNumberOfProjectiles(out attackPower,0.3f);

            AttackSequence toreturn = new AttackSequence(origin, target);
			if (IsMonsterTooBig(origin, target))
			{
				
				startoffsetsforsmallbarrages = 0.6f; //larger waitperiod so theres a delay for the camera to zoom to
				toreturn.Add(new CameraZoomFx(0, 0));
				for (int i = 0; i < numberOfAttackProjectiles; i++)
				{

					// In the zoom case spin comes from 500..549 and axes are spaced 0.3 apart from
					// a 0.6 base, giving 0.6, 0.9 and 1.2.
					toreturn.Add(new RotatingLinearAttackFx<Axe>(GetAttackIncrement(ref currentAttackValue, i, numberOfAttackProjectiles), GetAttackIncrement(ref currentPoison, i, numberOfAttackProjectiles), Game1.Rnd.Next(500, 550), startoffsetsforsmallbarrages + (i * 0.3f * attackPower)));
				}

			}
			else
			{
				for (int i = 0; i < numberOfAttackProjectiles; i++)
				{

					// Without a zoom, spin comes from 100..149 and spacing is 0.5 from 0.4, giving
					// 0.4, 0.9 and 1.4. The two trailing arguments are 1 and 0.7.
					toreturn.Add(new RotatingLinearAttackFx<Axe>(GetAttackIncrement(ref currentAttackValue, i, numberOfAttackProjectiles), GetAttackIncrement(ref currentPoison, i, numberOfAttackProjectiles), Game1.Rnd.Next(100, 150), startoffsetsforsmallbarrages + (i * 0.5f * attackPower), 1, 0.7f));
				}
			}

           
            return toreturn;
        }
        public static AttackSequence FireBallSpitAttackSequence(SmartObject origin, SmartObject target, int Attackvalue, int currentPoisonValue)
        {



            int currentAttackValue = Attackvalue;
            int currentPoison = currentPoisonValue;
            float startoffsetsforsmallbarrages = 0.4f;




			float attackPower = 5f;
			int numberOfAttackProjectiles = GetNumberOfProjectiles(out attackPower, 0.3f);

            AttackSequence toreturn = new AttackSequence(origin, target);
			if (IsMonsterTooBig(origin, target))
			{
				toreturn.Add(new CameraZoomFx(0, 0));
				startoffsetsforsmallbarrages = 1f; //larger waitperiod so theres a delay for the camera to zoom to
				for (int i = 0; i < numberOfAttackProjectiles; i++)
				{

                    // Follows the axe timing from a base of 1, so the shots start at 1, 1.3 and
                    // 1.6. The trailing arguments are 1 and 0.5 here, against 1 and 0.4 without a
                    // zoom.
                    toreturn.Add(new RotatingLinearAttackFx<FireBall2>(GetAttackIncrement(ref currentAttackValue, i, numberOfAttackProjectiles), GetAttackIncrement(ref currentPoison, i, numberOfAttackProjectiles), Game1.Rnd.Next(500, 550), startoffsetsforsmallbarrages + (i * 0.3f * attackPower),1,0.5f));

				}

			}
			else
			{
				for (int i = 0; i < numberOfAttackProjectiles; i++)
				{

                    toreturn.Add(new RotatingLinearAttackFx<FireBall2>(GetAttackIncrement(ref currentAttackValue, i, numberOfAttackProjectiles), GetAttackIncrement(ref currentPoison, i, numberOfAttackProjectiles), Game1.Rnd.Next(100, 150), startoffsetsforsmallbarrages + (i * 0.5f * attackPower), 1, 0.4f));
				}
			}

          
            return toreturn;
        }
        public static AttackSequence RockThrowSpitAttackSequence(SmartObject origin, SmartObject target, int Attackvalue, int currentPoisonValue)
        {



            int currentAttackValue = Attackvalue;
            int currentPoison = currentPoisonValue;
            float startoffsetsforsmallbarrages = 0.4f;




			float attackPower = 5;
			int numberOfAttackProjectiles = GetNumberOfProjectiles(out attackPower, 0.3f);

            AttackSequence toreturn = new AttackSequence(origin, target);
			if (IsMonsterTooBig(origin, target))
			{
				startoffsetsforsmallbarrages = 1f; //larger waitperiod so theres a delay for the camera to zoom to
				toreturn.Add(new CameraZoomFx(0, 0));
				for (int i = 0; i < numberOfAttackProjectiles; i++)
				{

					// Boulders thrown after a zoom pass 1 and 1.2 as trailing arguments. The
					// branch without a zoom passes none.
					toreturn.Add(new RotatingLinearAttackFx<Boulders>(GetAttackIncrement(ref currentAttackValue, i, numberOfAttackProjectiles), GetAttackIncrement(ref currentPoison, i, numberOfAttackProjectiles), Game1.Rnd.Next(500, 550), startoffsetsforsmallbarrages + (i * 0.3f * attackPower),1,1.2f));

				}

			}
			else
			{
				for (int i = 0; i < numberOfAttackProjectiles; i++)
				{

					toreturn.Add(new RotatingLinearAttackFx<Boulders>(GetAttackIncrement(ref currentAttackValue, i, numberOfAttackProjectiles), GetAttackIncrement(ref currentPoison, i, numberOfAttackProjectiles), Game1.Rnd.Next(100, 150), startoffsetsforsmallbarrages + (i * 0.5f * attackPower)));
				}



			}

            return toreturn;
        }
		public static AttackSequence SharkFinThrowAttackSequence(SmartObject origin, SmartObject target, int Attackvalue, int currentPoisonValue)
		{



			int currentAttackValue = Attackvalue;
			int currentPoison = currentPoisonValue;
			float startoffsetsforsmallbarrages = 0.4f;




			float attackPower = 5;
			int numberOfAttackProjectiles = GetNumberOfProjectiles(out attackPower, 0.3f);

			AttackSequence toreturn = new AttackSequence(origin, target);
			if (IsMonsterTooBig(origin, target))
			{
				startoffsetsforsmallbarrages = 1f; //larger waitperiod so theres a delay for the camera to zoom to
				toreturn.Add(new CameraZoomFx(0, 0));
				for (int i = 0; i < numberOfAttackProjectiles; i++)
				{

					// Uses the same spin and timing as the fireball spit, with trailing arguments
					// 1 and 0.5 after a zoom and 1 and 0.4 otherwise.
					toreturn.Add(new RotatingLinearAttackFx<SharkFin>(GetAttackIncrement(ref currentAttackValue, i, numberOfAttackProjectiles), GetAttackIncrement(ref currentPoison, i, numberOfAttackProjectiles), Game1.Rnd.Next(500, 550), startoffsetsforsmallbarrages + (i * 0.3f * attackPower), 1, 0.5f));

				}

			}
			else
			{
				for (int i = 0; i < numberOfAttackProjectiles; i++)
				{

					toreturn.Add(new RotatingLinearAttackFx<SharkFin>(GetAttackIncrement(ref currentAttackValue, i, numberOfAttackProjectiles), GetAttackIncrement(ref currentPoison, i, numberOfAttackProjectiles), Game1.Rnd.Next(100, 150), startoffsetsforsmallbarrages + (i * 0.5f * attackPower),1,0.4f));
				}



			}

			return toreturn;
		}

        public static AttackSequence ShurikenThrowAttackSequence(SmartObject origin, SmartObject target, int Attackvalue, int currentPoisonValue)
        {



            int currentAttackValue = Attackvalue;
            int currentPoison = currentPoisonValue;
            float startoffsetsforsmallbarrages = 0.4f;




			float attackPower = 5;
			int numberOfAttackProjectiles = GetNumberOfProjectiles(out attackPower,0.5f);

            AttackSequence toreturn = new AttackSequence(origin, target);

			// The zoom branch keeps the 0.4 base. Spin comes from -100..499 and spacing is 0.5, so
			// the shots start at 0.4, 0.9 and 1.4.
			if (IsMonsterTooBig(origin, target))
			{
				toreturn.Add(new CameraZoomFx(0, 0));
				for (int i = 0; i < numberOfAttackProjectiles; i++)
				{

					toreturn.Add(new RotatingLinearAttackFx<Shuriken>(GetAttackIncrement(ref currentAttackValue, i, numberOfAttackProjectiles), GetAttackIncrement(ref currentPoison, i, numberOfAttackProjectiles), Game1.Rnd.Next(-100, 500), startoffsetsforsmallbarrages + (i * 0.5f * attackPower)));
				}
			}
			else
			{
				for (int i = 0; i < numberOfAttackProjectiles; i++)
				{

					// Without a zoom, spin comes from -150..149 and spacing is 0.1, giving 0.4,
					// 0.5 and 0.6.
					toreturn.Add(new RotatingLinearAttackFx<Shuriken>(GetAttackIncrement(ref currentAttackValue, i, numberOfAttackProjectiles), GetAttackIncrement(ref currentPoison, i, numberOfAttackProjectiles), Game1.Rnd.Next(-150, 150), startoffsetsforsmallbarrages + (i * 0.1f * attackPower)));
				}
			}
           

            return toreturn;
        }
		public static AttackSequence FlameShurikenThrowAttackSequence(SmartObject origin, SmartObject target, int Attackvalue, int currentPoisonValue)
		{



			int currentAttackValue = Attackvalue;
			int currentPoison = currentPoisonValue;
			float startoffsetsforsmallbarrages = 0.4f;




			float attackPower = 5;
			int numberOfAttackProjectiles = GetNumberOfProjectiles(out attackPower, 0.5f);

			AttackSequence toreturn = new AttackSequence(origin, target);

			if (IsMonsterTooBig(origin, target))
			{
				// This zoom passes 0.5 as its first argument. The shuriken's last argument is 1.5
				// here and 3 without a zoom.
				toreturn.Add(new CameraZoomFx(0.5f, 0));
				for (int i = 0; i < numberOfAttackProjectiles; i++)
				{

					toreturn.Add(new RotatingLinearAttackFx<FlameShuriken>(GetAttackIncrement(ref currentAttackValue, i, numberOfAttackProjectiles), GetAttackIncrement(ref currentPoison, i, numberOfAttackProjectiles), Game1.Rnd.Next(-100, 500), startoffsetsforsmallbarrages + (i * 0.5f * attackPower),1.5f));
				}
			}
			else
			{
				for (int i = 0; i < numberOfAttackProjectiles; i++)
				{

					toreturn.Add(new RotatingLinearAttackFx<FlameShuriken>(GetAttackIncrement(ref currentAttackValue, i, numberOfAttackProjectiles), GetAttackIncrement(ref currentPoison, i, numberOfAttackProjectiles), Game1.Rnd.Next(-150, 150), startoffsetsforsmallbarrages + (i * 0.1f * attackPower),3f));
				}
			}


			return toreturn;
		}
		/// <summary>
		/// Multiplies the risky-dice count by the modifier, truncates toward zero, and clamps the
		/// result to 1..30. For example, 25 dice at 0.5 give 12.5, which becomes 12, and 80 dice
		/// give 40, which is clamped to 30. speedmultiplier is set to 1.
		/// </summary>
		static int GetNumberOfProjectiles(out float speedmultiplier,float NumberofAttackThingsMod)
		{
 
			speedmultiplier = 1;
			//first, get the number of things were going to attack
			float DiceMultiplier = PixelDice.RiskyDice.RiskyDiceController.NumberOFRiskyDice * NumberofAttackThingsMod;
			int numberOfAttackProjectiles = (int)DiceMultiplier;

			// The lower bound of 1 means every loop adds at least one effect. It also keeps Total
			// - Counter in GetAttackIncrement above zero.
			numberOfAttackProjectiles = MathHelper.Clamp(numberOfAttackProjectiles,1,30);


			float speedAmt = numberOfAttackProjectiles - 10;
			if (speedAmt > 0)
			{

				speedAmt = 1 / (1 + speedAmt * 0.1f);
			}

			return numberOfAttackProjectiles;
		}
        /// <summary>
        /// Returns the remaining amount divided by the number of counters left, and subtracts that
        /// from the running total. Attack 10 over Total 3 gives 10/3 = 3 (7 left), then 7/2 = 3 (4
        /// left), then 4/1 = 4. Counter must stay below Total, since Counter == Total divides by
        /// zero.
        /// </summary>
        static int GetAttackIncrement(ref int attackIntervalAmt, int Counter, int Total)
        {
            int toReturn = attackIntervalAmt / (Total - Counter);
            attackIntervalAmt -= toReturn;
            // The first call at the last counter also takes whatever remains and zeroes it, so the
            // handed-out parts always add up to the starting amount. Any further calls at that
            // counter return 0.
            if (Counter == Total - 1)
            {
                toReturn += attackIntervalAmt;
                attackIntervalAmt = 0;
            }
            return toReturn;
        }
    }
    /// <summary>
    /// Builds placeholder attack bodies.
    /// </summary>
    static class AttackBodyHelper
    {
        /// <summary>
        /// Returns a new AttackBody with both ModelAttackOrigin and ModelTargetStartPoint at (0,
        /// 0).
        /// </summary>
        public static AttackBody MakeDummyBody()
        {
            AttackBody toreturn = new AttackBody();
            toreturn.ModelAttackOrigin = new Vector2(0);
            toreturn.ModelTargetStartPoint = new Vector2(0);
            return toreturn;
        }
    }
}
