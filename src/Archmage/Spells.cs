/*
 * Defines the spell kinds and the spell classes the player learns and casts. Each subclass
 * constructor sets name, type, level and usually a base stamina cost, then calls SetByLevel to
 * compute the values that depend on level. Player.LearnSpell calls SetByLevel again after raising
 * the level. Player.Cast reads the cost and effect, using the effect either as a buff duration or
 * as the amount taken off a card's skill test. GetFromType builds a level 1 instance of a type,
 * and GenerateRandomSpell picks one at random.
 */
using System.Linq;
using System.Collections.Generic;
using Defiance;

namespace Archmage
{
    public enum SpellType
    {
        Light,
        Knock,
        DetectTraps,
        ArcaneShield,
        ArcaneBolt,
        Fireball,
        WaterBreathing,
        Fly,
        Featherfall,
        DetectMagic
    }

    public abstract class Spell
    {
        /// <summary>
        /// Public so that Player.LearnSpell can raise it before calling SetByLevel.
        /// </summary>
        public int level;
        /// <summary>
        /// Stamina spent per cast, read through GetStaminaCost; some subclasses lower it as level
        /// rises.
        /// </summary>
        protected float stamina;
        public SpellType type;
        public string name;
        /// <summary>
        /// Its meaning depends on the spell: hours of buff duration, force against a door, or
        /// combat strength. Spells that never set it keep 0.
        /// </summary>
        public float effect;

        /// <summary>
        /// Must recompute every field that depends on level; it runs in each constructor and again
        /// after every level gain.
        /// </summary>
        public abstract void SetByLevel();

        public float GetEffect()
        {
            return effect;
        }

        public float GetStaminaCost()
        {
            return stamina;
        }

        public virtual string GetHelpText()
        {
            return "";
        }

        public static SpellType GetRandomSpellType()
        {

            // Fireball is left out of this list, so random spells never yield it.
            List<SpellType> types = new List<SpellType>();
            types.Add(SpellType.ArcaneBolt);
            types.Add(SpellType.ArcaneShield);
            types.Add(SpellType.DetectTraps);
            types.Add(SpellType.Featherfall);
            types.Add(SpellType.Fly);
            types.Add(SpellType.Knock);
            types.Add(SpellType.Light);
            types.Add(SpellType.DetectMagic);
            types.Add(SpellType.WaterBreathing);
            return utility.ChooseOne<SpellType>(types);
        }

        public static Spell GenerateRandomSpell()
        {
            return GetFromType(GetRandomSpellType());
        }

        /// <summary>
        /// Always builds a level 1 instance. Every SpellType has a case, so null comes back only
        /// for a value outside the enum.
        /// </summary>
        public static Spell GetFromType(SpellType st)
        {
            Spell s = null;
            switch (st)
            {
                case SpellType.ArcaneBolt:
                    s = new ArcaneBolt(1);
                    break;
                case SpellType.ArcaneShield:
                    s = new ArcaneShield(1);
                    break;
                case SpellType.DetectTraps:
                    s = new DetectTraps(1);
                    break;
                case SpellType.Featherfall:
                    s = new Featherfall(1);
                    break;
                case SpellType.Fireball:
                    s = new Fireball(1);
                    break;
                case SpellType.Fly:
                    s = new Fly(1);
                    break;
                case SpellType.Knock:
                    s = new Knock(1);
                    break;
                case SpellType.Light:
                    s = new Light(1);
                    break;
                case SpellType.WaterBreathing:
                    s = new WaterBreathing(1);
                    break;
                case SpellType.DetectMagic:
                    s = new DetectMagic(1);
                    break;
                default:
                    break;
            }
            return s;
        }
    }

    class DetectMagic : Spell
    {
        public DetectMagic(int l)
        {
            // The display name differs from the SpellType name DetectMagic.
            name = "Detect Items";
            level = l;
            type = Archmage.SpellType.DetectMagic;
            stamina = 8;
            SetByLevel();
        }
        /// <summary>
        /// Sets the buff duration in hours: 1, 3, then 6 for level 3 and up.
        /// </summary>
        public override void SetByLevel()
        {
            if (level == 1)
                effect = 1;
            if (level == 2)
                effect = 3;
            if (level >= 3)
                effect = 6;
        }
        public override string GetHelpText()
        {
            return string.Format("Improves chance of finding valuable items when searching rooms. Lasts for {0} hours.", effect);
        }
    }

    class Featherfall : Spell
    {
        public Featherfall(int l)
        {
            name = "Featherfall";
            level = l;
            type = Archmage.SpellType.Featherfall;
            stamina = 5;
            SetByLevel();
        }
        /// <summary>
        /// Only the stamina cost changes with level: 5, then 3, then 1. Effect stays 0, and
        /// Player.Cast gives this buff a fixed 0.5 duration.
        /// </summary>
        public override void SetByLevel()
        {
            if (level == 2)
                stamina = 3;
            if (level == 3)
                stamina = 1;
        }
        public override string GetHelpText()
        {
            return string.Format("No damage from falling no matter the height. Additional levels reduce stamina cost.");
        }
    }

    class Fireball : Spell
    {
        public Fireball(int l)
        {
            name = "Fireball";
            type = Archmage.SpellType.Fireball;
            level = l;
            stamina = 5;
            SetByLevel();
        }

