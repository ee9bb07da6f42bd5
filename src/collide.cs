/*
 * Destroys any object tagged coinsLayer that enters this object's 2D trigger.
 */
using UnityEngine;

public class collide : MonoBehaviour
{

	void OnTriggerEnter2D (Collider2D other)
	{
		if (other.gameObject.CompareTag ("coinsLayer")) {
			Destroy (other.gameObject);
		}
	}
}
