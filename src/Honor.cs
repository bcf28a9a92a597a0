using UnityEngine;

/// <summary>
/// The honour badge of the challenge results, beside RaceUI; RaceUI shows it when a challenge race
/// ends, before the ranking is added to the player's honour.
/// </summary>
public class Honor : MonoBehaviour
{
	public GameObject _honor;

	public void Show()
	{
		_honor.SetActive(true);
	}
}
