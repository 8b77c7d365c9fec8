using UnityEngine;

public class Hash_Id : MonoBehaviour {

	//For use the animator set it with script
	public static int GameOverIn;

	void Awake () {
		// The hash is computed once in Awake so animator calls can pass an int instead of the
		// string.
		GameOverIn = Animator.StringToHash ("GameOverIn");
    }
	
}
