/*
 * Each test drives frmMain.DoAction against a tiny dungeon of one or two cards, then reads back
 * card flags, Player fields, the dungeon's hours and the static log text. Player, frmMain.dungeon
 * and frmMain.log are static, so state would leak between tests without the reset in the
 * constructor. The assertions assume a party that starts at 30 health with no gold, buffs or
 * poison.
 */
using System;
using System.Linq;
using System.Text.RegularExpressions;
using Adventure;
using Xunit;

namespace Archmage.Tests
{
    // Each action goes through the window's own handler; skillTest 0 forces a success, 99 a failure.
    public class ActionTests : IDisposable
    {
        readonly frmMain form;

        public ActionTests()
        {
            // Reset comes before the window because frmMain's constructor already reads Player to
            // draw the village and status.
            Game.Reset();
            form = new frmMain();
        }

        public void Dispose()
        {
            // Disposing the window leaves the static game state alone; the next test's constructor
            // resets it.
            form.Dispose();
        }

        // The card under test at (0, 0), with an unexplored passage to its south.
        Dungeon On(Card card)
        {
            Dungeon d = Game.Layout(card, Game.At(CardType.Passageway, 0, 1));
            // As in EnterDungeon, sight is checked once after layout, so the start card's allowed
            // moves exist before any action.
            d.CheckPlayerSight();
            return d;
        }

        static Card Test(CardType type, int skillTest)
        {
            Card c = Game.At(type, 0, 0);
            c.skillTest = skillTest;
            return c;
        }

        static void Buff(SpellType type)
        {
            Player.AddBuff(new Buff(1, 1, type));
        }

        [Fact]
        public void OpenCompletesTheDoorAndOpensItsWaysOrTheDoorHolds()
        {
            Card door = Test(CardType.Door, 99);
            On(door);
            // With skillTest 99, Check fails on an uncompleted card, so the door stays shut and
            // South stays closed.
            form.DoAction(PlayerActions.Open);
            Assert.False(door.completed);
            Assert.DoesNotContain(PlayerActions.South, door.allowedActions);
            Assert.Contains("holds", frmMain.log);

            // On the same card a test of 0 lets the roll pass; Complete then rechecks sight, which
            // adds South.
            door.skillTest = 0;
            form.DoAction(PlayerActions.Open);
            Assert.True(door.completed);
            Assert.Contains(PlayerActions.South, door.allowedActions);
        }

        [Fact]
        public void FailedClimbHurtsUnlessFeatherfall()
        {
            Card cliff = Test(CardType.Pitch, 99);
            On(cliff);
            form.DoAction(PlayerActions.Climb);
            Assert.False(cliff.completed);
            // A failed climb with neither Fly nor Featherfall costs one D6, so 30 health falls to
            // between 24 and 29.
            Assert.InRange(Player.hp, 24, 29);

            Player.hp = 30;
            Buff(SpellType.Featherfall);
            form.DoAction(PlayerActions.Climb);
            // Featherfall turns the fall into a float with no damage, yet the cliff is still not
            // completed.
            Assert.Equal(30, Player.hp);
            Assert.False(cliff.completed);
        }

        [Fact]
        public void FlyClimbsAtOnce()
        {
            Card cliff = Test(CardType.Pitch, 99);
            On(cliff);
            Buff(SpellType.Fly);
            form.DoAction(PlayerActions.Climb);
            // Fly completes the cliff before any roll is made, so even an unreachable test is
            // passed.
            Assert.True(cliff.completed);
        }

        [Fact]
        public void FailedSwimCostsAnHourAndWaterBreathingSwimsAtOnce()
        {
            Card pool = Test(CardType.Pool, 99);
            Dungeon d = On(pool);
            form.DoAction(PlayerActions.Swim);
            Assert.False(pool.completed);
            // A failed swim passes one hour; the assertion expects the laid-out dungeon to start
            // with 100.
            Assert.Equal(99, d.timeLeft);

            Buff(SpellType.WaterBreathing);
            form.DoAction(PlayerActions.Swim);
            Assert.True(pool.completed);
        }

        [Fact]
        public void FailedJumpKillsUnlessFeatherfall()
        {
            Card gap = Test(CardType.Gap, 99);
            On(gap);
            Buff(SpellType.Featherfall);
            form.DoAction(PlayerActions.Jump);
            Assert.True(Player.alive);
            // Featherfall is only consulted after the roll fails, so the party keeps full health.
            Assert.Equal(30, Player.hp);

            Player.buffs.Clear();
            form.DoAction(PlayerActions.Jump);
            Assert.False(Player.alive);
            // Without it TakeDamage removes all of Player.hp, leaving exactly 0 and clearing
            // alive.
            Assert.Equal(0, Player.hp);
        }

        [Fact]
        public void WonBattleIsCompleted()
        {
            Card battle = Test(CardType.Attack, 0);
            On(battle);
            Assert.DoesNotContain(PlayerActions.South, battle.allowedActions);
            form.DoAction(PlayerActions.Fight);
            Assert.True(battle.completed);
            Assert.Contains(PlayerActions.South, battle.allowedActions);

            float hp = Player.hp;
            battle.skillTest = 99;
            // Check passes a completed card whatever the roll, so the second fight is won too and
            // nobody strikes.
            form.DoAction(PlayerActions.Fight);
            Assert.Equal(hp, Player.hp);
            Assert.True(battle.completed);
            Assert.Equal(2, Regex.Matches(frmMain.log, "You win the battle").Count);
        }

