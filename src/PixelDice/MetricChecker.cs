/*
 * Declares hooks for game start and end, level start and end, level-ups, stage and hunting-ground
 * visits, coin counts and item purchases. Every method body is empty, so each call returns without
 * recording anything.
 */
using Microsoft.Xna.Framework;

namespace PixelDice
{
	class MetricChecker
	{
		public void SetupMetricChecker()
		{
		}

		public void UpdateMetricChecker(float DeltaTime)
		{
		}

		public void MetricGameStart(float StartTime)
		{
		}

		public void MetricGameEnd(float EndTime)
		{
		}

		public void MetricLevelStart(float StartTime)
		{
		}

		public void MetricLevelEnd(float EndTime)
		{
		}

		public void MetricPlayerLevelUp(string CurrStage, int PlayerLevel)
		{
		}

		public void MetricVisitStage(string CurrStage, int VisitCount)
		{
		}
			
		public void MetricCoinCount(string CurrStage, int CoinsEarned)
		{
		}

		public void MetricItemPurchases(string ItemPurchased, float ItemPrice)
		{
		}

		public void MetricVisitHuntingGround(int VisitCount)
		{
		}
	}
}
