/*
 * Shows one scrollable block of prose on an about page and supplies the prose for each about-page
 * type. AboutPageText builds a text handler from a string returned by AboutUsTextGetter and
 * measures the paragraph once to get how far it may scroll. Each update runs the text animation
 * and, if the text is taller than the view, turns vertical touch drags into a clamped spring
 * offset. Drawing adds that offset to the owner-set ORigin, a fixed inset and the caller's offset,
 * so ORigin must be set before the first draw.
 */
using Microsoft.Xna.Framework;
using Spring.UI.GenericUI;
using SEngine;
using Spring.UI.OurGames;

namespace Spring.UI.Panel.SubPanel.AboutUs
{
	/// <summary>
	/// Declares no members, so it holds no state and does nothing when created.
	/// </summary>
	internal class AboutIcon
    {

    }

	/// <summary>
	/// Declares no members, so it holds no state and does nothing when created.
	/// </summary>
	internal class AboutIconBar
    {

    }
	
	/// <summary>
	/// Keeps one paragraph and its vertical scroll position; the owner must call
	/// UpdateAboutPageText each frame for dragging to work and DrawAboutPageText to render it.
	/// </summary>
	internal class AboutPageText
	{
		/// <summary>
		/// Owns the paragraph; it is created once in the constructor and used for measuring,
		/// animating and drawing.
		/// </summary>
		SimpleTextHandler simpletext;
		/// <summary>
		/// Only the Y part ever changes: it adds up the deltas from the spring drag and stays
		/// between MinY and 0, so scrolling moves the text upward.
		/// </summary>
		Vector2 DragOffset;
		/// <summary>
		/// Public anchor that the owning panel sets; it is added to every draw position and is zero
		/// until set.
		/// </summary>
		public Vector2 ORigin;
		/// <summary>
		/// Lowest scroll offset allowed. It is either zero, meaning the text fits and dragging is
		/// turned off, or the negative amount by which the text overflows.
		/// </summary>
		float MinY;
		/// <summary>
		/// Fixed 20 by 20 inset added when drawing, so the text does not touch the top-left edge of
		/// its area.
		/// </summary>
		Vector2 MICROOFF;

		public AboutPageText(AboutPageType aboutpagetype)
		{
			// Builds the handler from the about-us text; its three extra arguments are passed
			// through unchanged.
			simpletext = new SimpleTextHandler(AboutUsTextGetter.GetText(AboutPageType.Us), false, 0.5f, 3f);

			// All lines are recoloured before the first draw, so the paragraph never shows in the
			// handler's own colours.
			simpletext.paragraph.linemaker.SetAllColours(ColourData.TextColour);

			// The height is measured once; if the text changes later, MinY is not recomputed.
			MinY = simpletext.GetHeightOfParagraph();
			MICROOFF = new Vector2(20, 20);
			// Subtracts the 600 units of visible height. For example, a 1000-high paragraph leaves
			// 400, which becomes -400 below, so the text can scroll up 400; a 500-high paragraph
			// gives -100, which becomes 0, so it cannot scroll.
			MinY -= 600;
			// A positive remainder means overflow, so it is negated to become the lower drag
			// limit.
			if(MinY>0)
            {
				MinY *= -1;
            } else
            {
				// Text that fits gets zero, which later turns off the drag logic completely.
				MinY =0;
            }
		}

		//UPDATE AND DRAW
		public void UpdateAboutPageText(float DeltaTime, SEngine.Player.Player player,float StartX)
		{
			// Passes twice the frame time, so the text's own animation runs at double speed.
			simpletext.UpdateSimpleTextHandler(DeltaTime*2f);

			// Skips all drag handling when the text fits, so DragOffset stays at zero.
			if(MinY!=0)
            {
				// Only the vertical part of this frame's drag is used; horizontal movement never
				// scrolls the text.
				float yDrag = player.touchinput.DragVectorThisFrame.Y;
				bool DragActive = player.touchinput.DragActive;
				// A drag that started left of StartX-150 or right of 924 gives no movement, though
				// DragActive is still passed on. For example, with StartX 500 only touches
				// starting between 350 and 924 scroll.
				if (player.touchinput.TouchStartLocation.X< StartX-150f|| player.touchinput.TouchStartLocation.X>924f)
                {
					yDrag = 0;
				}
				// UpdateSpringyDrag returns a change, not a position, so it is added to
				// DragOffset. The current offset and the MinY to 0 range are passed in, so it can
				// spring the text back inside those limits.
				DragOffset.Y += SpringDrag.UpdateSpringyDrag(DragActive, yDrag, 100f, MinY, 0f, DragOffset.Y, true);
			}
		}

