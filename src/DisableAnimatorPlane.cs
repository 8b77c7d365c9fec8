/*
 * Exposes a public method that switches off an assigned Animator.
 */
using UnityEngine;

public class DisableAnimatorPlane : MonoBehaviour {

	public Animator animatorInitPlayer;

	public void DisableAnimatorInitPlayer(){
		animatorInitPlayer.enabled = false;
	}

}
