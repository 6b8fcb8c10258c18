/*
 * Two plain data holders: one pairs a string identifier with a float value, the other a string
 * category with an int value. Each has a default constructor (empty string, zero) and a copy
 * constructor that copies both fields.
 */
namespace BrasaVel.GameCenter
{
	public class AchievementSubmissionData
	{
		public string	identifier;
		public float	value;

		public AchievementSubmissionData()
		{
			identifier 	= "";
			value 		= 0;
		}

		public AchievementSubmissionData( AchievementSubmissionData _rhs )
		{
			identifier 	= _rhs.identifier;
			value 		= _rhs.value;
		}
	}

	public class ScoreSubmissionData
	{
		public string category;
		public int value;
		
		public ScoreSubmissionData()
		{
			category	= "";
			value		= 0;
		}
		
		public ScoreSubmissionData( ScoreSubmissionData _rhs )
		{
			category 	= _rhs.category;
			value 		= _rhs.value;
		}
	}
}
