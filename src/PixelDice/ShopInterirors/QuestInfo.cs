/*
 * Picks one of eight quest headings from TransitionalText at random. QuestViewerManager uses it as
 * the opening text of its text box.
 */
namespace PixelDice.ShopInterirors
{
    class QuestInfo
    {
        internal static string GetQuestHeadingText()
        {
            // Next(0, 8) gives the switch index. For example, 3 selects QuestHeading4, because
            // each heading number is one above its case.
            int index = Game1.Rnd.Next(0, 8);
            // QuestHeading1 is also the result if the index matches none of the cases.
            string returnvalue = TransitionalText.QuestHeading1;
            switch(index)
            {
                case 0:
                    {
                        returnvalue = TransitionalText.QuestHeading1;
                        break;
                    }
                case 1:
                    {
                        returnvalue = TransitionalText.QuestHeading2;
                        break;
                    }
                case 2:
                    {
                        returnvalue = TransitionalText.QuestHeading3;
                        break;
                    }
                case 3:
                    {
                        returnvalue = TransitionalText.QuestHeading4;
                        break;
                    }
                case 4:
                    {
                        returnvalue = TransitionalText.QuestHeading5;
                        break;
                    }
                case 5:
                    {
                        returnvalue = TransitionalText.QuestHeading6;
                        break;
                    }
                case 6:
                    {
                        returnvalue = TransitionalText.QuestHeading7;
                        break;
                    }
                case 7:
                    {
                        returnvalue = TransitionalText.QuestHeading8;
                        break;
                    }
            }
            return returnvalue;
        }
    }
}
