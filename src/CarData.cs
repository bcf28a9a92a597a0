/// <summary>
/// The fill of the four stat bars for the car on show (0 to 1 each), as the garage and the
/// upgrade screen last drew them, so the next tween starts where the last one stopped.
/// </summary>
public class CarData
{
	public float _jiasu;
	public float _Maxjiasu;
	public float _danqi;
	public float _daodan;
	public int _xingji;
}
