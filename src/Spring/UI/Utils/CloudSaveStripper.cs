/*
 * Splits a save string of the form save#descriptor into its two parts, and builds such strings by
 * joining the parts with the separator.
 */
using System;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;
using SEngine;
using Spring.Comms;

namespace Spring.UI.Utils
{
	class CloudSaveStripper : GameObject
	{
		public static char CloudSaveStripSymbol = '#';

		public static string StripCloudSaveString(string fullString, out string saveDescriptor)
		{
			string actualSave;

			//check for a save descriptor, defaults to empty string
			int cloudStrSep = fullString.LastIndexOf(CloudSaveStripSymbol);
			// LastIndexOf splits at the last '#', so "a#b#c" gives save "a#b" and descriptor "c".
			// With no '#', the whole string is the save and the descriptor is "".
			if (cloudStrSep != -1)
			{
				actualSave = fullString.Substring(0, cloudStrSep);
				saveDescriptor = fullString.Substring(cloudStrSep + 1, fullString.Length - cloudStrSep - 1);
			}
			else
			{
				actualSave = fullString;
				saveDescriptor = "";
			}

		   
			return actualSave;
		}

		public static string AppendCloudDescriptorToSaveString(string saveString, string saveDesc)
		{
			// The separator is always added, even for an empty descriptor, so stripping the result
			// gives saveString back as the save part.
			return saveString + CloudSaveStripSymbol + saveDesc;
		}
	}
}
