/*
 * Declares a delegate type that builds attack sequences and an enum naming the sequence kinds.
 */
namespace PixelDice.attack
{
	/// <summary>
	/// Takes the attacker and target plus the attack value and current poison value, and returns
	/// the sequence it builds.
	/// </summary>
	public delegate AttackSequence AttackInitSequenceHandler(SmartObject origin, SmartObject target, int Attackvalue, int currentPoisonValue);

	public enum SequenceType
	{
		BoulderStormAttackSequence,
		LinearFireBallAttackSequence,
		WaveFireBallAttackSequence,
		FireBallBarrageAttackSequence,
		FlameShurikenThrowAttackSequence,
		RazorLeafAttackSequence,
		SpearAttackSequence,
		FireBallSpitAttackSequence,
		RockThrowSpitAttackSequence,
		SharkFinThrowAttackSequence,
		MeteorShowerAttackSequence,
		RainShowerAttackSequence,
		MatrixAttackSequence
	}
   
}