        [Fact]
        public void LostBattleLetsEachEnemyStrikeForAtLeastOneThroughTheShield()
        {
            Spell shield = Spell.GetFromType(SpellType.ArcaneShield);
            // After the shield's effect is added, each strike's damage is floored at 1; the test
            // expects exactly one point per strike.
            shield.level = 3;
            shield.SetByLevel();
            Player.spells.Add(shield);
            Card battle = Test(CardType.Attack, 99);
            battle.enemy = EnemyType.Orc;
            battle.enemyCount = 20;
            On(battle);

            form.DoAction(PlayerActions.Fight);
            int strikes = Regex.Matches(frmMain.log, "strikes you").Count;
            Assert.False(battle.completed);
            // Each of the 20 orcs strikes only if its attack beats the party's roll, so the count
            // varies.
            Assert.InRange(strikes, 1, 20);
            Assert.Equal(30 - strikes, Player.hp);
        }

        [Fact]
        public void RunReturnsToTheCardBefore()
        {
            Dungeon d = Game.Layout(Game.At(CardType.Entrance, 0, 0), Test(CardType.Attack, 99));
            d.cards[1].x = 1;
            d.CheckPlayerSight();
            form.DoAction(PlayerActions.East);
            Assert.Equal(1, Player.x);

            // Run uses MoveBackward, which returns to the previous card instead of stepping in a
            // direction.
            form.DoAction(PlayerActions.Run);
            Assert.Equal(0, Player.x);
            Assert.Same(d.cards[0], d.CurrentCard);
        }

        [Fact]
        public void SearchFindsTreasureOnce()
        {
            Card room = Game.At(CardType.Room, 0, 0);
            room.treasure = 10;
            room.searchTime = 2;
            Dungeon d = On(room);

            form.DoAction(PlayerActions.Search);
            float gold = Player.gold;
            // Search multiplies treasure 10 by a D6, so the gold is a multiple of ten from 10 to
            // 60.
            Assert.Contains(gold, new float[] { 10, 20, 30, 40, 50, 60 });
            Assert.Equal(98, d.timeLeft);
            Assert.True(room.searched);

            // The searched flag makes a second search return at once, with no gold and no hours
            // spent.
            form.DoAction(PlayerActions.Search);
            Assert.Equal(gold, Player.gold);
            Assert.Equal(98, d.timeLeft);
        }

        [Fact]
        public void DrinkHealsEndsPoisonAndIsUsedUp()
        {
            Card fountain = Game.At(CardType.Passageway, 0, 0);
            fountain.decorator = DecoratorType.Fountain;
            fountain.AddAction(PlayerActions.Drink);
            On(fountain);
            Player.hp = 20;
            Player.posion = true;

            form.DoAction(PlayerActions.Drink);
            // Drink adds one D6 to 20 health with no check against maxHp.
            Assert.InRange(Player.hp, 21, 26);
            Assert.False(Player.posion);
            Assert.Equal(DecoratorType.Nothing, fountain.decorator);
            Assert.DoesNotContain(PlayerActions.Drink, fountain.allowedActions);
        }

        // The party steps east from the entrance onto the card under test.
        Card Arrive(Card card)
        {
            card.x = 1;
            Dungeon d = Game.Layout(Game.At(CardType.Entrance, 0, 0), card);
            d.CheckPlayerSight();
            // MoveParty settles traps, money and gas on arrival, before the test reads the card.
            form.DoAction(PlayerActions.East);
            Assert.Same(card, d.CurrentCard);
            return card;
        }

        [Fact]
        public void UndodgedTrapHurtsAndIsThenCompleted()
        {
            Card trap = Arrive(Test(CardType.Trap, 99));
            Assert.InRange(Player.hp, 26, 29);
            Assert.True(trap.completed);
            // Complete runs even after the trap hits, so the way back west opens.
            Assert.Contains(PlayerActions.West, trap.allowedActions);
        }

        [Fact]
        public void DetectTrapsPassesTheTrapSafely()
        {
            Buff(SpellType.DetectTraps);
            Card trap = Arrive(Test(CardType.Trap, 99));
            Assert.Equal(30, Player.hp);
            Assert.True(trap.completed);
        }

        [Fact]
        public void MoneyIsPickedUpAndUsedUp()
        {
            Card hall = Game.At(CardType.Passageway, 0, 0);
            hall.decorator = DecoratorType.Money;
            Arrive(hall);
            Assert.InRange(Player.gold, 1, 6);
            Assert.Equal(DecoratorType.Nothing, hall.decorator);
        }

        [Fact]
        public void FailedCheckAgainstTheGasPoisons()
        {
            Card hall = Test(CardType.Passageway, 99);
            hall.decorator = DecoratorType.Posion;
            Arrive(hall);
            // Gas poisons only when the arrival roll falls below skillTest, which 99 guarantees.
            Assert.True(Player.posion);
        }
    }
}
