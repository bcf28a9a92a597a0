/// <summary>
/// One story stage on the map: whether it is open and the best stars won on it (0 to 3).
/// </summary>
public class GuanKa
{
	public int guanka_level;
	public bool guanka_suo;
}
