/*
 * Static lookups that map heroes and skins to costume numbers for the costume shop. Heroes are
 * addressed by template index 0 to 3. Index 0 has extra skins, while indexes 1–3 have one costume
 * beyond the default. Unknown indexes give 0 or an empty array rather than throwing.
 */
namespace PixelDice.Costumes
{
	class CostmeData
	{
		/// <summary>
		/// Maps each costume type to a slot number from 0 to 6; types not listed fall to the
		/// default case and give 0.
		/// </summary>
		internal static int GetCostumesAvalableIntFromCostumeType(CostumeType costumetype)
		{
			int Return = 0;
			switch (costumetype)
			{
				default:
				case CostumeType.Tobe:
					//Tobe
					Return = 0;
					break;
				case CostumeType.Jour:
					//Jour	
					Return = 1;
					break;
				case CostumeType.AntSollevia:
					//AntSollevia		
					Return = 2;
					break;
				case CostumeType.Elf:
					//Elf	
					Return = 3;
					break;
				case CostumeType.Tyrant:
					//Tyrant	
					Return = 4;
					break;
				case CostumeType.AndroidOrApple:
					//AndroidToBeDefultSkin	
					Return = 5;
					break;
				case CostumeType.PirateForMigratedPlayers:
					//Pirate
					Return = 6;
					break;
			}
			return Return;
		}



		/// <summary>
		/// Alt skin count per template index: 0 has 3, 1–3 have 1, and any other index gives 0.
		/// </summary>
		internal static int GetMaxAltSkinsForThisHero(int TemplateArrayIndex)
		{
			int Return = 0;

			switch (TemplateArrayIndex)
			{
				case 0:
					//Tobe
					Return = 3;
					break;
				case 1:
					//Jour		
					Return = 1;
					break;
				case 2:
					//Anth Sollevia		
					Return = 1;
					break;
				case 3:
					//Ellie	
					Return = 1;
					break;
			}


			return Return;
		}
		/// <summary>
		/// Skin 0 and any unmatched hero and skin pair return 0. For hero 0, skins 1 and 2 return
		/// the enum's integer value, while skins 3 and 4 go through the slot table and give 5 and
		/// 6.
		/// </summary>
		internal static int GetintArrayForCostume(int SelectedHeroID, int Skin)
		{
			int Return = 0;

			if (SelectedHeroID == 0)
			{
				if (Skin == 1)
				{
					Return = (int)CostumeType.Tobe;
				}
				if (Skin == 2)
				{
					Return = (int)CostumeType.Tyrant;
				}
				if (Skin == 3)
				{
					Return = GetCostumesAvalableIntFromCostumeType(CostumeType.AndroidOrApple);
				}
				if (Skin == 4)
				{
					Return = GetCostumesAvalableIntFromCostumeType(CostumeType.PirateForMigratedPlayers);
				}
			}
			else if (SelectedHeroID == 1)
			{
				if (Skin == 1)
				{
					Return = (int)CostumeType.Jour;
				}
			}
			else if (SelectedHeroID == 2)
			{
				if (Skin == 1)
				{
					Return = (int)CostumeType.AntSollevia;
				}
			}
			else if (SelectedHeroID == 3)
			{
				if (Skin == 1)
				{
					Return = (int)CostumeType.Elf;
				}
			}

			return Return;
		}
		/// <summary>
		/// Returns a one-element array holding 1 for indexes 0–3 and an empty array otherwise, so
		/// callers must handle length 0.
		/// </summary>
		internal static int[] GetNumberOfCostumesandSkinIDsForCostumeShop(int TemplateCharacterArrayIndexID)
		{
			int[] Return = new int[0];
			switch (TemplateCharacterArrayIndexID)
			{
				case 0:
					//Tobe
					Return = new int[1];
					Return[0] = 1;
					break;
				case 1:
					//Jour	
					Return = new int[1];
					Return[0] = 1;
					break;
				case 2:
					//Anth Sollevia		//AntSollevia	
					Return = new int[1];
					Return[0] = 1;
					break;
				case 3:
					//Ellie		//Elf
					Return = new int[1];
					Return[0] = 1;
					break;

			}

			return Return;
		}

		/// <summary>
		/// The count includes the default costume. Hero 0 is 2 plus Tyrant, Android and Pirate,
		/// giving 5; heroes 1–3 give 2, and any other index gives 0.
		/// </summary>
		internal static int GetNumberOfCostumesForThisHeroIncludingDefault(int TemplateCharacterArrayIndexID)
		{
			int Return = 0;

			switch (TemplateCharacterArrayIndexID)
			{
				case 0:
					//Tobe
					Return = 2;
					Return++;//Tyrant
					Return++;//Android
					Return++;//Pirate
					break;
				case 1:
					//Jour	
					Return = 2;
					break;
				case 2:
					//Anth Sollevia
					Return = 2;
					break;
				case 3:
					//Ellie	
					Return = 2;
					break;
			}

			return Return;
		}
	}
}
