/*
 * Restarts play by reloading the active scene from its build index, or quits the application.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

public class MenuTapEvent : MonoBehaviour {



	// Use this for initialization
	void Start () {

	}
	void Update () {
		}


	public void RestartLevel(){

		SceneManager.LoadScene(SceneManager.GetActiveScene().buildIndex);

		}

	public void ExitApp(){

		Application.Quit();
	 }
}