		public void DrawAboutPageText( Microsoft.Xna.Framework.Graphics.SpriteBatch spritebatch, Vector2 Offset)
		{
			// Final position is the scroll offset plus the anchor, the fixed inset and the
			// caller's offset, drawn at scale 1.
			simpletext.DrawSimpleTextHandler(DragOffset + ORigin + MICROOFF + Offset, 1f, spritebatch);
		}

	}

	/// <summary>
	/// Static lookup from an about-page type to its fixed display text; it needs no instance or
	/// state.
	/// </summary>
	internal class AboutUsTextGetter
	{
		internal static string GetText(AboutPageType pagetype)
		{
			// Each case returns a string literal, so repeated calls give the same text and
			// allocate nothing new.
			switch (pagetype)
			{
				// Any type without its own case, including values added to the enum later, gets
				// the marker text below instead of throwing.
				default:
					return "NOTFOUND";
				// The team page; AboutPageText builds its paragraph from this entry.
				case AboutPageType.Us:
					return "ABOUT US~~I am Alex, I am English, but I moved to Singapore in 2008 to work at a big games corporation and ended up making it my home ever since.~~I started Fenratec in 2012 hoping to create games that I cared about, for people I care about! After 15 years of making games for big companies, I wanted to make things that were more personal. I wanted to try crazy things that would never get approved by a real company, because I have never liked following rules or doing things that are normal.~~That is not to say our games are radical, but not having to get approval when I want to add unexpected, weird and unique things to our games is important to me.~I am originally a musician, but over the years I ended up working in art, game design business stuff, and programming. It’s a constant desire to make things that pulls me through each day, and helped me take the steps to form our small company.~~Aldezo’s art is led by Mira who has been working with me since I first moved into an office somewhere in 2013. She is awesome at design and art, and acts as the second opinion in every choice we make, as we ride the waves of game design and being a small business.~To round out the team we have Tessa who works as an artist, translator and also puts things in the game so you can see them. Lena deals with customer support, releasing updates and doing a bit of everything, and is generally the glue holding us all together! Kai is a properly trained programmer, so he can do all the things that make my mind melt into a pile of sludge.";
				// Each remaining case is one long literal with runs of '~' in it. The text handler
				// receives them exactly as written, so edits should keep the same '~' layout as
				// the other entries.
				case AboutPageType.FeastInvaders:
					return "FEAST INVADERS~(2000)~~This is the first game I ever released, it was before I started in the industry. I made it in blitz basic, it’s a space invaders clone, where you play as the different members of my punk rock band, fighting through space and destroying the world...it no longer works, which makes me sad.";
				case AboutPageType.Nuclien:
					return "ALPHA-GENE / NUCLIEN~(2010/2012)~~I made his game originally for windows phone while I was working at Lucasarts. Even though my contract said I wasn’t allowed to make any games outside of work, I still did! Windows Phone wasn’t the most successful platform, but my friends at work really liked the game, which gave me some of the much needed confidence to go it alone.";
				case AboutPageType.HiraganaPixelParty:
					return "Hiragana Pixel Party~(2012)~~If someone tells me to do something that makes no sense, I will usually find a way to prove my point. It was one such point that led to me leaving Lucasarts. After 15 years of corporate game development, I was horrified about the prospect of going into another company, and just doing more of the same creatively restrictive work. So I decided to make a game on my own, and release it. The idea that I would be able to have a sustainable career on my own seemed like complete fiction, so for me, Hiragana Pixel Party was like a 6 week holiday that I assumed would result in me looking for a job again at the end of it.The game got some coverage in the press, and people liked it. It earned me pretty much no money, but the fire of freedom had been lit! So, I decided to just carry on making indie games until my money ran out.~~The game teaches people how to read Japanese, while having a chiptune soundtrack overflowing with joy and emotion that can only come from feeling love and excitement for my new found adventures  away from corporate life. My then girlfriend supplied the voice, and was overjoyed that I was making a game so I could read her language at a basic level which would result in us becoming closer. I didn’t (learn to read hiragana/katakana), and we didn’t (become closer), but I am really proud of the game, and the messages I get from people who found the game helped them learn something.";
				case AboutPageType.AtomicTestPilot:
					return "Atomic Test Pilot~(2012)~~I made this game very fast, it was on iPhone and Android for a while, but it’s currently no longer available. We started working on a version for the Wii-U, where you escaped a dying Earth, in that version you got to play slice of life moments in people’s lives, from an old man feeding ducks to a small girl riding a bike home from school. Only to find out at the end that all those people would die. I wanted to make something poignant and sad….but I never finished it.";
				case AboutPageType.SpaceLiftDangerPanic:
					return "SPACE LIFT DANGER PANIC!~(2012/2019)~~Inspired by a mini game in the 3DS version of Mario 64, I made this to try and make a perfect small mechanic for touch screens. It’s a short game, that was released on switch and 3DS. Mobile versions are currently unavailable, but we should probably do something about that.";
				case AboutPageType.MiniSpaceWar:
					return "MINI SPACE WAR~(2013-Unreleased)~~This was my first big project, it’s a bit like FTL, I started making it, and eventually got so fed up, I took a break to make a prototype for a game that would change my life. This project got abandoned, however, it’s still on the list of things I want to go back to!";
				case AboutPageType.TinyDiceDungeon:
					return "TINY DICE DUNGEON~(2013)~~This game-jam, was going to be a 5 day project, take a small mechanic and build a small battle RPG around it. Well, it was too much fun, and after signing with a publisher, getting an advance, employing a small team, and spending 8 months without sleeping, we released Tiny Dice Dungeon, probably our most beloved title! You get to see the art drawn by me and Mira collide in an incohesive not very good / a lot better kind of way.~~We have been working on a sequel for this game for many years, it’s hard for us to build something that lives up to our expectations, because we feel so much for the original game.";
				case AboutPageType.HeartBeaten:
					return "HEAR BEATEN~(2013/2015)~~Every year the global game jam happens around my birthday. I made Heart Beaten at the GGJ, and then later expanded it into a full game for 3DS. It might be our weirdest game, which makes it in some ways my favourite. The character on screen is a man, who has had his heart broken, while you the player take on the role of has ex-love, and literally set about destroying his heart, whether that be mashing it up in a blender, or punching it. After each heart break, he finds love again, only for the whole thing to be repeated over and over. As a piece of trivia, all of my ex-girlfriends names are in the game as possible heart crushing opponents.";
				case AboutPageType.WarMachines:
					return "WARMACHINES~(2014-Unreleased)~~I piched this to a publisher who signed it. It was a PVP Idle game about evil corporations.~Interestingly back in 2014 cookie clicker was the only idle game that had really been made, I loved the concept and hated it all at the same time.~The publishers said we would have to finish the game quickly as they were not sure if Idle games were just a passing trend, turns out they were here to stay.~The game never got finished due to a whole host of reasons, which is still a shame.";
				case AboutPageType.UltraDragonBoat:
					return "Ultra Dragon Boat~(2014-Unreleased)~~This game is a very short arcade game, we built it as part of a project for the government, we felt the game had some issues, which is why it got cancelled, we should probably release it one day.";
				case AboutPageType.TheLastVikings:
					return "THE LAST VIKINGS~(2015)~~We really enjoyed the sailing aspect of our dragon boat game, so redeveloped it to suit a more exciting theme. When I think of awesome exciting seafaring people, I think of Vikings. I really enjoyed writing the dialogue for the game. As our first major project without a publisher, we had spent every dollar we had earned from Tiny Dice Dungeon building this title. The week it came out, I personally hadn’t paid myself for several months and had less than ten dollars in my ban account. This game was potentially going to be the last thing we ever made, and we had to release it before it was really finished. The day it was released, I woke up at 3am to see if we had been featured by apple or google, and to see it in the top row of new games on both stores, resulted in me shedding tears as the stress inside me exploded out into relief. Even though the game didn’t do anything like as well as we hoped, we learned a lot and it helped prepare us for the future.";
				case AboutPageType.CampaignClicker:
					return "CAMPAIGN CLICKER~(2016)~~This game focuses on the Clinton/Trump election of 2016. I wanted to make a game that allowed people to view political statements outside of traditional media. When you see a political store on the news,the news casters bias probably influences the way you perceive that information. If you see it on social media, you may have been targeted by custom advertising built to appeal to you, and even if it’s just a post, the comments of your friends comments and their likes could also influence how you perceive those facts. In campaign clicker we wanted to use real world political statements and tweets from the candidates to show players real politics in an unbiased situation. For some people perhaps a game like this would be the only way they would even get to read some of the things their candidate was saying. I had hoped that the game would help make people notice things that might impact their votes, that they may have otherwise not seen.";
				case AboutPageType.UltraHyperball:
					return "ULTRA HYPER BALL~(2017)~~A feel good story about overcoming adversity and learning an imaginary sport from the future. This is another short arcade game with a distinct end. We made it to explore the features of the Switch console, using Tilt, multiplayer, touchscreen in unique ways. Much like Space Lift Danger Panic! I wanted to focus on a single simple mechanic and explore what we could do with it.";
				case AboutPageType.DesertIslandFishing:
					return "DESERT ISLAND FISHING~(2017)~~I don’t really like the idea of killing things for food (even though I am not a strict vegetarian), so when Mira suggested we make a fishing game, I wanted to do something a bit different.~~I wanted people to think it was a normal happy fishing game at first, but then slowly have a realization over time that maybe everything isn’t as it appears. In the game you mostly catch things that are not fish. I wanted people to think about all the trash we make, and how all the things we buy from laptops to action figures end up as trash eventually. Where does all that trash go? Well a lot of it ends up in the sea. Apparently by 2050 the sea will have more plastic than fish. If you want it to be, then this game is about that, but the game can also just be about catching random stuff in the sea and having fun. This is another game where I went a bit crazy with the text, I wrote a description for every item, and gave each of the characters a long and drawn out backstory. In the end the volume of text in the game is enough to fill a small book! I am really proud of the character stories in the game, but I suspect only a fraction of people even know they are there!";
				case AboutPageType.GORSD:
					return "G.O.R.S.D.~(2018-Unreleased)~~This is still unreleased, the craziest back story of any game we have made, with the weirdest things happening in it. I could explain the story, but then there would be no point in playing the game.~~GORSD started out as a game jam, a 4 player arcade game made for consoles. As we further developed it we made a single player story mode as well. Even though the game is almost finished, we haven't released it as we haven't had any success marketing it, which means when we release it, we will probably only sell 6 copies.";
				case AboutPageType.PrisonPlanet:
					return "PRISON PLANET~(2019)~~Despite everyone expecting this game to be like Prison Architect, it’s really nothing like it. The idea was to make an arcade game really really fast! In the end it took us 7 weeks to make the game (which is still really fast, but longer than the one week I was aiming for!). You take control of a space prison, and look after all kinds of criminals, who in many cases haven’t done anything particularly wrong. In the future, the laws of right and wrong have become so draconian, that people are imprisoned for the smallest of things.~~One of the things I am proud of is that the game allows you to build your own levels and then play in them. Therefore, you get to balance your own difficulty for the game, which I think is pretty unusual.";
				case AboutPageType.TheLegendofEvil:
					return "THE LEGEND OF EVIL~(2018/Unreleased)~~This is our most ambitious game, it features procedurally generated monsters, multiple worlds and an unbelievable volume of enemies to fight against. The version we released on Switch and Steam is microscopic in comparison to what we have planned for the games future. This game suffered a bi from being too big for us to make, it’s amazing we managed to release it at all! I still work on the mobile version, but have no idea when it will be finished.~~The game is a sister game to Tiny Decks and Dungeons. In The Legend of Evil. you play as the dimension shifting Bill, who just works hard every day for his boss the demon king. He works tirelessly doing a job he doesn’t enjoy, it just so happens that his job is conquering worlds. While in Tiny Decks and Dungeons, you get to play against bill, trying to defeat him, and make him hate his job even more!";
				case AboutPageType.TinyDecksandDungeons:
					return "TINY DECKS AND DUNGEONS~(2020)~~This game is one of the most addictive things we have made, all of us in the company have sunk a lot of time into playing it, blurring the line between work and just playing games! It feels like this was the perfect game in many ways. I think from the art to the code to server, this is Aldezo working at their best.~~It’s the only game we ever made that I felt was close to being finished when we launched it.";
				case AboutPageType.Telomere:
					return "TELOMERER~(2020-Unreleased)~~This isn't really a game, it’s an autobiographical exploration of me reflecting on life. We never have time, and we constantly miss out on opportunities in a galaxy of infinite potential outcomes. What if we could just stop time, and explore all the possibilities, wouldn’t that be great?";


            }


		}

	}
}
