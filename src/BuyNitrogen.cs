/*
 * Plays one TweenPosition forward from OnNitrogen and in reverse from OutNitrogen.
 */
using UnityEngine;

public class BuyNitrogen : MonoBehaviour {

	public TweenPosition _NitrogenAction;
	public void OnNitrogen()
	{
		_NitrogenAction.PlayForward();
	}
	public void OutNitrogen()
	{
		_NitrogenAction.PlayReverse();
	}
}
