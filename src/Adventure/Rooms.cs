/*
 * Builds the fixed room graph as a public static string table with 21 rows, one per room, indexed
 * by room number. The columns hold the name (0), the rooms reached by going north, south, east and
 * west (1 to 4), the look text (5) and the row's own number (6), all stored as strings. The room
 * descriptions confirm the direction order: West Hallway's north exit is "0" (the Library), and
 * its east exit is "4" (the Courtyard).
 */
namespace Adventure
{
/// <summary>
/// Exits are stored as digit strings, and a missing exit is the four-letter text "null", not a C#
/// null reference. A reader must therefore rule out that text before parsing a number. Every exit
/// listed has a matching exit back. For example, the Courtyard's south entry Room[4,2] is "7", and
/// the Front Entrance's north entry Room[7,1] is "4".
/// </summary>
class Rooms
{
	//21 rows for the rooms, 7 collumns
		//Rooms should have name, connection1, connection2, connection3, connection4, look description, and room number
	public static string [,] Room = new string [21,7];
	/// <summary>
	/// The runtime runs this static constructor once, before the first access to Room, so any read
	/// sees the filled table.
	/// </summary>
	static Rooms()
	{
		Room[0,0] = "Library";
		Room[0,1] = "null";
		Room[0,2] = "3";
		Room[0,3] = "null";
		Room[0,4] = "null";
		Room[0,5] = "You find yourself in a library.\nThe shelves are covered in books and a couple reading tables are scattered about in the room.";
		Room[0,6] = "0";

		Room[1,0] = "Forest";
		Room[1,1] = "null";
		Room[1,2] = "4";
		Room[1,3] = "null";
		Room[1,4] = "null";
		Room[1,5] = "You find yourself in a dark forest.\nYou get lost and it takes you a couple hours to find your way back to the front.";
		Room[1,6] = "1";

		Room[2,0] = "Bedroom";
		Room[2,1] = "null";
		Room[2,2] = "5";
		// The Bedroom's east exit to row 10 is the only way into the Basement. Rows 10 to 20
		// connect to the rest of the map solely through that link.
		Room[2,3] = "10";
		Room[2,4] = "null";
		Room[2,5] = "You find yourself in a regal bedroom, apparantly unaffected by whatever tragidy took the rest of the castle.";
		Room[2,6] = "2";

		Room[3,0] = "West Hallway";
		Room[3,1] = "0";
		Room[3,2] = "null";
		Room[3,3] = "4";
		Room[3,4] = "null";
		Room[3,5] = "You find yourself in a ruined old hallway.\nThere are remnents of a proud civilization.\nA large door lies to the North, and the exit to the Courtyard lies to the East.";
		Room[3,6] = "3";

		Room[4,0] = "Courtyard";
		Room[4,1] = "1";
		Room[4,2] = "7";
		Room[4,3] = "5";
		Room[4,4] = "3";
		Room[4,5] = "You are standing in an open air courtyard.\nTo the East and West there are doors to the inside of the castle. To the North is a small wooded area, and to the South is the front gate to the Castle.";
		Room[4,6] = "4";

		Room[5,0] = "East Hallway";
		Room[5,1] = "2";
		Room[5,2] = "null";
		Room[5,3] = "null";
		Room[5,4] = "4";
		Room[5,5] = "You find yourself in a ruined old hallway.\nThere are remnents of a proud civilization.\nA large door lies to the North, and the exit to the Courtyard lies to the West.";
		Room[5,6] = "5";

		Room[6,0] = "West Street";
		Room[6,1] = "null";
		Room[6,2] = "null";
		Room[6,3] = "7";
		Room[6,4] = "null";
		Room[6,5] = "You are standing on ruined asphalt road with a castle to the North and impassible woods to the South. Going East will bring you back to the castle's entrance.";
		Room[6,6] = "6";

		Room[7,0] = "Front Entrance";
		Room[7,1] = "4";
		Room[7,2] = "9";
		Room[7,3] = "8";
		Room[7,4] = "6";
		Room[7,5] = "You are standing infront of the doors to an old castle.\nOne of the doors is ajar.\nTo the East and West lie more roads.";
		Room[7,6] = "7";

		Room[8,0] = "East Street";
		Room[8,1] = "null";
		Room[8,2] = "null";
		Room[8,3] = "null";
		Room[8,4] = "7";
		Room[8,5] = "You are standing on ruined asphalt road with a castle to the North and impassible woods to the South. Going West will bring you back to the castle's entrance.";
		Room[8,6] = "8";

		Room[9,0] = "South Street";
		Room[9,1] = "7";
		Room[9,2] = "null";
		Room[9,3] = "null";
		Room[9,4] = "null";
		Room[9,5] = "You are standing on ruined asphalt road with a castle to the North in the distance and impassible woods on all other sides.";
		Room[9,6] = "9";

		Room[10,0] = "Basement";
		Room[10,1] = "null";
		Room[10,2] = "11";
		Room[10,3] = "null";
		Room[10,4] = "2";
		Room[10,5] = "You find yourself in a dark basment. The only light in the room is coming through the door from the bedroom.\nIt looks like there might be something South.";
		Room[10,6] = "10";

		Room[11,0] = "Secret Entrance";
		Room[11,1] = "10";
		Room[11,2] = "null";
    Room[11,3] = "12";
		Room[11,4] = "null";
		Room[11,5] = "Dark corridors make it hard to see where you are going.\n";
		Room[11,6] = "11";

		// Rows 12 to 18 share the name Secret Passage and the same look text, so only their index
		// and exits tell them apart. The maze leads out through row 18's north exit to row 19.
		Room[12,0] = "Secret Passage";
		Room[12,1] = "13";
		Room[12,2] = "14";
		Room[12,3] = "17";
		Room[12,4] = "11";
		Room[12,5] = "Dark corridors make it hard to see where you are going.\n";
		Room[12,6] = "12";

		Room[13,0] = "Secret Passage";
		Room[13,1] = "null";
		Room[13,2] = "12";
		Room[13,3] = "null";
		Room[13,4] = "null";
		Room[13,5] = "Dark corridors make it hard to see where you are going.\n";
		Room[13,6] = "13";

		Room[14,0] = "Secret Passage";
		Room[14,1] = "12";
		Room[14,2] = "null";
		Room[14,3] = "15";
		Room[14,4] = "null";
		Room[14,5] = "Dark corridors make it hard to see where you are going.\n";
		Room[14,6] = "14";

		Room[15,0] = "Secret Passage";
		Room[15,1] = "17";
		Room[15,2] = "null";
		Room[15,3] = "16";
		Room[15,4] = "14";
		Room[15,5] = "Dark corridors make it hard to see where you are going.\n";
		Room[15,6] = "15";

		Room[16,0] = "Secret Passage";
		Room[16,1] = "18";
		Room[16,2] = "null";
		Room[16,3] = "null";
		Room[16,4] = "15";
		Room[16,5] = "Dark corridors make it hard to see where you are going.\n";
		Room[16,6] = "16";

		Room[17,0] = "Secret Passage";
		Room[17,1] = "null";
		Room[17,2] = "15";
		Room[17,3] = "18";
		Room[17,4] = "12";
		Room[17,5] = "Dark corridors make it hard to see where you are going.\n";
		Room[17,6] = "17";

		Room[18,0] = "Secret Passage";
		Room[18,1] = "19";
		Room[18,2] = "16";
		Room[18,3] = "null";
		Room[18,4] = "17";
		Room[18,5] = "Dark corridors make it hard to see where you are going.\n";
		Room[18,6] = "18";

		Room[19,0] = "Bunker Entrance";
		Room[19,1] = "null";
		Room[19,2] = "18";
		Room[19,3] = "null";
		Room[19,4] = "20";
		Room[19,5] = "There is what appears to be a door to the west";
		Room[19,6] = "19";

    // The Bunker's only exit is east, back to row 19, and its look text is the single word
    // Complete.
    Room[20,0] = "Bunker";
		Room[20,1] = "null";
		Room[20,2] = "null";
		Room[20,3] = "19";
		Room[20,4] = "null";
		Room[20,5] = "Complete";
		Room[20,6] = "20";
	}


}
}
