/*
 * Checks Player's static helpers for learning spells, keeping buffs, clamping health and stamina,
 * and casting on the dungeon's current card. Each test starts from the three level-one spells that
 * Game.Reset gives.
 */
using Xunit;

namespace Archmage.Tests
{
    public class PlayerTests
    {
        public PlayerTests()
        {
            Game.Reset();
        }

        [Fact]
        public void LearnSpellRaisesAKnownSpellAndAddsAnUnknownOne()
        {
            Spell light = Player.LearnSpell(SpellType.Light);
            Assert.Equal(2, light.level);
            // Light at level 2 gives 12, twice the 6 hours a level-one Light gives in the window
            // tests.
            Assert.Equal(12, light.GetEffect());
            // Light was already known, so the spell count stays at the three from Reset.
            Assert.Equal(3, Player.spells.Count);

            Spell fly = Player.LearnSpell(SpellType.Fly);
            Assert.Equal(1, fly.level);
            Assert.Same(fly, Player.GetSpellOfType(SpellType.Fly));
            Assert.Equal(4, Player.spells.Count);
        }

        [Fact]
        public void AddBuffReplacesABuffOfTheSameType()
        {
            Player.AddBuff(new Buff(6, 1, SpellType.Light));
            // The later buff replaces the earlier one even though its value is lower.
            Player.AddBuff(new Buff(2, 1, SpellType.Light));
            Assert.Single(Player.buffs);
            Assert.Equal(2, Player.GetBuff(SpellType.Light));
        }

        [Fact]
        public void ErodeBuffsDropsAnExpiredBuff()
        {
            Player.AddBuff(new Buff(1, 1, SpellType.Fly));
            Player.AddBuff(new Buff(3, 1, SpellType.Light));
            // Eroding by one takes Fly from 1 to 0, which removes it, and Light from 3 to 2.
            Player.ErodeBuffs(1);
            Assert.Equal(0, Player.GetBuff(SpellType.Fly));
            Assert.Equal(2, Player.GetBuff(SpellType.Light));
            Assert.Single(Player.buffs);
        }

        [Fact]
        public void HealthAndStaminaStayBetweenZeroAndTheirMaximum()
        {
            Player.hp = 100;
            Player.stamina = 150;
            // The setters clamp: 100 becomes maxHp 30 and 150 becomes maxStamina 100.
            Assert.Equal(30, Player.hp);
            Assert.Equal(100, Player.stamina);
            Player.hp = -5;
            Player.stamina -= 101;
            // Below zero both clamp to 0, whether set directly or reached by subtracting 101 from
            // 100 stamina.
            Assert.Equal(0, Player.hp);
            Assert.Equal(0, Player.stamina);
        }

        [Fact]
        public void FireballLowersAnyCardKnockOnlyADoorNeverBelowZero()
        {
            Card cliff = Game.At(CardType.Pitch, 0, 0);
            cliff.skillTest = 7;
            Game.Layout(cliff);
            // A Fireball built by type, not taken from the spell list, takes the cliff from 7 to
            // 3.
            Player.Cast(Spell.GetFromType(SpellType.Fireball));
            Assert.Equal(3, cliff.skillTest);
            Player.Cast(Player.GetSpellOfType(SpellType.Knock));
            // Knock leaves a card that is not a door untouched.
            Assert.Equal(3, cliff.skillTest);

            Card door = Game.At(CardType.Door, 0, 0);
            door.skillTest = 5;
            Game.Layout(door);
            Player.Cast(Player.GetSpellOfType(SpellType.Knock));
            // Knock takes a door of 5 down to 0, not below.
            Assert.Equal(0, door.skillTest);
        }
    }
}