        /// <summary>
        /// Player.Cast subtracts this from the current card's skill test: 4, 6, then 8 for level 3
        /// and up.
        /// </summary>
        public override void SetByLevel()
        {
            if (level == 1)
                effect = 4;
            if (level == 2)
                effect = 6;
            if (level >= 3)
                effect = 8;
        }

        public override string GetHelpText()
        {
            return string.Format("Expensive spell that causes explosive heat damage. Can be used against enemies and doors. Combat effectiveness {0}", effect);
        }
    }

    class Fly : Spell
    {
        public Fly(int l)
        {
            name = "Fly";
            level = l;
            type = Archmage.SpellType.Fly;
            stamina = 8;
            SetByLevel();
        }
        /// <summary>
        /// Nothing here depends on level; the height in GetHelpText is level times 10, for example
        /// 20ft at level 2.
        /// </summary>
        public override void SetByLevel()
        {

        }
        public override string GetHelpText()
        {
            return string.Format("Instead of climbing, can move vertically up to {0}ft. No chance of falling.", level * 10);
        }
    }

    public class Knock : Spell
    {
        public Knock(int l)
        {
            name = "Knock";
            level = l;
            type = Archmage.SpellType.Knock;
            stamina = 5;
            SetByLevel();
        }

        /// <summary>
        /// The force Player.Cast subtracts from a door's skill test: 10, 20, then 30.
        /// </summary>
        public override void SetByLevel()
        {
            if (level == 1)
                effect = 10;
            if (level == 2)
                effect = 20;
            if (level >= 3)
                effect = 30;
        }

        public override string GetHelpText()
        {
            return string.Format("Applies {0} force lowering a doors resistance.  Always opens secret doors.", effect);
        }
    }

    public class ArcaneBolt : Spell
    {
        public ArcaneBolt(int l)
        {
            name = "Arcane Bolt";
            level = 1;
            type = SpellType.ArcaneBolt;
            SetByLevel();
        }
        /// <summary>
        /// Stamina is set here rather than in the constructor, so the cost is 3 at every level;
        /// effect goes 2, 4, 6.
        /// </summary>
        public override void SetByLevel()
        {
            stamina = 3;
            if (level == 1)
                effect = 2;
            if (level == 2)
                effect = 4;
            if (level >= 3)
                effect = 6;
        }
        public override string GetHelpText()
        {
            return string.Format("Precision attack spell for combat. Cannot be used on doors. {0} attack power.", effect);
        }
    }

    class ArcaneShield : Spell
    {
        public ArcaneShield(int l)
        {
            name = "Arcane Shield";
            level = l;
            type = SpellType.ArcaneShield;
            stamina = 2;
            SetByLevel();
        }
        public override void SetByLevel()
        {
            // Effect is stored as a negative number, from -1 at level 1 down to -3 at level 3, since
            // it is added to the damage; the help text prints its size.
            if (level == 1)
                effect = -1;
            if (level == 2)
                effect = -2;
            if (level == 3)
                effect = -3;
        }
        public override string GetHelpText()
        {
            return string.Format("Reduces damage recieved in combat by {0} (minimum of 1).", -effect);
        }
    }

    class DetectTraps : Spell
    {
        public DetectTraps(int l)
        {
            name = "Detect Traps";
            level = l;
            type = SpellType.DetectTraps;
            stamina = 8;
            SetByLevel();
        }
        /// <summary>
        /// Buff duration in hours: 3, 6, then 9.
        /// </summary>
        public override void SetByLevel()
        {
            if (level == 1)
                effect = 3;
            if (level == 2)
                effect = 6;
            if (level >= 3)
                effect = 9;
        }
        public override string GetHelpText()
        {
            return string.Format("Improves chance of detecting and bypassing a trap for {0} hours.", effect);
        }
    }

    class WaterBreathing : Spell
    {
        public WaterBreathing(int l)
        {
            name = "Water Breathing";
            level = l;
            type = SpellType.WaterBreathing;
            SetByLevel();
        }
        /// <summary>
        /// The constructor sets no base cost, so this method is the only source of stamina: 20, 12,
        /// then 5 as level rises.
        /// </summary>
        public override void SetByLevel()
        {
            if (level == 1)
                stamina = 20;
            if (level == 2)
                stamina = 12;
            if (level == 3)
                stamina = 5;
        }
        public override string GetHelpText()
        {
            return string.Format("Allows caster to breath underwater. Additional levels reduces stamina cost.");
        }
    }

    public class Light : Spell
    {
        public Light(int l)
        {
            name = "Arcane Light";
            level = l;
            type = SpellType.Light;
            stamina = 8;
            SetByLevel();
        }

        /// <summary>
        /// Buff duration in hours, which Player.Cast uses directly: 6, 12, then 18 from level 3 on.
        /// </summary>
        public override void SetByLevel()
        {
            if (level == 1)
                effect = 6;
            if (level == 2)
                effect = 12;
            if (level >= 3)
                effect = 18;
        }
        public override string GetHelpText()
        {
            return string.Format("A magical light providing Dim illumination for {0} hours. Necessary for survival underground. Works underwater.", effect);
        }
    }
}
