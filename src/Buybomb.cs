/*
 * Plays one TweenPosition forward from OnBuy and in reverse from OutBuy.
 */
using UnityEngine;

public class Buybomb : MonoBehaviour {

	public TweenPosition _BombAction;
	public void OnBuy()
	{
		_BombAction.PlayForward();
	}
	public void OutBuy()
	{
		_BombAction.PlayReverse();
	}
}
