using UnityEngine;

public class CoinAttractToPlayer : MonoBehaviour
{
	// Player.CheckForPlayerCoin puts the coin back under oldParent at the local position pos.
	public Transform oldParent;
	public Vector3 pos;
	
	private Transform myTransform;
	
	void Start ()
	{
		myTransform = transform;
		oldParent = myTransform.parent;
		pos = myTransform.localPosition;
		myTransform.parent = Player.instance.transform;
	}
	
	void Update ()
	{
		// Pulled toward the player's centre, closing a tenth of the gap each 0.02 s.
		myTransform.localPosition = Vector3.Lerp(myTransform.localPosition, Vector3.zero, 5f * Time.deltaTime);
	}
}
