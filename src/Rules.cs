using UnityEngine;

/// <summary>
/// The rule that gives a race its stars (0 to 3), on the track root beside TrackManager and
/// RaceCount. TrackManager calls Count when the player finishes, then GetStar; no star is a loss.
/// Rule_Barricade, Rule_Drift and Rule_Gold count by their own measures.
/// </summary>
public class Rules : MonoBehaviour
{
	protected int _starLevel;
	protected RaceCount _raceCount;

	void Start()
	{
		_raceCount = GetComponent<RaceCount>();
	}

	/// <summary>
	/// A plain race gives stars by the player's place: first 3, second 2, third 1, later none.
	/// </summary>
	public virtual void Count()
	{
		_starLevel = Mathf.Clamp(4 - _raceCount.GetPlayerRanking(), 0, 3);
	}

	public int GetStar()
	{
		return _starLevel;
	}
}
