/*
 * Menu stores up to nine command words and prints them. Values holds static game state shared by
 * the program: player health and damage, position, name and twelve area discovery flags. AreaCheck
 * turns a position label into a true area flag. Map later reads those flags to draw three bands of
 * a castle map plus a fixed street row. CombatMain reads Values.damage and Values.name and lowers
 * Values.health. REVEALMAP and HIDEMAP set every flag at once.
 */
using System;

namespace Adventure
{
//class to store user selection menus
class Menu{
	/// <summary>
	/// Option fields are public, and any slot the chosen constructor skips stays null. DisplayMenu
	/// still prints such a slot as an empty line, because Console.WriteLine writes only a line
	/// break for a null string.
	/// </summary>
	public string option1;
	public string option2;
	public string option3;
	public string option4;
	public string option5;
	public string option6;
	public string option7;
	public string option8;
	public string option9;

  //constructor
	public Menu()
	{
		// This builds the movement menu: four compass words, then map and look, with quit in slot
		// nine. Option7 and option8 stay null, so DisplayMenu shows two blank lines between look
		// and quit.
		option1 = "north";
		option2 = "south";
		option3 = "east";
		option4 = "west";
		option5 = "map";
		option6 = "look";
		option9 = "quit";
	}

  //Diffent menu types
	public Menu(string o1, string o2, string o3)
	{
		// The shorter constructors fill only the first three, four or five slots, and the rest
		// stay null. A three-option menu matches DisplayMainMenu, which prints exactly those
		// three. DisplayMenu on the same menu would print six empty lines after them.
		option1 = o1;
		option2 = o2;
		option3 = o3;
	}
	public Menu(string o1, string o2, string o3, string o4)
	{
		option1 = o1;
		option2 = o2;
		option3 = o3;
		option4 = o4;
	}
	public Menu(string o1, string o2, string o3, string o4, string o5)
	{
		option1 = o1;
		option2 = o2;
		option3 = o3;
		option4 = o4;
		option5 = o5;
	}
  //function to show the main menu options
  public void DisplayMainMenu()
  {
    // The leading line break puts one blank line before the list. If option1 is null, the
    // concatenation still yields that line break alone.
    Console.WriteLine("\n" + this.option1);
    Console.WriteLine(this.option2);
    Console.WriteLine(this.option3);
  }
  //function to show all the options
  public void DisplayMenu()
  {
    // Two line breaks come first, then all nine slots in order, one per line, whether they are set
    // or null.
    Console.WriteLine("\n\n" + this.option1);
    Console.WriteLine(this.option2);
    Console.WriteLine(this.option3);
    Console.WriteLine(this.option4);
    Console.WriteLine(this.option5);
    Console.WriteLine(this.option6);
    Console.WriteLine(this.option7);
    Console.WriteLine(this.option8);
    Console.WriteLine(this.option9);
  }
}
	/// <summary>
	/// Every member is static, so one copy of this state lasts the whole run and is shared by
	/// menus, map views and fights. Within this class, only REVEALMAP and HIDEMAP change more than
	/// one flag at once.
	/// </summary>
	class Values{
	// Area Locks
	public static bool Area0 = false;//Library
	/// <summary>
	/// Area flags start false and become true through AreaCheck. Within this class they return to
	/// false only through HIDEMAP. Map consults Area0 to Area8, Area10 and Area11; it never reads
	/// Area9.
	/// </summary>
	public static bool Area1 = false;//Forest
	public static bool Area2 = false;//Bedroom
	public static bool Area3 = false;//West Hallway
	public static bool Area4 = false;//Courtyard
	public static bool Area5 = false;//East Hallway
	public static bool Area6 = false;//West Street
	public static bool Area7 = false;//Front Entrance
	public static bool Area8 = false;//East Street
	public static bool Area9 = false;//South Street
	public static bool Area10 = false;//Basement
	public static bool Area11 = false;//Secret Entrance

