/*
 * Holds two small data types: a shop entry with a name, a gold cost and an arbitrary tag, and a
 * timed spell effect that Player adds, counts down and removes.
 */
namespace Archmage
{
    public class StoreItem
    {
        public string name;
        public int cost;
        public object tag;

        public StoreItem(string _name, int _cost, object _tag)
        {
            this.tag = _tag;
            this.name = _name;
            this.cost = _cost;
        }

        /// <summary>
        /// Formats the name followed by the cost, for example "Rope - (5gp)".
        /// </summary>
        public override string ToString()
        {
            return string.Format("{0} - ({1}gp)", name, cost);
        }

    }

    public class Buff
    {
        public float time;
        public int level;
        public SpellType type;

        public Buff(float _time, int _level, SpellType _type)
        {
            time = _time;
            level = _level;
            type = _type;
        }
    }
}
