/*
 * String keys; AccountConflictMessage aliases AccountConflict, so OK is 6 and Count is 7, the
 * number of distinct values.
 */
namespace TRC_Helper.TextDB
{
	enum StringID
	{
		ControllerDisconnectHeading,
		ControllerDisconnectBody,
		QuitGame,
		Yes,
		No,
		AccountConflict,
		AccountConflictMessage = AccountConflict,
		OK,
		Count,
	}
}
