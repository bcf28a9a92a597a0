/// <summary>
/// One rival of a challenge race, built by PlayerChallengeInIt and raced by TrackManager.
/// </summary>
public class PlayerChallenges
{
	public string PlayerName;
	// The rival's car id, 1001 to 1006; its prefab is "Cars/" + this id.
	public int PlayerID;
	public float PlayerJiasu;
	public float PlayerMaxjiasu;
	public float PlayerDanqiTime;
	public float PlayerDaodanTime;
}
