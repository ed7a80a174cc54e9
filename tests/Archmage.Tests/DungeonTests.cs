/*
 * Exercises Deck and Dungeon: the deck's mix of card types, the random layout around entrance,
 * goal and exit, the time budget, what the party can see and do from its card, and the cost of
 * moving. Most tests build small hand-placed dungeons with Game.Layout, which makes the new
 * dungeon frmMain.dungeon and puts the party on (0, 0), so CurrentCard is the card placed there.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Adventure;
using Xunit;

namespace Archmage.Tests
{
    public class DungeonTests
    {
        public DungeonTests()
        {
            // xUnit builds a new instance for each test, so every test starts from the reset
            // player and window state.
            Game.Reset();
        }

        [Fact]
        public void DungeonDeckHoldsItsHundredCards()
        {
            Deck deck = Deck.Generate(TerrainType.Dungeon);
            Assert.Equal(100, deck.cards.Count);
            Assert.Equal(20, deck.cards.Count(c => c.cardType == CardType.Trap));
            Assert.Equal(25, deck.cards.Count(c => c.cardType == CardType.Attack));
            Assert.Equal(55, deck.cards.Count(c => c.cardType != CardType.Trap && c.cardType != CardType.Attack));
            Assert.Empty(Deck.Generate(TerrainType.Forest).cards);
        }

        [Fact]
        public void LayoutStartsAtTheEntranceAndEndsOneStepPastTheGoal()
        {
            int crowded = 0;
            for (int i = 0; i < 100; i++)
            {
                Dungeon d = new Dungeon();
                Assert.Equal(CardType.Entrance, d.cards[0].cardType);
                Assert.Equal(0, d.cards[0].x);
                Assert.Equal(0, d.cards[0].y);
                Card goal = d.cards.Single(c => c.goal);
                Card exit = d.cards.Single(c => c.cardType == CardType.Exit);
                Assert.Equal(1, Math.Abs(exit.x - goal.x) + Math.Abs(exit.y - goal.y));
                // The key x * 1000 + y gives each square its own group while coordinates stay
                // small; up to nine dungeons in a hundred may still stack two cards on one square.
                if (d.cards.GroupBy(c => c.x * 1000 + c.y).Any(g => g.Count() > 1)) crowded++;
            }
            Assert.True(crowded < 10, crowded + " of 100 dungeons have two cards on one square");
        }

        [Fact]
        public void ExploreTimeIsTwoDiceAndAnHourPerCard()
        {
            Dungeon d = new Dungeon();
            d.SetExploreTime();
            // Two dice add 2 to 12 hours to one hour per card: 40 cards and a roll of 6 give 46
            // hours, and a point of no return at 23.
            Assert.InRange(d.timeLeft, d.cards.Count + 2, d.cards.Count + 12);
            Assert.Equal(d.timeLeft / 2, d.pointofnoreturn);
        }

        [Fact]
        public void SightOpensWaysOnlyFromACompletedCardOrToExploredOnes()
        {
            Card door = Game.At(CardType.Door, 0, 0);
            Card north = Game.At(CardType.Passageway, 0, -1);
            Card south = Game.At(CardType.Passageway, 0, 1);
            north.explored = true;
            // The card north of the door has been explored; the one to the south has not.
            Dungeon d = Game.Layout(door, north, south);

            d.CheckPlayerSight();
            Assert.True(south.seen);
            Assert.Contains(PlayerActions.North, door.allowedActions);
            // The party sees the unexplored south card but may not go there until the door is
            // completed, while the explored north card is open at once.
            Assert.DoesNotContain(PlayerActions.South, door.allowedActions);

            door.completed = true;
            d.CheckPlayerSight();
            Assert.Contains(PlayerActions.South, door.allowedActions);
            // Checking sight a second time must not add North again.
            Assert.Equal(1, door.allowedActions.Count(a => a == PlayerActions.North));
        }

        [Fact]
        public void SightShowsNothingFromAnUnfinishedBattle()
        {
            Card battle = Game.At(CardType.Attack, 0, 0);
            Card east = Game.At(CardType.Passageway, 1, 0);
            east.explored = true;
            Dungeon d = Game.Layout(battle, east);

            d.CheckPlayerSight();
            // Unlike the door, an unfinished battle hides even an explored neighbour.
            Assert.False(east.seen);
            Assert.DoesNotContain(PlayerActions.East, battle.allowedActions);
        }

        [Fact]
        public void IntersectionWithFewerThanThreeWaysIsACorner()
        {
            // With rooms only to the east and south, the T junction has two ways out and is
            // renamed.
            Dungeon d = Game.Layout(Game.At(CardType.TEastWest, 0, 0), Game.At(CardType.Room, 1, 0), Game.At(CardType.Room, 0, 1));
            d.CheckPlayerSight();
            Assert.Equal("Corner", d.CurrentCard.name);
        }

        [Fact]
        public void MovesChargeTheTimeOfTheCardLeftAndHalfOfTheOneReturnedTo()
        {
            Card hall = Game.At(CardType.Passageway, 0, 0);
            hall.travelTime = 1.5f;
            Card room = Game.At(CardType.Room, 0, 1);
            Dungeon d = Game.Layout(hall, room);
            frmMain.log = "old";

            d.MoveForward(Direction.South);
            // Leaving the hall costs its 1.5 hours, and arriving clears the old log.
            Assert.Equal(98.5f, d.timeLeft);
            Assert.Same(room, d.CurrentCard);
            Assert.True(room.explored);
            Assert.Equal("", frmMain.log);

            d.MoveBackward();
            Assert.Same(hall, d.CurrentCard);
            // The step back costs 0.75 in all, half of the hall's 1.5.
            Assert.Equal(97.75f, d.timeLeft);
        }
    }
}
