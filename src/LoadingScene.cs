/*
 * Shows a progress bar for a fixed time and then loads the scene chosen by the static SceneNumber,
 * which callers set before loading this scene. Update fills the bar each frame and shows an
 * interstitial ad once at 80% for a few scene numbers. When the bar is full, it hands off once to
 * goToNextScene.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;
public class LoadingScene : MonoBehaviour {

	public Image LoadingBar;
	float LoadingTime;
	bool barFilled;
	public Text percentageText;
	bool interstitialLoaded = false;
	/// <summary>
	/// Static, so both values survive scene loads; SceneNumber selects the target in goToNextScene,
	/// and loadNumber counts the loads started.
	/// </summary>
	public static int SceneNumber = 0,loadNumber=0;
	void Start () {
		Camera.main.aspect = 3.0f / 2 ;
		LoadingBar.fillAmount = 0;
		// Fill added per second: at 0.2 the bar takes about 5 seconds to fill and reaches 80%
		// after about 4.
		LoadingTime = 0.2f;
		barFilled = false;
		interstitialLoaded=false; 
	}
	
	// Update is called once per frame
	void Update () {
		if (LoadingBar.fillAmount < 1) {
			LoadingBar.fillAmount += LoadingTime * Time.deltaTime;
				// Only the listed scene numbers set interstitialLoaded, so for them the ad is
				// shown once; for any other number this check repeats harmlessly each frame.
				if (LoadingBar.fillAmount * 100 >= 80 && interstitialLoaded==false) {
				
				if(SceneNumber==2||SceneNumber==5 || SceneNumber==8 || SceneNumber==11 || SceneNumber==14){
					
						Debug.Log(".....................Google Interstitial Showed.....................");
					interstitialLoaded=true;
					TeldetixAli.ShowInterstitial();
					

				}

			}
		} else if (LoadingBar.fillAmount >= 1 && barFilled == false) {
				// barFilled stops a second load on the later frames where fillAmount stays at 1.
				barFilled = true;
				goToNextScene ();
		}

		percentageText.text = (LoadingBar.fillAmount * 100).ToString ("f0");
	}

	void goToNextScene ()
	{
		Debug.Log(".....................Loading The Desired Scene.....................");
		loadNumber++;
		// Numbers 0 to 4 match their scene names and 5 loads the extra part of scene 4. Numbers 6
		// to 16 load Scene n-1, so 9 loads Scene 8. Any other number loads nothing.
		switch (SceneNumber) {
		case 0:
			SceneManager.LoadScene ("Main Menu", LoadSceneMode.Single);
			break;
		case 1:
			SceneManager.LoadScene ("Scene 1", LoadSceneMode.Single);
			break;
		case 2:
			SceneManager.LoadScene ("Scene 2", LoadSceneMode.Single);
			break;
		case 3:
			SceneManager.LoadScene ("Scene 3", LoadSceneMode.Single);
			break;
		case 4:
			SceneManager.LoadScene ("Scene 4", LoadSceneMode.Single);
			break;
		case 5:
			SceneManager.LoadScene ("Scene 4_2_part", LoadSceneMode.Single);
			break;
		case 6:
			SceneManager.LoadScene ("Scene 5", LoadSceneMode.Single);
			break;
		case 7:
			SceneManager.LoadScene ("Scene 6", LoadSceneMode.Single);
			break;
		case 8:
			SceneManager.LoadScene ("Scene 7", LoadSceneMode.Single);
			break;
		case 9:
			SceneManager.LoadScene ("Scene 8", LoadSceneMode.Single);
			break;
		case 10:
			SceneManager.LoadScene ("Scene 9", LoadSceneMode.Single);
			break;
		case 11:
			SceneManager.LoadScene ("Scene 10", LoadSceneMode.Single);
			break;
		case 12:
			SceneManager.LoadScene ("Scene 11", LoadSceneMode.Single);
			break;
		case 13:
			SceneManager.LoadScene ("Scene 12", LoadSceneMode.Single);
			break;
		case 14:
			SceneManager.LoadScene ("Scene 13", LoadSceneMode.Single);
			break;
		case 15:
			SceneManager.LoadScene ("Scene 14", LoadSceneMode.Single);
			break;
		case 16:
			SceneManager.LoadScene ("Scene 15", LoadSceneMode.Single);
			break;
		}
	}
}