	//User Health/Damage
	public static int health = 300;
	/// <summary>
	/// CombatMain uses health (300) and damage (10) as the player's numbers. Damage sets every
	/// ability's hit, and health is lowered in place. Because the field is static, losses stay in
	/// effect for any later fight unless something assigns health again.
	/// </summary>
	public static int damage = 10;
	/// <summary>
	/// TimeRemaining has no initializer, so it starts at 0 like any static int.
	/// </summary>
	public static int TimeRemaining;
	/// <summary>
	/// Attack starts at 0, and NOCOMBAT is the only method in this class that changes it.
	/// </summary>
	public static int attack = 0;
  public static int position;
  /// <summary>
  /// AreaCheck reads its own parameter of the same name rather than this field, so calling
  /// AreaCheck neither consults nor updates positionS.
  /// </summary>
  public static string positionS;
  /// <summary>
  /// Name starts null until assigned, and CombatMain inserts it into its messages.
  /// </summary>
  public static string name;
	
  /// <summary>
  /// Clears the console, then stacks three bands of ASCII art: a top band (Library, Forest,
  /// Bedroom, Basement), a middle band (hallways, Courtyard, Passage) and a street band. It always
  /// finishes with the South Street band and a closing border. Each band's if/else chain covers
  /// every true/false combination of the flags it tests, so exactly one picture per band is
  /// printed. An undiscovered room is drawn as solid | fill.
  /// </summary>
  public static void Map()//function to print the current map
  {
    Console.Clear();
    // The first band's 16 branches cover all combinations of Area0, Area1, Area2 and Area10. For
    // example, Library and Bedroom found with Forest and Basement not found matches the Area0 &&
    // !Area1 && Area2 && !Area10 branch. That branch draws only those two labels.
    if(!Area0 && !Area1 && !Area2 && !Area10)
			{
				Console.Write("-------------------------------------------------\n|||||||||||||||||||||||||||||||||||||||||||||||||\n|||||||||||||||||||||||||||||||||||||||||||||||||\n|||||||||||||||||||||||||||||||||||||||||||||||||\n|||||||||||||||||||||||||||||||||||||||||||||||||\n|||||||||||||||||||||||||||||||||||||||||||||||||\n");
			}
			else if(Area0 && !Area1 && !Area2 && !Area10)
			{
				Console.Write("-------------------------------------------------\n|           |||||||||||||||||||||||||||||||||||||\n|           |||||||||||||||||||||||||||||||||||||\n|  Library  |||||||||||||||||||||||||||||||||||||\n|           |||||||||||||||||||||||||||||||||||||\n|           |||||||||||||||||||||||||||||||||||||\n");
			}
			else if(Area0 && Area1 && !Area2 && !Area10)
			{
				Console.Write("-------------------------------------------------\n|           |           |||||||||||||||||||||||||\n|           |           |||||||||||||||||||||||||\n|  Library  |  Forest   |||||||||||||||||||||||||\n|           |           |||||||||||||||||||||||||\n|           |           |||||||||||||||||||||||||\n");
			}
			else if(Area0 && Area1 && Area2 && !Area10)
			{
				Console.Write("-------------------------------------------------\n|           |           |           |||||||||||||\n|           |           |           -||||||||||||\n|  Library  |  Forest   |  Bedroom   ||||||||||||\n|           |           |           -||||||||||||\n|           |           |           |||||||||||||\n");
			}
			else if(Area0 && Area1 && Area2 && Area10)
			{
				Console.Write("-------------------------------------------------\n|           |           |           |           |\n|           |           |           -           |\n|  Library  |  Forest   |  Bedroom    Basement  |\n|           |           |           -           |\n|           |           |           |           |\n");
			}
			else if(!Area0 && Area1 && Area2 && Area10)
			{
				Console.Write("-------------------------------------------------\n|||||||||||||           |           |           |\n|||||||||||||           |           -           |\n|||||||||||||  Forest   |  Bedroom    Basement  |\n|||||||||||||           |           -           |\n|||||||||||||           |           |           |\n");
			}
			else if(Area0 && !Area1 && Area2 && Area10)
			{
				Console.Write("-------------------------------------------------\n|           |||||||||||||           |           |\n|           |||||||||||||           -           |\n|  Library  |||||||||||||  Bedroom    Basement  |\n|           |||||||||||||           -           |\n|           |||||||||||||           |           |\n");
			}
			else if(!Area0 && !Area1 && Area2 && Area10)
			{
				Console.Write("-------------------------------------------------\n|||||||||||||||||||||||||           |           |\n|||||||||||||||||||||||||           -           |\n|||||||||||||||||||||||||  Bedroom    Basement  |\n|||||||||||||||||||||||||           -           |\n|||||||||||||||||||||||||           |           |\n");
			}
			else if(!Area0 && Area1 && !Area2 && Area10)
			{
				Console.Write("-------------------------------------------------\n|||||||||||||           |||||||||||||           |\n|||||||||||||           |||||||||||||           |\n|||||||||||||  Forest   ||||||||||||| Basement  |\n|||||||||||||           |||||||||||||           |\n|||||||||||||           |||||||||||||           |\n");
			}
			else if(!Area0 && !Area1 && !Area2 && Area10)
			{
				Console.Write("-------------------------------------------------\n|||||||||||||||||||||||||||||||||||||           |\n|||||||||||||||||||||||||||||||||||||           |\n||||||||||||||||||||||||||||||||||||| Basement  |\n|||||||||||||||||||||||||||||||||||||           |\n|||||||||||||||||||||||||||||||||||||           |\n");
			}
			else if(!Area0 && Area1 && Area2 && !Area10)
			{
				Console.Write("-------------------------------------------------\n|||||||||||||           |           |||||||||||||\n|||||||||||||           |           -||||||||||||\n|||||||||||||  Forest   |  Bedroom   ||||||||||||\n|||||||||||||           |           -||||||||||||\n|||||||||||||           |           |||||||||||||\n");
			}
			else if(Area0 && !Area1 && Area2 && !Area10)
			{
				Console.Write("-------------------------------------------------\n|           |||||||||||||           |||||||||||||\n|           |||||||||||||           -||||||||||||\n|  Library  |||||||||||||  Bedroom   ||||||||||||\n|           |||||||||||||           -||||||||||||\n|           |||||||||||||           |           |\n");
			}
			else if(!Area0 && !Area1 && Area2 && !Area10)
			{
				Console.Write("-------------------------------------------------\n|||||||||||||||||||||||||           |||||||||||||\n|||||||||||||||||||||||||           -||||||||||||\n|||||||||||||||||||||||||  Bedroom   ||||||||||||\n|||||||||||||||||||||||||           -||||||||||||\n|||||||||||||||||||||||||           |||||||||||||\n");
			}
			else if(!Area0 && Area1 && !Area2 && !Area10)
			{
				Console.Write("-------------------------------------------------\n|||||||||||||           ||||||||||||||||||||||||||\n|||||||||||||           ||||||||||||||||||||||||||\n|||||||||||||  Forest   ||||||||||||||||||||||||||\n|||||||||||||           ||||||||||||||||||||||||||\n|||||||||||||           ||||||||||||||||||||||||||\n");
			}
			else if(Area0 && !Area1 && !Area2 && Area10)
			{
				Console.Write("-------------------------------------------------\n|           |||||||||||||||||||||||||           |\n|           |||||||||||||||||||||||||           |\n|  Library  ||||||||||||||||||||||||| Basement  |\n|           |||||||||||||||||||||||||           |\n|           |||||||||||||||||||||||||           |\n");
			}
			else if(Area0 && Area1 && !Area2 && Area10)
			{
				Console.Write("-------------------------------------------------\n|           |           |||||||||||||           |\n|           |           |||||||||||||           |\n|  Library  |  Forest   ||||||||||||| Basement  |\n|           |           |||||||||||||           |\n|           |           |||||||||||||           |\n");
			}
			// In the second band, Area3, Area4 and Area5 choose the hallway and courtyard cells.
			// Area10 adds a door gap near the right end of the top border, and Area11 fills the
			// rightmost cell with Passage. Branches that test Area11 as true ignore Area10, so the
			// 24 branches together cover all 32 combinations.
			if(!Area3 && !Area4 && !Area5 && !Area11 && !Area10)
			{
				Console.Write("-------------------------------------------------\n|||||||||||||||||||||||||||||||||||||||||||||||||\n|||||||||||||||||||||||||||||||||||||||||||||||||\n|||||||||||||||||||||||||||||||||||||||||||||||||\n|||||||||||||||||||||||||||||||||||||||||||||||||\n|||||||||||||||||||||||||||||||||||||||||||||||||\n");
			}
			else if(Area3 && !Area4 && !Area5 && !Area11 && !Area10)
			{
				Console.Write("----|  |-----------------------------------------\n|           |||||||||||||||||||||||||||||||||||||\n|           -||||||||||||||||||||||||||||||||||||\n| WHallway   ||||||||||||||||||||||||||||||||||||\n|           -||||||||||||||||||||||||||||||||||||\n|           |||||||||||||||||||||||||||||||||||||\n");
			}
			else if(Area3 && Area4 && !Area5 && !Area11 && !Area10)
			{
				Console.Write("-----| |--------|   |----------------------------\n|           |           |||||||||||||||||||||||||\n|           -           -||||||||||||||||||||||||\n| WHallway    Courtyard  ||||||||||||||||||||||||\n|           -           -||||||||||||||||||||||||\n|           |           |||||||||||||||||||||||||\n");
			}
			else if(Area3 && Area4 && Area5 && !Area11 && !Area10)
			{
				Console.Write("----|  |--------|  |---------|  |----------------\n|           |           |           |||||||||||||\n|           -           -           |||||||||||||\n| WHallway    Courtyard   EHallway  |||||||||||||\n|           -           -           |||||||||||||\n|           |           |           |||||||||||||\n");
			}
			else if(!Area3 && Area4 && Area5 && !Area11 && !Area10)
			{
				Console.Write("----------------|  |---------|  |----------------\n|||||||||||||           |           |||||||||||||\n||||||||||||-           -           |||||||||||||\n||||||||||||  Courtyard   EHallway  |||||||||||||\n||||||||||||-           -           |||||||||||||\n|||||||||||||           |           |||||||||||||\n");
			}
			else if(Area3 && !Area4 && Area5 && !Area11 && !Area10)
			{
				Console.Write("----|  |---------------------|  |----------------\n|           |||||||||||||           |||||||||||||\n|           -|||||||||||-           |||||||||||||\n| WHallway   |||||||||||  EHallway  |||||||||||||\n|           -|||||||||||-           |||||||||||||\n|           |||||||||||||           |||||||||||||\n");
			}
			else if(!Area3 && !Area4 && Area5 && !Area11 && !Area10)
			{
				Console.Write("-----------------------------|  |----------------\n|||||||||||||||||||||||||           |||||||||||||\n||||||||||||||||||||||||-           |||||||||||||\n||||||||||||||||||||||||  EHallway  |||||||||||||\n||||||||||||||||||||||||-           |||||||||||||\n|||||||||||||||||||||||||           |||||||||||||\n");
			}
			else if(!Area3 && Area4 && !Area5 && !Area11 && !Area10)
			{
				Console.Write("-----------------|  |----------------------------\n|||||||||||||           |||||||||||||||||||||||||\n||||||||||||-           -||||||||||||||||||||||||\n||||||||||||  Courtyard  ||||||||||||||||||||||||\n||||||||||||-           -||||||||||||||||||||||||\n|||||||||||||           |||||||||||||||||||||||||\n");
			}
			else if(!Area3 && !Area4 && !Area5 && !Area11 && Area10)
			{
				Console.Write("-----------------------------------------|  |----\n|||||||||||||||||||||||||||||||||||||||||||||||||\n|||||||||||||||||||||||||||||||||||||||||||||||||\n|||||||||||||||||||||||||||||||||||||||||||||||||\n|||||||||||||||||||||||||||||||||||||||||||||||||\n|||||||||||||||||||||||||||||||||||||||||||||||||\n");
			}
			else if(Area3 && !Area4 && !Area5 && !Area11 && Area10)
			{
				Console.Write("----|  |---------------------------------|  |----\n|           |||||||||||||||||||||||||||||||||||||\n|           -||||||||||||||||||||||||||||||||||||\n| WHallway   ||||||||||||||||||||||||||||||||||||\n|           -||||||||||||||||||||||||||||||||||||\n|           |||||||||||||||||||||||||||||||||||||\n");
			}
			else if(Area3 && Area4 && !Area5 && !Area11 && Area10)
			{
				Console.Write("-----| |--------|   |--------------------|  |----\n|           |           |||||||||||||||||||||||||\n|           -           -||||||||||||||||||||||||\n| WHallway    Courtyard  ||||||||||||||||||||||||\n|           -           -||||||||||||||||||||||||\n|           |           |||||||||||||||||||||||||\n");
			}
			else if(Area3 && Area4 && Area5 && !Area11 && Area10)
			{
				Console.Write("----|  |--------|  |---------|  |--------|  |----\n|           |           |           |||||||||||||\n|           -           -           |||||||||||||\n| WHallway    Courtyard   EHallway  |||||||||||||\n|           -           -           |||||||||||||\n|           |           |           |||||||||||||\n");
			}
			else if(!Area3 && Area4 && Area5 && !Area11 && Area10)
			{
				Console.Write("----------------|  |---------|  |--------|  |----\n|||||||||||||           |           |||||||||||||\n||||||||||||-           -           |||||||||||||\n||||||||||||  Courtyard   EHallway  |||||||||||||\n||||||||||||-           -           |||||||||||||\n|||||||||||||           |           |||||||||||||\n");
			}
			else if(Area3 && !Area4 && Area5 && !Area11 && Area10)
			{
				Console.Write("----|  |---------------------|  |--------|  |----\n|           |||||||||||||           |||||||||||||\n|           -|||||||||||-           |||||||||||||\n| WHallway   |||||||||||  EHallway  |||||||||||||\n|           -|||||||||||-           |||||||||||||\n|           |||||||||||||           |||||||||||||\n");
			}
			else if(!Area3 && !Area4 && Area5 && !Area11 && Area10)
			{
				Console.Write("-----------------------------|  |--------|  |----\n|||||||||||||||||||||||||           |||||||||||||\n||||||||||||||||||||||||-           |||||||||||||\n||||||||||||||||||||||||  EHallway  |||||||||||||\n||||||||||||||||||||||||-           |||||||||||||\n|||||||||||||||||||||||||           |||||||||||||\n");
			}
			else if(!Area3 && Area4 && !Area5 && !Area11 && Area10)
			{
				Console.Write("-----------------|  |--------------------|  |----\n|||||||||||||           |||||||||||||||||||||||||\n||||||||||||-           -||||||||||||||||||||||||\n||||||||||||  Courtyard  ||||||||||||||||||||||||\n||||||||||||-           -||||||||||||||||||||||||\n|||||||||||||           |||||||||||||||||||||||||\n");
			}
			else if(!Area3 && !Area4 && !Area5 && Area11)
			{
				Console.Write("-----------------------------------------|  |----\n|||||||||||||||||||||||||||||||||||||           |\n|||||||||||||||||||||||||||||||||||||           |\n|||||||||||||||||||||||||||||||||||||  Passage  |\n|||||||||||||||||||||||||||||||||||||           |\n|||||||||||||||||||||||||||||||||||||           |\n");
			}
			else if(Area3 && !Area4 && !Area5 && Area11)
			{
				Console.Write("----|  |---------------------------------|  |----\n|           |||||||||||||||||||||||||           |\n|           -||||||||||||||||||||||||           |\n| WHallway   ||||||||||||||||||||||||  Passage  |\n|           -||||||||||||||||||||||||           |\n|           |||||||||||||||||||||||||           |\n");
			}
			else if(Area3 && Area4 && !Area5 && Area11)
			{
				Console.Write("-----| |--------|   |--------------------|  |----\n|           |           |||||||||||||           |\n|           -           -||||||||||||           |\n| WHallway    Courtyard  ||||||||||||  Passage  |\n|           -           -||||||||||||           |\n|           |           |||||||||||||           |\n");
			}
			else if(Area3 && Area4 && Area5 && Area11)
			{
				Console.Write("----|  |--------|  |---------|  |--------|  |----\n|           |           |           |           |\n|           -           -           |           |\n| WHallway    Courtyard   EHallway  |  Passage  |\n|           -           -           |           |\n|           |           |           |           |\n");
			}
			else if(!Area3 && Area4 && Area5 && Area11)
			{
				Console.Write("----------------|  |---------|  |--------|  |----\n|||||||||||||           |           |           |\n||||||||||||-           -           |           |\n||||||||||||  Courtyard   EHallway  |  Passage  |\n||||||||||||-           -           |           |\n|||||||||||||           |           |           |\n");
			}
			else if(Area3 && !Area4 && Area5 && Area11)
			{
				Console.Write("----|  |---------------------|  |--------|  |----\n|           |||||||||||||           |           |\n|           -|||||||||||-           |           |\n| WHallway   |||||||||||  EHallway  |  Passage  |\n|           -|||||||||||-           |           |\n|           |||||||||||||           |           |\n");
			}
			else if(!Area3 && !Area4 && Area5 && Area11)
			{
				Console.Write("-----------------------------|  |--------|  |----\n|||||||||||||||||||||||||           |           |\n||||||||||||||||||||||||-           |           |\n||||||||||||||||||||||||  EHallway  |  Passage  |\n||||||||||||||||||||||||-           |           |\n|||||||||||||||||||||||||           |           |\n");
			}
			else if(!Area3 && Area4 && !Area5 && Area11)
			{
				Console.Write("-----------------|  |--------------------|  |----\n|||||||||||||           |||||||||||||           |\n||||||||||||-           -||||||||||||           |\n||||||||||||  Courtyard  ||||||||||||  Passage  |\n||||||||||||-           -||||||||||||           |\n|||||||||||||           |||||||||||||           |\n");
			}
			// The third band depends only on Area6, Area7 and Area8, and its eight branches cover
			// every combination of them.
			if(!Area6 && !Area7 && !Area8)
			{
				Console.Write("-------------------------------------------------\n|||||||||||||||||||||||||||||||||||||||||||||||||\n|||||||||||||||||||||||||||||||||||||||||||||||||\n|||||||||||||||||||||||||||||||||||||||||||||||||\n|||||||||||||||||||||||||||||||||||||||||||||||||\n|||||||||||||||||||||||||||||||||||||||||||||||||\n");
			}
			else if(Area6 && !Area7 && !Area8)
			{
				Console.Write("-------------------------------------------------\n|           |||||||||||||||||||||||||||||||||||||\n|           -||||||||||||||||||||||||||||||||||||\n|  WStreet   ||||||||||||||||||||||||||||||||||||\n|           -||||||||||||||||||||||||||||||||||||\n|           |||||||||||||||||||||||||||||||||||||\n");
			}
			else if(Area6 && Area7 && !Area8)
			{
				Console.Write("-----------------|  |----------------------------\n|           |           |||||||||||||||||||||||||\n|           -           -||||||||||||||||||||||||\n|  WStreet    FrontDoor  ||||||||||||||||||||||||\n|           -           -||||||||||||||||||||||||\n|           |           |||||||||||||||||||||||||\n");
			}
			else if(Area6 && Area7 && Area8)
			{
				Console.Write("-----------------|  |----------------------------\n|           |           |           |||||||||||||\n|           -           -           |||||||||||||\n|  WStreet    FrontDoor    EStreet  |||||||||||||\n|           -           -           |||||||||||||\n|           |           |           |||||||||||||\n");
			}
			else if(!Area6 && Area7 && Area8)
			{
				Console.Write("-----------------|  |----------------------------\n|||||||||||||           |           |||||||||||||\n||||||||||||-           -           |||||||||||||\n||||||||||||  FrontDoor    EStreet  |||||||||||||\n||||||||||||-           -           |||||||||||||\n|||||||||||||           |           |||||||||||||\n");
			}
			else if(Area6 && !Area7 && Area8)
			{
				Console.Write("-------------------------------------------------\n|           |||||||||||||           |||||||||||||\n|           -|||||||||||-           |||||||||||||\n|  WStreet   |||||||||||   EStreet  |||||||||||||\n|           -|||||||||||-           |||||||||||||\n|           |||||||||||||           |||||||||||||\n");
			}
			else if(!Area6 && !Area7 && Area8)
			{
				Console.Write("-------------------------------------------------\n|||||||||||||||||||||||||           |||||||||||||\n||||||||||||||||||||||||-           |||||||||||||\n||||||||||||||||||||||||   EStreet  |||||||||||||\n||||||||||||||||||||||||-           |||||||||||||\n|||||||||||||||||||||||||           |||||||||||||\n");
			}
			else if(!Area6 && Area7 && !Area8)
			{
				Console.Write("-----------------|  |----------------------------\n|||||||||||||           |||||||||||||||||||||||||\n||||||||||||-           -||||||||||||||||||||||||\n||||||||||||  FrontDoor  ||||||||||||||||||||||||\n||||||||||||-           -||||||||||||||||||||||||\n|||||||||||||           |||||||||||||||||||||||||\n");
			}
			// The South Street band is written unconditionally, so it shows even while Area9 is
			// false.
			Console.Write("-----------------|  |----------------------------\n|||||||||||||           |||||||||||||||||||||||||\n|||||||||||||           |||||||||||||||||||||||||\n|||||||||||||  SStreet  |||||||||||||||||||||||||\n|||||||||||||           |||||||||||||||||||||||||\n|||||||||||||           |||||||||||||||||||||||||\n");
			Console.WriteLine("-------------------------------------------------");
			// Waits for Enter, so the map stays on screen until the player continues and control
			// returns to the caller.
			Console.ReadLine();
  }
  /// <summary>
  /// Sets all twelve flags true, so each Map band takes its fully discovered branch.
  /// </summary>
  public static void REVEALMAP()//Debugging function to reveal all rooms
  {
    Area0 = true;
    Area1 = true;//Forest
    Area2 = true;//Bedroom
    Area3 = true;//West Hallway
    Area4 = true;//Courtyard
    Area5 = true;//East Hallway
    Area6 = true;//West Street
    Area7 = true;//Front Entrance
    Area8 = true;//East Street
    Area9 = true;//South Street
    Area10 = true;//Basement
    Area11 = true;//Secret Entrance
  }
  /// <summary>
  /// Sets all twelve flags false, matching their field initializers. Map then draws every band
  /// except South Street as solid fill.
  /// </summary>
  public static void HIDEMAP()//Debugging function to hide all rooms (in case someone using the game wants a challenge)
  {
    Area0 = false;
    Area1 = false;//Forest
    Area2 = false;//Bedroom
    Area3 = false;//West Hallway
    Area4 = false;//Courtyard
    Area5 = false;//East Hallway
    Area6 = false;//West Street
    Area7 = false;//Front Entrance
    Area8 = false;//East Street
    Area9 = false;//South Street
    Area10 = false;//Basement
    Area11 = false;//Secret Entrance
  }
  /// <summary>
  /// Replaces attack's initial 0 with -256. Nothing in this class reads attack.
  /// </summary>
  public static void NOCOMBAT()
  {
      attack = -256;
  }
  /// <summary>
  /// Marks an area as discovered from a label of the form "Area N", with N from 0 to 11. Matching
  /// is exact and case-sensitive, so "area 3" or "Area 12" falls through the switch and changes no
  /// flag. Flags only move to true here, so repeated calls for the same area have no further
  /// effect.
  /// </summary>
  public static void AreaCheck(string positionS)
  {
    switch(positionS)
    {
			case "Area 0":
				Area0 = true;
				break;
			case "Area 1":
				Area1 = true;
				break;
			case "Area 2":
				Area2 = true;
				break;
			case "Area 3":
				Area3 = true;
				break;
			case "Area 4":
				Area4 = true;
				break;
			case "Area 5":
				Area5 = true;
				break;
			case "Area 6":
				Area6 = true;
				break;
			case "Area 7":
				Area7 = true;
				break;
			case "Area 8":
				Area8 = true;
				break;
			case "Area 9":
				Area9 = true;
				break;
			case "Area 10":
				Area10 = true;
				break;
			case "Area 11":
				Area11 = true;
				break;
    }
  }
}
}
