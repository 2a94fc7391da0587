using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;

/// <summary>
/// Menu for difficulty and board size; choices are stored in PlayerPrefs under the keys in
/// setDifficulty and setBoardType.
/// </summary>
public class LevelSelectDiff : MonoBehaviour {

public GameObject				checkEasy, 
								checkHard;

public GameObject				check7x7,
								check9x9;
	private Text				displaySettings;
	private string				levelDiff;
	private string				typeBoard;

	public string				setDifficulty; //Text de referinta al dificultatii preluata din PlayerPref
	public string				setBoardType; //Text de referinta al tipului de tabla preluat din PlayerPref

	void Start()
	{
			GameObject textObject  = GameObject.Find("IntShowText");
			displaySettings = textObject.GetComponent<Text>();
			
		levelDiff = PlayerPrefs.GetString(setDifficulty);
		typeBoard = PlayerPrefs.GetString(setBoardType);

		// Defaults only when both saved values are missing; if just one is missing, that choice
		// stays unset.
		if (levelDiff == string.Empty && typeBoard == string.Empty)

		{
			// The leading space is part of the value, so the label reads "Board Easy 7x7".
			levelDiff = " Easy";
			typeBoard = " 7x7";
		}
		

		if(levelDiff == " Easy")


		{


			TapCheckEasy();
		}
		else if(levelDiff == " Hard")
		{
			TapCheckHard();
		}
		if(typeBoard == " 7x7")
		{
			TapCheck7x7();
		}
		else if(typeBoard == " 9x9")
		{
			TapCheck9x9();

		}



	}
    
	void Update()
    {

		// Rewritten every frame so the label follows taps at once.
		displaySettings.text =  "Board" + levelDiff + typeBoard;

    }



	public void TapCheckEasy(){
			

			levelDiff = " Easy";

			checkEasy.SetActive(true);
			checkHard.SetActive(false);
			
	}

			public void TapCheckHard(){
			

			levelDiff = " Hard";

			checkHard.SetActive(true);
			checkEasy.SetActive(false);
			
	}

			public void TapCheck7x7(){

			//Determina tipul tablei de joc
			typeBoard = " 7x7";

			check7x7.SetActive(true);
			check9x9.SetActive(false);
			 
	}

	public void TapCheck9x9(){

			//Determina tipul tablei de joc
			typeBoard = " 9x9";

			check9x9.SetActive(true);
			check7x7.SetActive(false);
			 
	}

	/// <summary>
	/// Settings persist only when this is called; taps alone change nothing saved.
	/// </summary>
	public void AcceptSettings(GameObject hide){
//Cu ajutorul acestei functii salvam optiunele noastre, chiar daca retragem de pe ecran
//parametrii ramane in PlayerPref
			hide.SetActive(false);
			
			//Salvare setari nivel dificultate in PlayerPref
			PlayerPrefs.SetString(setDifficulty, levelDiff);

			//Salvare setari tip tabla in PlayerPref
			PlayerPrefs.SetString(setBoardType,typeBoard);
	
	}	

}
