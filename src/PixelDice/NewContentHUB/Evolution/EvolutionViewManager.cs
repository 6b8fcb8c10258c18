/*
 * Runs the evolution screen as a stack of layers in which only the top layer takes input: a help
 * text box, then the Evolutionpedia, then the evolution reveal, and beneath them the evolution
 * pages with the cube count, header and buttons. When the pages report a finished evolve, a reveal
 * starts with the ID they return. Update returns the back button's result. Draw follows the same
 * precedence and draws the help box over whatever lies below it.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using PixelDice.EvoPedia;
using PixelDice.GenericUI;
using PixelDice.NewContentHUB.Evolution.EolutionReveal;
using System;

namespace PixelDice.NewContentHUB.Evolution
{
    class EvolutionViewManager
    {

        BackButton backbutton;
        EcolutionPages poages;
        ScreenHeader screenheader;
        EvoCubesHeld evocubes;

        EvolutionScreenManager evolutionscreen;
        TextButton QuestionMarkButton;
        SimpleTextBox simpletextbox;

        TextButton EvoPedia;
        Evolutionpedia evopdiascreen;
        public EvolutionViewManager(Player player, SpriteFont GameFont)
        {
            this.backbutton = new BackButton();
            this.poages = new EcolutionPages(player, GameFont);
            this.screenheader = new ScreenHeader(ScreenHeadingMode.Evolve);
            this.evocubes = new EvoCubesHeld(player);

            QuestionMarkButton = new TextButton("?", 70);
            QuestionMarkButton.vLocation = new Vector2(800, 50);

            EvoPedia = new TextButton("EVOPEDIA", 150);
            EvoPedia.vLocation = new Vector2(512, 50);
        }


        public bool UpdateEvolutionViewManager(Player player, float DeltaTime, Vector2[] MultiTouchTapArray, SpriteFont GameFont)
        {
            // While the help box is open, nothing else updates and the method returns false. Any
            // tap with X of 0 or more asks the box to close, and it closes only if TryToComplete
            // returns true.
            if (this.simpletextbox != null)
            {
                this.simpletextbox.UpdateSimpleTextBox(DeltaTime);
                if (MultiTouchTapArray[0].X >= 0)
                {
                    if(this.simpletextbox.TryToComplete())
                    {
                        this.simpletextbox = null;
                    }
                }
                return false;
            }

            // The Evolutionpedia also takes all input while open, and it is dropped once its
            // update returns true.
            if (this.evopdiascreen != null)
            {
                if(this.evopdiascreen.UpdateEvolutionpedia(DeltaTime, player, MultiTouchTapArray))
                {
                    this.evopdiascreen = null;
                }
                return false;
            }
            else
            {
                if (evolutionscreen != null)
                {
                    if (evolutionscreen.UpdateEvolutionScreenManager(DeltaTime, MultiTouchTapArray))
                    {
                        evolutionscreen = null;

                        // The tap that closed the reveal is replaced with a fresh array whose
                        // first entry is far offscreen, so the pages and the back button below do
                        // not also act on that tap this frame.
                        MultiTouchTapArray = new Vector2[4];
                        MultiTouchTapArray[0].X = -10000;
                    }
                }


                // The pages and buttons only update when no reveal is showing, which includes the
                // frame in which the reveal closed.
                if (evolutionscreen == null)
                {
                    int EvolvedID;
                    poages.UpdateEcolutionPages(DeltaTime, player, MultiTouchTapArray, GameFont, out EvolvedID);
                    // Any ID above -1 means a monster was just evolved. It is the pre-evolution ID
                    // that EvolutionScreenManager expects.
                    if (EvolvedID > -1)
                    {
                        evolutionscreen = new EvolutionScreenManager(player, EvolvedID);
                    }

                    evocubes.UpdateEvoCubesHeld(player);

                    if (QuestionMarkButton.UpdateTextButton(DeltaTime, MultiTouchTapArray, Vector2.Zero))
                    {
                        simpletextbox = new SimpleTextBox("Evolved monsters not only look different, they are also stronger because they can roll 7 on a 6 sided dice - how is that even possible?~I guess only the evolved monsters know for sure, and they can't talk.~To Evolve a monster, take them into battle to fill up their affinity bar (the pink bar, because pink is cute).~Once the bar is full you can evolve them by using Evolution Cubes. You need to enter the daily event dungeons to collect the cubes, so do your dungeonly duty and try and have a battle every day!".ToUpper(), .6f, 150f);

                    }

                    if (this.EvoPedia.UpdateTextButton(DeltaTime, MultiTouchTapArray, Vector2.Zero))
                    {
                        this.evopdiascreen = new Evolutionpedia(player);
                    }
                }
            }



            // Back is polled whenever no help box is open, including while a reveal is showing.
            if (this.simpletextbox == null)
                return this.backbutton.UpdateBackButton(MultiTouchTapArray, DeltaTime);
            else
                return false;

        }


        public void DrawEvolutionViewManager(SpriteFont GameFont, Player localplayer)
        {
            if(this.evopdiascreen != null)
            {
                this.evopdiascreen.DrawEvolutionpedia();
                return;
            }
            else
            {
                // During a reveal, the header is drawn over it and the pages are not drawn.
                if (evolutionscreen != null)
                {
                    evolutionscreen.DrawEvolutionScreenManager();
                    screenheader.DrawScreenHeader(AssetContainer.pointspritebatchtoplayer, AssetContainer.HUDSheet, GameFont, Vector2.Zero);
                }
                else
                {
                    screenheader.DrawScreenHeader(AssetContainer.pointspritebatchtoplayer, AssetContainer.HUDSheet, GameFont, Vector2.Zero);
                    evocubes.DrawEvoCubesHeld(new Vector2(900, 50));

                    poages.DrawEcolutionPages(GameFont, localplayer);

                    this.backbutton.DrawBackButton(false);
                    this.QuestionMarkButton.DrawTextButton(Vector2.Zero, false);
                    this.EvoPedia.DrawTextButton(Vector2.Zero, false);
                }
            }

            // The help box is drawn over either the pages or the reveal. The early return above
            // means it is never reached while the Evolutionpedia is open.
            if (this.simpletextbox != null)
            {
                this.simpletextbox.DrawSimpleTextBox();
            }
        }
    }
}
