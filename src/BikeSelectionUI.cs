/*
 * Drives a bike selection screen with two styles, each showing three colour variants by swapping
 * the texture on a shared material. One counter picks the colour index for both styles' materials
 * and is mirrored into StaticVariables.bikeId. Next and Previous step it between 0 and 2 and
 * refresh the lock, price tag and unlock button from a PlayerPrefs flag, keyed by the style's
 * prefix plus the index. Buying spends saved cash and sets that flag to 1. Play loads level
 * selection only when the flag is 1, and the two style buttons reset the counter and re-run Start
 * to show the chosen bike.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;

public class BikeSelectionUI : MonoBehaviour
{
    public GameObject bike1;
    public GameObject bike2;
    public GameObject Next;
    public GameObject[] bus;
    public Fading fade;
    public GameObject Previous;
    /// <summary>
    /// Indexed by counter, which Next can raise to 2, so each texture array needs at least three
    /// entries.
    /// </summary>
    public Texture[] BikeColor;
    public Texture[] bike2Color;

    /// <summary>
    /// Textures go onto these materials rather than onto renderers, so every object that shares a
    /// material changes with it.
    /// </summary>
    public Material bikemeterial;
    public Material bike2Meterial;

    public GameObject CharcterLockedInst;
    public GameObject Lock;
    public GameObject PriceTag;
    public GameObject UnlockButton;
    public GameObject NotEnoughCashInst;
    public GameObject PlayButton;
    public GameObject PauseButton;
    public GameObject UpperWatchVideoButton;

    public GameObject canvas1;
    public GameObject canvas2;
    public GameObject ChangeB1;
    public GameObject ChangeB2;


    /// <summary>
    /// Colour index shared by both styles. Next and Previous keep StaticVariables.bikeId equal to
    /// it, and the style buttons set it to 0.
    /// </summary>
    int counter;

    void Awake()
    {


        // The active style's button is left non-interactable with its Animator stopped, while the
        // other one animates. Style 0 is the default, so ChangeB1 starts off.
        ChangeB1.GetComponent<Animator>().enabled = false;
        ChangeB2.GetComponent<Animator>().enabled = true;

        ChangeB1.GetComponent<Button>().interactable = false;
        ChangeB2.GetComponent<Button>().interactable = true;


		// Forcing style 0 here means Start shows bike1 whenever the scene is entered, whatever
		// style was chosen before.
		StaticVariables.style = 0;



		
    }
    // Use this for initialization
    void Start()

    {
       
		

		if (StaticVariables.style == 0) {

			bike1.SetActive (true);
			bike2.SetActive (false);

		} else if (StaticVariables.style == 1) {

			bike1.SetActive (false);
			bike2.SetActive (true);


		}
        // Restores normal time in case an earlier scene left it paused.
        Time.timeScale = 1;


        // Start resets bikeId to 0 and hides Previous but does not touch counter. When the style
        // buttons call Start they have already set counter to 0, so the textures below use index
        // 0.
        Previous.SetActive(false);
        StaticVariables.bikeId = 0;



        Debug.Log("Charachter ID in start : " + StaticVariables.bikeId);
        Debug.Log(counter);


        bikemeterial.mainTexture = BikeColor[counter];
        bike2Meterial.mainTexture = bike2Color[counter];




    }


    // Update is called once per frame
    void Update()


    {




    }




    public void NextButtonPressed()

    {
        Debug.Log("InsideNext");
        // There is no upper bound check here; the button is hidden below once counter reaches 2,
        // which keeps the texture arrays in range. Example: going from 0 to 1 shows Previous, and
        // going from 1 to 2 hides Next.
        counter++;


        bikemeterial.mainTexture = BikeColor[counter];
        bike2Meterial.mainTexture = bike2Color[counter];


        StaticVariables.bikeId = counter;
        Debug.Log("Charachter ID : " + StaticVariables.bikeId);
        Previous.SetActive(true);



        // The loop only acts when i equals bikeId, so for ids 0 to 2 it amounts to checking bikeId
        // once. PlayerPrefs.GetInt returns 0 for a missing key, so a colour never bought shows as
        // locked.
        for (int i = 0; i < 3; i++)
        
        {


			if (i == StaticVariables.bikeId) {




				if (StaticVariables.style == 0) {

					// The key is the style 0 prefix with the index appended, and a stored 1 means
					// bought.
					if (PlayerPrefs.GetInt (StaticVariables.BikePrefs + i) == 1) {



						Lock.SetActive (false);
						PriceTag.SetActive (false);
						UnlockButton.SetActive (false);
					} else {
						Lock.SetActive (true);
						PriceTag.SetActive (true);
						UnlockButton.SetActive (true);
					}



				} else if (StaticVariables.style == 1) {

					// Style 1 keeps its own flags under BikePrefs2, so buying a colour in one
					// style does not unlock it in the other.
					if (PlayerPrefs.GetInt (StaticVariables.BikePrefs2 + i) == 1) {



						Lock.SetActive (false);
						PriceTag.SetActive (false);
						UnlockButton.SetActive (false);
					} else {
						Lock.SetActive (true);
						PriceTag.SetActive (true);
						UnlockButton.SetActive (true);
					}



				}
			}
        }



        if (counter == 2)
        {
            Next.SetActive(false);
        }





    }

    public void PreviousButtonPressed()

    {




        // Mirrors NextButtonPressed. Previous is hidden below once counter is 0, so it is not
        // pressed again from there.
        counter--;


        StaticVariables.bikeId = counter;
        Debug.Log("Charachter ID : " + StaticVariables.bikeId);

        bikemeterial.mainTexture = BikeColor[counter];
        bike2Meterial.mainTexture = bike2Color[counter];


        // Moving back always leaves a later index to return to, so Next is shown again.
        Next.SetActive(true);


        for (int i = 0; i < 3; i++)

        {

			if (i == StaticVariables.bikeId) {


				if (StaticVariables.style == 0) {

					if (PlayerPrefs.GetInt (StaticVariables.BikePrefs + i) == 1) {



						Lock.SetActive (false);
						PriceTag.SetActive (false);
						UnlockButton.SetActive (false);
					} else {
						Lock.SetActive (true);
						PriceTag.SetActive (true);
						UnlockButton.SetActive (true);
					}

				}else if(StaticVariables.style == 1) {

					if (PlayerPrefs.GetInt (StaticVariables.BikePrefs2 + i) == 1) {



						Lock.SetActive (false);
						PriceTag.SetActive (false);
						UnlockButton.SetActive (false);
					} else {
						Lock.SetActive (true);
						PriceTag.SetActive (true);
						UnlockButton.SetActive (true);
					}



				}
			}
        }

        if (counter == 0)
        {
            Previous.SetActive(false);
            Next.SetActive(true);



        }




    }

 

    public void PlayButtonPressed()


    {
		// Checks the unlock flag for the current style and bikeId. A locked bike shows
		// CharcterLockedInst instead of loading a scene.
		if (StaticVariables.style == 0) {
			
			if (PlayerPrefs.GetInt (StaticVariables.BikePrefs + StaticVariables.bikeId) == 1) {

				SceneManager.LoadScene ("LevelSelectionCity");

				// vehicalId is style plus one, so style 0 gives 1 and style 1 gives 2. bikeId is
				// also saved in PlayerPrefs under "bikeId".
				StaticVariables.vehicalId = StaticVariables.style+1;
                PlayerPrefs.SetInt("bikeId", StaticVariables.bikeId);

			} else {

				CharcterLockedInst.SetActive (true);

			}
		
		}else if(StaticVariables.style == 1){

			if (PlayerPrefs.GetInt (StaticVariables.BikePrefs2 + StaticVariables.bikeId) == 1) {

				SceneManager.LoadScene ("LevelSelectionCity");
				StaticVariables.vehicalId = StaticVariables.style+1;
                PlayerPrefs.SetInt("bikeId", StaticVariables.bikeId);
            } else {
				CharcterLockedInst.SetActive (true);

			}
		}


        Debug.Log("Charachter ID in Level Selection : " + StaticVariables.bikeId);


    }


    public void OkButtonCharLockedInstPressed()

    {


        CharcterLockedInst.SetActive(false);

    }

    public void BackButtonPressed()

    {

        SceneManager.LoadScene("MainMenu");

    }

    /// <summary>
    /// Sets the lock, price tag and unlock button from the saved flag for the current style and
    /// bikeId. BuyButtonPressed calls it right after setting the flag, so the lock disappears at
    /// once.
    /// </summary>
    public void UnlockClearButtons()

    
    {

        
        if (StaticVariables.style == 0)
        {

            if (PlayerPrefs.GetInt(StaticVariables.BikePrefs + StaticVariables.bikeId) == 1)
            {



                Lock.SetActive(false);
                PriceTag.SetActive(false);
                UnlockButton.SetActive(false);
            }
            else
            {
                Lock.SetActive(true);
                PriceTag.SetActive(true);
                UnlockButton.SetActive(true);
            }

        }
        else if (StaticVariables.style == 1)
        {

            if (PlayerPrefs.GetInt(StaticVariables.BikePrefs2 + StaticVariables.bikeId) == 1)
            {



                Lock.SetActive(false);
                PriceTag.SetActive(false);
                UnlockButton.SetActive(false);
            }
            else
            {
                Lock.SetActive(true);
                PriceTag.SetActive(true);
                UnlockButton.SetActive(true);
            }
        }
    }

    public void BuyButtonPressed()

    {


        // Acts only when the flag for the current style and bikeId is 0, so a bike already bought
        // does nothing. Every colour and style costs the single StaticVariables.bikeprice.
        if (StaticVariables.style == 0)
        {

            if (PlayerPrefs.GetInt(StaticVariables.BikePrefs + StaticVariables.bikeId) == 0)
            {


                if (PlayerPrefs.GetInt(StaticVariables.Cash) >= StaticVariables.bikeprice)

                {

                    // Example: with cash 500 and price 300, cash is saved as 200 and then the flag
                    // is set to 1.
                    PlayerPrefs.SetInt(StaticVariables.Cash, PlayerPrefs.GetInt(StaticVariables.Cash) - StaticVariables.bikeprice);

                    Debug.Log("Player Cash : " + PlayerPrefs.GetInt(StaticVariables.Cash));


                    PlayerPrefs.SetInt(StaticVariables.BikePrefs + StaticVariables.bikeId, 1);


                    UnlockClearButtons();

                    Debug.Log("Index at char prefs" + StaticVariables.bikeId + " : " + PlayerPrefs.GetInt(StaticVariables.BikePrefs + StaticVariables.bikeId));


                }
                else
                {

                    // Hides the play, pause and video buttons while the not-enough-cash notice is
                    // up. NotEnoughCashInstOkPressed shows them again.
                    PlayButton.SetActive(false);
                    PauseButton.SetActive(false);
                    UpperWatchVideoButton.SetActive(false);

                    NotEnoughCashInst.SetActive(true);
                }








            }
        }
        else if (StaticVariables.style == 1)
        {

            if (PlayerPrefs.GetInt(StaticVariables.BikePrefs2 + StaticVariables.bikeId) == 0)
            {


                if (PlayerPrefs.GetInt(StaticVariables.Cash) >= StaticVariables.bikeprice)

                {

                    PlayerPrefs.SetInt(StaticVariables.Cash, PlayerPrefs.GetInt(StaticVariables.Cash) - StaticVariables.bikeprice);

                    Debug.Log("Player Cash : " + PlayerPrefs.GetInt(StaticVariables.Cash));


                    PlayerPrefs.SetInt(StaticVariables.BikePrefs2 + StaticVariables.bikeId, 1);


                    UnlockClearButtons();

                    Debug.Log("Index at char prefs" + StaticVariables.bikeId + " : " + PlayerPrefs.GetInt(StaticVariables.BikePrefs2 + StaticVariables.bikeId));


                }
                else
                {

                    PlayButton.SetActive(false);
                    PauseButton.SetActive(false);
                    UpperWatchVideoButton.SetActive(false);

                    NotEnoughCashInst.SetActive(true);
                }








            }
        }
    }

    public void NotEnoughCashInstOkPressed()

    {

        PlayButton.SetActive(true);
        PauseButton.SetActive(true);
        UpperWatchVideoButton.SetActive(true);

        NotEnoughCashInst.SetActive(false);

    }



    IEnumerator skip()

    {
        fade.BeginFade(1);
        yield return new WaitForSeconds(1.5f);
        fade.BeginFade(-1);



    }


	/// <summary>
	/// Switches to style 0 and makes ChangeB2 the interactive button. It resets counter, hides the
	/// lock UI and Previous, then calls Start so bike1 is shown, bikeId returns to 0 and the
	/// textures are applied again.
	/// </summary>
	public void ChangeBikeStyle(){



		ChangeB1.GetComponent<Animator>().enabled = false;
		ChangeB2.GetComponent<Animator>().enabled = true;

		ChangeB1.GetComponent<Button>().interactable = false;
		ChangeB2.GetComponent<Button>().interactable = true;
	
	
	
		StaticVariables.style = 0;



		counter =0;

	


	Lock.SetActive(false);
	PriceTag.SetActive(false);
	UnlockButton.SetActive(false);
	Previous.SetActive(false);




	Next.SetActive(true);





		bikemeterial.mainTexture = BikeColor[counter];
		bike2Meterial.mainTexture = bike2Color[counter];


		Start ();







	}
	/// <summary>
	/// Same as ChangeBikeStyle but for style 1: ChangeB1 becomes the interactive button, and Start
	/// then shows bike2.
	/// </summary>
	public void ChangeBikeStyle2(){



		ChangeB1.GetComponent<Animator>().enabled = true;
		ChangeB2.GetComponent<Animator>().enabled = false;

		ChangeB1.GetComponent<Button>().interactable = true;
		ChangeB2.GetComponent<Button>().interactable = false;

		StaticVariables.style = 1;



		counter =0;

		Lock.SetActive(false);
		PriceTag.SetActive(false);
		UnlockButton.SetActive(false);
		Previous.SetActive(false);




		Next.SetActive(true);





		bikemeterial.mainTexture = BikeColor[counter];
		bike2Meterial.mainTexture = bike2Color[counter];

		Start ();







	}
}
