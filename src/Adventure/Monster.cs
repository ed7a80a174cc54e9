namespace Adventure
{
class Monster
{
  public int health;//monster's health
  public int damage;//monster's damage

  //constructor
  public Monster()
  {
    health = 150;
    damage = 5;
  }
  //second constructor
  public Monster(int healthIn, int damageIn)
  {
    health = healthIn;
    damage = damageIn;
  }
}
}
