/*
 * Runs a carousel for choosing a bus from Charachters, each locked until bought. Next and Previous
 * lock both arrows and play slide animations on the parent Animators. A coroutine then moves
 * counter and StaticVariables.CharachterId, activates the new entry and refreshes the lock UI from
 * the PlayerPrefs flag keyed by CharPrefs plus the index. After 0.5 seconds it hides the old entry
 * and unlocks the arrows. Update keeps StaticVariables.price at the shown bus's price, which
 * BuyButtonPressed spends.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;
using UnityEngine.SocialPlatforms.GameCenter;
using UnityStandardAssets.Utility;
public class CharachterSelectionUI : MonoBehaviour
{
    public GameObject Next;
    public GameObject Previous;
   public GameObject[] Charachters;
    /// <summary>
    /// Indexed by CharachterId, so it needs one price for each entry of Charachters.
    /// </summary>
    public int[] CharacterPrices;
    public int[] camdistance;

    public GameObject CharcterLockedInst;
    public GameObject Lock;
    public GameObject PriceTag;
    public GameObject UnlockButton;
    public GameObject NotEnoughCashInst;
    public GameObject PlayButton;
    public GameObject BackButton;
    public GameObject UpperWatchVideoButton;

    public SmoothFollow smoothflow;
    public Text PriceText;

    public GameObject Loading;

    /// <summary>
    /// Index of the shown entry. next and prev keep StaticVariables.CharachterId equal to it.
    /// </summary>
    int counter;

	// Use this for initialization
	void Awake ()
    {

      


        // Sets the PlayerPrefs key prefix before any Start or button handler builds keys from it.
        StaticVariables.CharPrefs = "Chars";




    }

    void Start()

    {
        Time.timeScale = 1;


        AdNetwork.showAdMob();

        // counter is 0 on entry, so the screen opens on the first bus with Previous hidden.
        if (counter == 0)
        {
            Previous.SetActive(false);

            StaticVariables.CharachterId = counter;
        }


        Charachters[StaticVariables.CharachterId].SetActive(true);


        Debug.Log("Charachter ID in start : " + StaticVariables.CharachterId);
        Debug.Log(counter);







    }


    // Update is called once per frame
    void Update()
    {


        // Runs every frame, so the price label and StaticVariables.price follow CharachterId as
        // soon as a coroutine changes it.
        PriceText.text = "PRICE: " + CharacterPrices[StaticVariables.CharachterId].ToString() + " $";
        StaticVariables.price = CharacterPrices[StaticVariables.CharachterId];







        }




    public void NextButtonPressed()

    {
        // Both arrows stay non-interactable until next finishes, so a second press cannot start an
        // overlapping slide. The incoming index is CharachterId + 1, and Next is hidden at the
        // last entry, which keeps that index in range.
        stopPress();

        Charachters[StaticVariables.CharachterId].transform.GetComponentInParent<Animator>().Play("Bus Left Out");

        Charachters[StaticVariables.CharachterId + 1].transform.GetComponentInParent<Animator>().Play("Bus Right In");



        StartCoroutine(next());
    }

    public void PreviousButtonPressed()

    {


        stopPress();

        // Slides the current entry out to the right and the lower one in from the left. prev hides
        // the current entry after the same 0.5 s delay.
        Charachters[StaticVariables.CharachterId].transform.GetComponentInParent<Animator>().Play("Bus Right Out");

        Charachters[StaticVariables.CharachterId - 1].transform.GetComponentInParent<Animator>().Play("Bus Left In");

        StartCoroutine(prev());
    }



    public void PlayButtonPressed()


    {



        // Only the entry matching CharachterId is checked. A bought bus shows Loading, copies
        // CharachterId to BusID and loads LevelSelection. Otherwise the other buttons hide behind
        // the locked notice until OkButtonCharLockedInstPressed restores them.
        for (int i = 0; i < Charachters.Length; i++)

        {


            if (i == StaticVariables.CharachterId)


            {





                if (PlayerPrefs.GetInt(StaticVariables.CharPrefs + i) == 1)
                {




                    Loading.SetActive(true);

                    StaticVariables.BusID = StaticVariables.CharachterId;
                    SceneManager.LoadScene("LevelSelection");
                }
                else
                {

                    UpperWatchVideoButton.SetActive(false);
                    BackButton.SetActive(false);
                    PlayButton.SetActive(false);
                    CharcterLockedInst.SetActive(true);






                }
            }
        }
        Debug.Log("Charachter ID in Level Selection : " + StaticVariables.CharachterId);


    }


    public void OkButtonCharLockedInstPressed()

    {


        CharcterLockedInst.SetActive(false);

        UpperWatchVideoButton.SetActive(true);
        BackButton.SetActive(true);
        PlayButton.SetActive(true);


    }


    public void BackButtonPressed()

    {
        Loading.SetActive(true);
        SceneManager.LoadScene("MainMenu");

    }


    /// <summary>
    /// Called after a purchase so the current bus's lock, price tag and unlock button match its new
    /// flag.
    /// </summary>
    public void UnlockClearButtons()

    {

        for (int i = 0; i < Charachters.Length; i++)

        {


            if (i == StaticVariables.CharachterId)
            {



                if (PlayerPrefs.GetInt(StaticVariables.CharPrefs + i) == 1)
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


    }

    public void BuyButtonPressed()

    {

        for (int i = 0; i < Charachters.Length; i++)
        {


            if (i == StaticVariables.CharachterId)
            {



                // Any flag other than 0 means the bus is already bought, so nothing happens.
                if (PlayerPrefs.GetInt(StaticVariables.CharPrefs + i) == 0)
                {


                    // Example: with cash 1000 and price 600, cash is saved as 400 and the flag is
                    // set to 1. The price is whatever Update last copied into
                    // StaticVariables.price.
                    if (PlayerPrefs.GetInt(StaticVariables.Cash) >= StaticVariables.price)

                    {

                        PlayerPrefs.SetInt(StaticVariables.Cash, PlayerPrefs.GetInt(StaticVariables.Cash) - StaticVariables.price);

                        Debug.Log("Player Cash : " + PlayerPrefs.GetInt(StaticVariables.Cash));


                        PlayerPrefs.SetInt(StaticVariables.CharPrefs + i, 1);


                        UnlockClearButtons();

                        Debug.Log("Index at char prefs" + i + " : " + PlayerPrefs.GetInt(StaticVariables.CharPrefs + i));


                    }
                    else
                    {

                        PlayButton.SetActive(false);
                        BackButton.SetActive(false);
                        UpperWatchVideoButton.SetActive(false);

                        NotEnoughCashInst.SetActive(true);
                    }








                }



            }

        }


    }

    public void NotEnoughCashInstOkPressed()

    {

        PlayButton.SetActive(true);
        BackButton.SetActive(true);
        UpperWatchVideoButton.SetActive(true);

        NotEnoughCashInst.SetActive(false);

    }



    IEnumerator next()

    {

        // Even a zero wait defers the rest to a later frame, after the slide animations have
        // started.
        yield return new WaitForSeconds(0f);


        Debug.Log("InsideNext");
        counter++;


        StaticVariables.CharachterId = counter;
        Debug.Log("Charachter ID : " + StaticVariables.CharachterId);
        Charachters[counter].SetActive(true);
        Previous.SetActive(true);




       



        for (int i = 0; i < Charachters.Length; i++)

        {
            if (i == StaticVariables.CharachterId)
            {


                if (PlayerPrefs.GetInt(StaticVariables.CharPrefs + i) == 1)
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


        // At the last index, such as counter 3 with four entries, Next is hidden.
        if (counter == Charachters.Length - 1)
        {
            Next.SetActive(false);
        }


        // The old entry stays active for 0.5 s so its slide-out can play before it is hidden, and
        // only then are the arrows re-enabled.
        yield return new WaitForSeconds(0.5f);
        Charachters[counter - 1].SetActive(false);
        onPress();

    }

    IEnumerator prev()

    {


        yield return new WaitForSeconds(0f);
        counter--;


        StaticVariables.CharachterId = counter;
        Debug.Log("Charachter ID : " + StaticVariables.CharachterId);

        // Mirrors next: the lower entry is shown, and at 0 Previous is hidden.
        Charachters[counter].SetActive(true);

        Next.SetActive(true);



 

        for (int i = 0; i < Charachters.Length; i++)

        {

            if (i == StaticVariables.CharachterId)
            {


                if (PlayerPrefs.GetInt(StaticVariables.CharPrefs + i) == 1)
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

        if (counter == 0)
        {
            Previous.SetActive(false);
            Next.SetActive(true);



        }


        yield return new WaitForSeconds(0.5f);
        Charachters[counter + 1].SetActive(false);
        onPress();





    }



    /// <summary>
    /// Paired with onPress. Next and Previous call it before a slide, and the end of next and prev
    /// undoes it.
    /// </summary>
    void stopPress()
    {

        Next.GetComponent<Button>().interactable = false;

        Previous.GetComponent<Button>().interactable = false;

    }


    void onPress()
    {
    
        Next.GetComponent<Button>().interactable = true;

        Previous.GetComponent<Button>().interactable = true;
    }

   

}
