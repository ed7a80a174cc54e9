/*
 * Holds the one player's state in static fields shared across the game: position, clamped health
 * and stamina, gold, known spells and active buffs. Cast spends stamina, then either starts a
 * timed buff or lowers the current card's skill test, and plays a sound. Buffs are kept one per
 * spell type; ErodeBuffs counts them down and GetBuff reads what remains.
 */
using System.Collections.Generic;
using Defiance;

namespace Archmage
{
    public static class Player
    {
        public static int x;
        public static int y;

        static float _hp;
        static float _stamina;

        /// <summary>
        /// Every assignment is clamped to 0 through maxHp; changing maxHp later does not re-clamp
        /// the stored value.
        /// </summary>
        public static float hp
        {
            get
            {
                return _hp;
            }
            set
            {
                _hp = value;
                if (_hp > maxHp)
                    _hp = maxHp;
                if (_hp < 0)
                    _hp = 0;
            }
        }

        /// <summary>
        /// Clamped like hp, so spending more than is left leaves 0.
        /// </summary>
        public static float stamina
        {
            get
            {
                return _stamina;
            }
            set
            {
                _stamina = value;
                if (_stamina > maxStamina)
                    _stamina = maxStamina;
                if (_stamina < 0)
                    _stamina = 0;
            }
        }


        public static float maxHp;
        public static float maxStamina;

        public static float gold;
        public static List<Buff> buffs = new List<Buff>();
        public static List<Spell> spells = new List<Spell>();

        public static bool alive = true;
        public static bool posion = false;

        public static List<string> wounds = new List<string>();

        /// <summary>
        /// maxHp and maxStamina must be set before hp and stamina, because the setters clamp to
        /// them and would otherwise clamp to 0.
        /// </summary>
        static Player()
        {
            maxHp = 30;
            maxStamina = 100;
            hp = maxHp;
            stamina = maxStamina;
            gold = 0;
            spells.Add(new ArcaneBolt(1));
            spells.Add(new Light(1));
            spells.Add(new Knock(1));
        }

        public static bool KnowsSpell(SpellType type)
        {
            foreach (Spell s in spells)
            {
                if (s.type == type)
                    return true;
            }
            return false;
        }

        public static Spell GetSpellOfType(SpellType type)
        {
            foreach (Spell s in spells)
            {
                if (s.type == type)
                    return s;
            }
            return null;
        }

        /// <summary>
        /// For a known spell, raises its level and recomputes its values; otherwise it adds a new
        /// level 1 spell. For example, learning Light again at level 1 gives level 2 with effect
        /// 12.
        /// </summary>
        public static Spell LearnSpell(SpellType s)
        {
            Spell newSpell = GetSpellOfType(s);
            if (newSpell != null)
            {
                newSpell.level += 1;
                newSpell.SetByLevel();
            }
            else
            {
                newSpell = Spell.GetFromType(s);
                spells.Add(newSpell);
            }
            return newSpell;
        }

        public static void Cast(Spell s)
        {
            stamina -= s.GetStaminaCost();
            // These buffs last the spell's effect, so level 1 Light gives a buff of 6.
            if (s.type == SpellType.Light || s.type == SpellType.DetectTraps || s.type == SpellType.DetectMagic)
            {
                AddBuff(new Buff(s.GetEffect(), s.level, s.type));
            }
            if (s.type == SpellType.WaterBreathing || s.type == SpellType.Featherfall || s.type == SpellType.Fly)
            {
                // These buffs get a fixed 0.5 duration at any level.
                AddBuff(new Buff(.5f, s.level, s.type));
            }
            // Fireball lowers any current card's skill test, while Knock lowers it only on a Door
            // card; level 2 Knock on a test of 25 leaves 5.
            if (s.type == SpellType.Fireball || (s.type == SpellType.Knock && Adventure.frmMain.dungeon.CurrentCard.cardType == CardType.Door))
                Adventure.frmMain.dungeon.CurrentCard.skillTest -= (int)s.effect;
            // Keeps a strong spell from pushing the test below 0.
            if (Adventure.frmMain.dungeon.CurrentCard.skillTest < 0)
                Adventure.frmMain.dungeon.CurrentCard.skillTest = 0;
            Defiance.Sound.Play("magic" + utility.RandomRange(1, 3) + ".wav");
        }

        /// <summary>
        /// Replaces any buff of the same type, so recasting resets its duration instead of
        /// stacking. The break stops enumeration right after the list is changed.
        /// </summary>
        public static void AddBuff(Buff newBuff)
        {
            foreach (Buff b in Player.buffs)
            {
                if (b.type == newBuff.type)
                {
                    Player.buffs.Remove(b);
                    break;
                }
            }
            Player.buffs.Add(newBuff);
        }

        public static void ErodeBuffs(float time)
        {
            // Expired buffs are collected first and removed after the loop, because removing them
            // while enumerating the list would throw.
            List<Buff> remove = new List<Buff>();
            foreach (Buff b in buffs)
            {
                b.time -= time;
                if (b.time <= 0)
                    remove.Add(b);
            }

            foreach (Buff b in remove)
            {
                buffs.Remove(b);
            }
        }

        /// <summary>
        /// Returns the remaining time of the first buff of that type, or 0 when there is none, so a
        /// positive result also means the buff is active.
        /// </summary>
        public static float GetBuff(SpellType type)
        {
            foreach (Buff b in buffs)
            {
                if (b.type == type)
                    return b.time;
            }
            return 0;
        }

        public static int SkillCheck()
        {
            return utility.D6x2();
        }

    }

}
