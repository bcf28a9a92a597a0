using System.Xml.Serialization;

/// <summary>
/// One car's upgrades: the level of each of the four items and the stat it has reached. The
/// _ values are filled only in the copy Player.RetuenCarDate gives for the car in use.
/// </summary>
public class CarAttribute
{
	public int nItemLevel_jiasu = 1;
	public int nItemLevel_Maxjiasu = 1;
	public int nItemLevel_danqi = 1;
	public int nItemLevel_daodan = 1;

	// Acceleration, top speed, nitrogen time in seconds and missile cooldown.
	public float nJiasu = 0.15f;
	public float nMaxjiasu;
	public float nDanQiTime = 3f;
	public float nDaoDanTime = 0.3f;

	[XmlIgnore]
	public float _jiasu;
	[XmlIgnore]
	public float _Maxjiasu;
	[XmlIgnore]
	public float _DanqiTime;
	[XmlIgnore]
	public float _DaodanTime;
}
