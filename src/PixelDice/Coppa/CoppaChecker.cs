/*
 * Saves and loads whether the age check was done, followed by CurrentAge as an Int32; the load
 * must read in the same order the save writes. CheckShowCoppa returns false.
 */
using System.IO;
using Microsoft.Xna.Framework;

namespace PixelDice.Coppa
{
	class CoppaChecker
	{
		internal static bool HasAlreadyCheckedCoppa = false;

		internal static bool CheckShowCoppa()
		{
			return false;
		}

		internal static void LoadCoppaCheck(BinaryReader reader)
		{
			HasAlreadyCheckedCoppa = reader.ReadBoolean();
			CoppaManager.CurrentAge = reader.ReadInt32();
		}

		internal static void SaveCoppaChecker(BinaryWriter writer)
		{
			writer.Write(HasAlreadyCheckedCoppa);
			writer.Write(CoppaManager.CurrentAge);
		}

	}
}
