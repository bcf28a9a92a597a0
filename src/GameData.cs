/// <summary>
/// The player's saved record as GameDataManager keeps it: whether a save was found, the chosen
/// car and which cars are unlocked. Player derives from it, so the two are one store.
/// </summary>
public class GameData
{
	// True when a saved record was there at load, or once the tutorial is over.
	public bool found;
	public int _id = 1001;
	// The last car id; GenghuanCar wraps from it back to 1001.
	public int CarMax = 1006;
	// Cars 1002 to 1006; car 1001 is always owned.
	public bool Carlock_two;
	public bool Carlock_three;
	public bool Carlock_four;
	public bool Carlock_five;
	public bool Carlock_six;
}
