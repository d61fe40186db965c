/*
 * Runs a car-selection garage screen. It keeps a 1-based index of the shown car and spawns that
 * car's prefab whenever the index changes. It switches the locked, buy, repair and exit controls
 * by comparing the car's price with the coin count and checking whether a saved strength key
 * exists for that car. Coins, the selected car and each car's current strength live in
 * PlayerPrefs: Start reads them, Update rewrites them as touches arrive, and the rewarded-ad
 * callback adds coins. OnGUI draws six stat bars from the parallel stat arrays. Update also pops
 * the coin counter up to the stored total and spins the spawned car.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.Advertisements;

public class garageScript : MonoBehaviour {

    public GUITexture nextBtt;
    public GUITexture preBtt;
    public GUITexture exitBtt;
    public GUITexture moreCoinBtt;
    public GUITexture carBlock;
    public GUITexture carBuy;
    public GUITexture repairBtt;

    public GUIText CarName;
    public GUIText price;
    public GUIText priceBuy;
    public GUIText MyCoin;
    public GUIText repairCoinTxt;

    /// <summary>
    /// The sixteen car prefabs, chosen by carNo in the switch in Update: carNo 1 picks car01 and
    /// carNo 16 picks car16.
    /// </summary>
    public GameObject car01;
    public GameObject car02;
    public GameObject car03;
    public GameObject car04;
    public GameObject car05;
    public GameObject car06;
    public GameObject car07;
    public GameObject car08;
    public GameObject car09;
    public GameObject car10;
    public GameObject car11;
    public GameObject car12;
    public GameObject car13;
    public GameObject car14;
    public GameObject car15;
    public GameObject car16;

    public Light carLight;

    bool carBlocked;
    /// <summary>
    /// Prefab picked for carNo. Update instantiates a copy of it, and that copy, found by the
    /// Player tag, is the one rotated and destroyed.
    /// </summary>
    GameObject nowCar;

    /// <summary>
    /// When true, the next Update picks the prefab and labels for carNo and spawns it once. It
    /// starts true so the first frame spawns the saved car, and the arrows set it again after
    /// destroying the old car.
    /// </summary>
    bool instantCar = true;
    /// <summary>
    /// 1-based car index, kept in 1..16 because the arrows are hidden at the ends. Every array
    /// lookup uses carNo - 1.
    /// </summary>
    int carNo;
    /// <summary>
    /// Coin total as stored under MyCoin; buying, repairing and finished ads change it and write it
    /// back.
    /// </summary>
    int myCoin;
    int repairCoin;
    
    /// <summary>
    /// Per-car tables with sixteen entries each, indexed by carNo - 1. carPrice gates buying,
    /// strength is the full value a car is reset to on purchase or repair, and the other tables
    /// only size bars in OnGUI.
    /// </summary>
    int[] carPrice = { 0, 40, 80, 120, 160, 200, 240, 280, 320, 360, 400, 440, 480, 520, 560, 1000 };
    int[] strength = { 100, 65, 70, 80, 85, 95, 100, 125, 140, 155, 160, 185, 200, 250, 305, 305 };
    int[] speed =    {  65, 75, 90, 125, 140, 155, 170, 185, 200, 215, 230, 245, 260, 180, 200, 305 };
    int[] torque = {    20,  30,  40,  50,  60,  70,  80,  90, 100, 130, 140, 150, 160, 170, 150, 330 };
    int[] magnet = {    20,  30,  22,  23,  35,  37,  26,  47,  28,  35,  56,  31,  42,  56,  62, 80 };
    int[] radar = {     20,  21,  30,  40,  35,  25,  37,  27,  47,  29,  30,  60,  66,  33,  75, 80 };
    int[] tBonus = {   10,  12,  14,  16,  32,  45,  22,  24,  26,  35,  30,  31,  48,  36,  38, 80 };

    public Texture stBar;
    public float ratio;
    /// <summary>
    /// Saved strength of the shown car, reread every frame. It is 0 when the car has no key, which
    /// OnGUI and the repair test treat as no saved value.
    /// </summary>
    int nowStrength;
    int repairCost;
    AudioSource audioE;
    public AudioClip click;
    public AudioClip coinFlip;
    bool textBounce;
    int oldSize;
    /// <summary>
    /// One timer serves both the one-second wait before a coin gain is shown and the font-shrink
    /// steps after it.
    /// </summary>
    float timer;
    /// <summary>
    /// Coin value on screen, saved under GarageCoin. It lags behind myCoin so that a gain is shown
    /// with a bounce.
    /// </summary>
    int garageCoin;
    public GameObject coinParticle;
    ParticleSystem coinPs;
    public GameObject backWin;

    // Use this for initialization
    void Start() {
        timer = 0;
        audioE = GetComponent<AudioSource>();
        coinPs = coinParticle.GetComponent<ParticleSystem>();
        // Gravity is turned off for the whole physics scene, so a spawned car with a rigidbody
        // does not fall while it is shown.
        Physics.gravity = new Vector3(0, 0, 0);

        // Font sizes scale with screen width, using integer division before rounding: a
        // 1080-pixel-wide screen gives 1080 / 16 = 67.
        CarName.fontSize = Mathf.RoundToInt(Screen.width / 16);
        price.fontSize = Mathf.RoundToInt(Screen.width / 24);
        priceBuy.fontSize = Mathf.RoundToInt(Screen.width / 24);
        MyCoin.fontSize = Mathf.RoundToInt(Screen.width / 20);
        repairCoinTxt.fontSize = Mathf.RoundToInt(Screen.width / 20);
        // Starts in the owned-car layout; the first Update pass with instantCar set replaces it
        // with the layout for the shown car.
        carBlock.enabled = false;
        carBuy.enabled = false;
        price.enabled = false;
        priceBuy.enabled = false;
        carLight.intensity = 1.5f;
        exitBtt.enabled = true;
        moreCoinBtt.enabled = true;
        repairBtt.enabled = false;
        repairCoinTxt.enabled = false;
        
        // Base size the counter shrinks back to after each bounce.
        oldSize = MyCoin.fontSize;

        // GetInt returns 0 for a missing key, so a first run starts with no coins.
        myCoin = PlayerPrefs.GetInt("MyCoin");
        garageCoin = PlayerPrefs.GetInt("GarageCoin");

        // Seeding the key makes car 1 count as owned; without it, car 1 would show the buy button
        // at price 0.
        if (!PlayerPrefs.HasKey("car1strength")) {
            PlayerPrefs.SetInt("car1strength", strength[0]);
        }

        if (!PlayerPrefs.HasKey("playerCarNo")) {
            carNo = 1;
        }
        else carNo = PlayerPrefs.GetInt("playerCarNo");

        Debug.Log("start G " + garageCoin + "M " + myCoin);

    }

    /// <summary>
    /// Each bar is at most 0.1725 of the screen width, scaled by the stat over a fixed maximum. For
    /// example, car 4's speed of 125 gives 125/300, about 42% of full length.
    /// </summary>
    void OnGUI() {

        Rect strengthRe;
        // With no saved strength (0), the bar shows the car's full strength instead of being
        // empty.
        if (nowStrength == 0) {
            strengthRe = new Rect((Screen.width * 0.1548f), (Screen.height * 0.847f), (Screen.width * 0.1725f) * (strength[carNo-1] / 305f), (Screen.height * 0.014f));
        }
        else strengthRe = new Rect((Screen.width * 0.1548f), (Screen.height * 0.847f), (Screen.width * 0.1725f) * (nowStrength / 305f), (Screen.height * 0.014f));

        // Speed is divided by 300, so car 16's speed of 305 draws a bar 305/300 of full length.
        Rect speedRe = new Rect((Screen.width * 0.1548f), (Screen.height * 0.895f), (Screen.width * 0.1725f) * (speed[carNo-1] / 300f), (Screen.height * 0.014f));
        Rect torqueRe = new Rect((Screen.width * 0.1548f), (Screen.height * 0.943f), (Screen.width * 0.1725f) * (torque[carNo - 1] / 330f), (Screen.height * 0.014f));
        Rect magnetRe = new Rect((Screen.width * 0.541f), (Screen.height * 0.847f), (Screen.width * 0.1725f) * (magnet[carNo - 1] / 80f), (Screen.height * 0.014f));
        Rect radarRe = new Rect((Screen.width * 0.541f), (Screen.height * 0.895f), (Screen.width * 0.1725f) * (radar[carNo-1] / 80f), (Screen.height * 0.014f));
        Rect tBonusRe = new Rect((Screen.width * 0.541f), (Screen.height * 0.943f), (Screen.width * 0.1725f) * (tBonus[carNo - 1] / 80f), (Screen.height * 0.014f));

        GUI.DrawTexture(strengthRe, stBar);
        GUI.DrawTexture(speedRe, stBar);
        GUI.DrawTexture(torqueRe, stBar);
        GUI.DrawTexture(magnetRe, stBar);
        GUI.DrawTexture(radarRe, stBar);
        GUI.DrawTexture(tBonusRe, stBar);

    }

    // Update is called once per frame
    void Update() {

        // Android back key. Input.GetKeyDown is true only in the frame it goes down, so a held
        // key queues one CallBackWin.
        if (Application.platform == RuntimePlatform.Android) {
            if (Input.GetKeyDown(KeyCode.Escape)) {
                Invoke("CallBackWin", 0.5f);
            }
        }

        // Reread every frame, so a repair or purchase shows at once. For carNo 3 the key is
        // car3strength.
        nowStrength = PlayerPrefs.GetInt("car" + carNo + "strength");
        MyCoin.text = "" + garageCoin;

        // One coin per six missing strength points, by integer division: full strength 100 and a
        // saved 70 give (100 - 70) / 6 = 5.
        repairCost = (strength[carNo-1] - nowStrength) / 6;

        // Hiding the arrows at the ends keeps carNo within 1..16, which the arrays need.
        if (carNo >= 16) {
            nextBtt.enabled = false;
        }
        else nextBtt.enabled = true;

        if (carNo <= 1) {
            preBtt.enabled = false;
        }
        else preBtt.enabled = true;

        // A rise in myCoin, such as from a finished ad, appears on screen after about one second,
        // once the timer sets textBounce. A drop, such as after a purchase, is copied to the
        // display at once without effects.
        if (garageCoin < myCoin) {

            timer = timer + Time.deltaTime;
            if (timer > 1) {
                textBounce = true;
                timer = 0;
            }

        }
        else if (garageCoin > myCoin) {
            garageCoin = myCoin;
            PlayerPrefs.SetInt("GarageCoin", garageCoin);
        }

        // Jumps the shown total to myCoin, plays the coin effect and sound, and doubles the font
        // size so the step below can shrink it back.
        if (textBounce) {
            garageCoin = myCoin;
            coinPs.Play();
            audioE.PlayOneShot(coinFlip, 1f);
            MyCoin.fontSize = MyCoin.fontSize * 2;
            PlayerPrefs.SetInt("GarageCoin", garageCoin);
            textBounce = false;
        }

        // Removes one point in each frame where the accumulated time passes 0.013 s. At 60 fps
        // every frame qualifies, so a size of 54 doubled to 108 takes 54 frames, about 0.9 s.
        if (MyCoin.fontSize > oldSize) {

            timer = timer + Time.deltaTime;
            if (timer > 0.013f) {
                MyCoin.fontSize--;
                timer = 0;
            }

        }

        // A touch that begins on the arrow acts at once. The old car is destroyed before carNo
        // changes, and the new choice is saved immediately. instantCar makes the end of this same
        // Update spawn the next car.
        foreach (Touch touch in Input.touches) {
            if (nextBtt.enabled && nextBtt.HitTest(touch.position) && touch.phase == TouchPhase.Began) {

                audioE.PlayOneShot(click, 1f);
                nextBtt.transform.localScale = new Vector3(0.10f, 0.24f, 1);
                Destroy(GameObject.FindWithTag("Player"));
                carNo = carNo + 1;
                PlayerPrefs.SetInt("playerCarNo", carNo);
                instantCar = true;
            }
            else if (nextBtt.HitTest(touch.position) && touch.phase == TouchPhase.Ended) {
                nextBtt.transform.localScale = new Vector3(0.05f, 0.19f, 1);
            }
        }

        // Mirrors the next-arrow loop, stepping carNo down by one.
        foreach (Touch touch in Input.touches) {
            if (preBtt.enabled && preBtt.HitTest(touch.position) && touch.phase == TouchPhase.Began) {

                audioE.PlayOneShot(click, 1f);
                preBtt.transform.localScale = new Vector3(0.10f, 0.24f, 1);
                Destroy(GameObject.FindWithTag("Player"));
                carNo = carNo - 1;
                PlayerPrefs.SetInt("playerCarNo", carNo);
                instantCar = true;
            }
            else if (preBtt.HitTest(touch.position) && touch.phase == TouchPhase.Ended) {
                preBtt.transform.localScale = new Vector3(0.05f, 0.19f, 1);
            }
        }

        // Exit is hidden while the shown car is locked or unbought, so the lobby is reached only
        // with an owned selection. Any touch that does not begin on the button resets its scale.
        foreach (Touch touch in Input.touches) {
            if (exitBtt.enabled && exitBtt.HitTest(touch.position) && touch.phase == TouchPhase.Began) {
                audioE.PlayOneShot(click, 1f);
                exitBtt.transform.localScale = new Vector3(0.08f, 0.20f, 1);
                PlayerPrefs.SetInt("playerCarNo", carNo);
                SceneManager.LoadScene("lobby");
            }
            else {
                exitBtt.transform.localScale = new Vector3(0.05f, 0.15f, 1);
            }
        }

        // The press only enlarges the button; the repair itself happens when the touch ends on it.
        // It restores full strength in PlayerPrefs and charges repairCost.
        foreach (Touch touch in Input.touches) {
            if (repairBtt.enabled && repairBtt.HitTest(touch.position) && touch.phase == TouchPhase.Began) {
                audioE.PlayOneShot(click, 1f);
                repairBtt.transform.localScale = new Vector3(0.13f, 0.20f, 1);
            }
            else if (repairBtt.enabled && repairBtt.HitTest(touch.position) && touch.phase == TouchPhase.Ended) {
                repairBtt.transform.localScale = new Vector3(0.10f, 0.17f, 1);
                nowStrength = strength[carNo - 1];
                PlayerPrefs.SetInt("car" + carNo + "strength", strength[carNo - 1]);
                myCoin = myCoin - repairCost;
                PlayerPrefs.SetInt("MyCoin", myCoin);
                GameObject nowPlayer = GameObject.FindWithTag("Player");
                // The spawned car's own strength field is set too, so it matches the saved value.
                carControl cc = nowPlayer.GetComponent<carControl>();
                cc.nowStrength = nowStrength;
            }
        }

        // Ending a touch on the buy button writes the car's strength key, which is what marks the
        // car owned. It charges carPrice and switches to the owned layout without respawning the
        // car.
        foreach (Touch touch in Input.touches) {
            if (carBuy.enabled && carBuy.HitTest(touch.position) && touch.phase == TouchPhase.Began) {

                audioE.PlayOneShot(click, 1f);
                carBuy.transform.localScale = new Vector3(0.23f, 0.30f, 1);

            }
            else if (carBuy.enabled && carBuy.HitTest(touch.position) && touch.phase == TouchPhase.Ended) {

                PlayerPrefs.SetInt("car" + carNo + "strength", strength[carNo - 1]);
                myCoin = myCoin - carPrice[carNo - 1];
                PlayerPrefs.SetInt("MyCoin", myCoin);
                carBuy.transform.localScale = new Vector3(0.205f, 0.275f, 1);
                carBuy.enabled = false;
                priceBuy.enabled = false;
                exitBtt.enabled = true;
                moreCoinBtt.enabled = true;
                carLight.intensity = 1.5f;

            }
        }

        foreach (Touch touch in Input.touches) {
            if (moreCoinBtt.enabled && moreCoinBtt.HitTest(touch.position) && touch.phase == TouchPhase.Began) {

                audioE.PlayOneShot(click, 1f);
                moreCoinBtt.transform.localScale = new Vector3(0.105f, 0.20f, 1);

            }
            else if (moreCoinBtt.enabled && moreCoinBtt.HitTest(touch.position) && touch.phase == TouchPhase.Ended) {

                moreCoinBtt.transform.localScale = new Vector3(0.1f, 0.15f, 1);
                // The ad is requested only when the touch ends on the button.
                ShowRewardedAd();

            }
        }


        // Repair is offered only for a car with a saved, reduced strength, when the cost is at
        // least one coin and affordable. Damage under 6 points gives a cost of 0 and hides the
        // button.
        if (nowStrength < strength[carNo - 1] && nowStrength != 0 && repairCost != 0 && myCoin >= repairCost) {
            repairBtt.enabled = true;
            repairCoinTxt.enabled = true;
            repairCoinTxt.text = "" + repairCost; 
        }
        else {
            repairBtt.enabled = false;
            repairCoinTxt.enabled = false;
        }

        if (instantCar) {

            // Each case picks the prefab and the name; both price labels show the same carPrice
            // entry.
            switch (carNo) {
                case 1:
                    nowCar = car01;
                    CarName.text = "ADP";
                    price.text = "" + carPrice[carNo - 1];
                    priceBuy.text = "" + carPrice[carNo - 1];
                    break;
                case 2:
                    nowCar = car02;
                    CarName.text = "Petitexs";
                    price.text = "" + carPrice[carNo - 1];
                    priceBuy.text = "" + carPrice[carNo - 1];
                    break;
                case 3:
                    nowCar = car03;
                    CarName.text = "Eclipse";
                    price.text = "" + carPrice[carNo - 1];
                    priceBuy.text = "" + carPrice[carNo - 1];
                    break;
                case 4:
                    nowCar = car04;
                    CarName.text = "Boca";
                    price.text = "" + carPrice[carNo - 1];
                    priceBuy.text = "" + carPrice[carNo - 1];
                    break;
                case 5:
                    nowCar = car05;
                    CarName.text = "Spear";
                    price.text = "" + carPrice[carNo - 1];
                    priceBuy.text = "" + carPrice[carNo - 1];
                    break;
                case 6:
                    nowCar = car06;
                    CarName.text = "Tsumani";
                    price.text = "" + carPrice[carNo - 1];
                    priceBuy.text = "" + carPrice[carNo - 1];
                    break;
                case 7:
                    nowCar = car07;
                    CarName.text = "Force Z";
                    price.text = "" + carPrice[carNo - 1];
                    priceBuy.text = "" + carPrice[carNo - 1];
                    break;
                case 8:
                    nowCar = car08;
                    CarName.text = "Bullet350";
                    price.text = "" + carPrice[carNo - 1];
                    priceBuy.text = "" + carPrice[carNo - 1];
                    break;
                case 9:
                    nowCar = car09;
                    CarName.text = "Sunny";
                    price.text = "" + carPrice[carNo - 1];
                    priceBuy.text = "" + carPrice[carNo - 1];
                    break;
                case 10:
                    nowCar = car10;
                    CarName.text = "Meister";
                    price.text = "" + carPrice[carNo - 1];
                    priceBuy.text = "" + carPrice[carNo - 1];
                    break;
                case 11:
                    nowCar = car11;
                    CarName.text = "Vulcan";
                    price.text = "" + carPrice[carNo - 1];
                    priceBuy.text = "" + carPrice[carNo - 1];
                    break;
                case 12:
                    nowCar = car12;
                    CarName.text = "Hound";
                    price.text = "" + carPrice[carNo - 1];
                    priceBuy.text = "" + carPrice[carNo - 1];
                    break;
                case 13:
                    nowCar = car13;
                    CarName.text = "Juggernaut";
                    price.text = "" + carPrice[carNo - 1];
                    priceBuy.text = "" + carPrice[carNo - 1];
                    break;
                case 14:
                    nowCar = car14;
                    CarName.text = "Rhino";
                    price.text = "" + carPrice[carNo - 1];
                    priceBuy.text = "" + carPrice[carNo - 1];
                    break;
                case 15:
                    nowCar = car15;
                    CarName.text = "Bison";
                    price.text = "" + carPrice[carNo - 1];
                    priceBuy.text = "" + carPrice[carNo - 1];
                    break;
                case 16:
                    nowCar = car16;
                    CarName.text = "Super Defrom";
                    price.text = "" + carPrice[carNo - 1];
                    priceBuy.text = "" + carPrice[carNo - 1];
                    break;
            }


            //default : nextcar locked/ priced
            if (carPrice[carNo - 1] > myCoin && !PlayerPrefs.HasKey("car" + carNo + "strength")) {
                // Locked: the car is priced above myCoin and not owned. It is spawned unlit with
                // its price shown, and exit and more-coins are hidden, so only the arrows or the
                // back key lead away.
                carBlock.enabled = true;
                price.enabled = true;
                carBuy.enabled = false;
                priceBuy.enabled = false;
                carLight.intensity = 0;
                exitBtt.enabled = false;
                moreCoinBtt.enabled = false;

                Instantiate(nowCar, new Vector3(0.0f, 0f, 0), Quaternion.identity);

                instantCar = false;
            }

            //unlocked car
            if (carPrice[carNo - 1] <= myCoin && !PlayerPrefs.HasKey("car" + carNo + "strength")) {
                // Affordable but not owned: the buy button and its price appear, and exit stays
                // hidden until the car is bought or the player browses away.
                carBuy.enabled = true;
                priceBuy.enabled = true;
                carLight.intensity = 0;
                price.enabled = false;
                carBlock.enabled = false;
                exitBtt.enabled = false;
                moreCoinBtt.enabled = false;

                Instantiate(nowCar, new Vector3(0.0f, 0f, 0), Quaternion.identity);

                instantCar = false;
            }

            //owned
            if (carPrice[carNo - 1] > myCoin && PlayerPrefs.HasKey("car" + carNo + "strength")) {
                // Owned: both owned branches set the same lit layout with exit enabled and differ
                // only in the price test.
                carBlock.enabled = false;
                price.enabled = false;
                carBuy.enabled = false;
                priceBuy.enabled = false;
                carLight.intensity = 1.5f;
                exitBtt.enabled = true;
                moreCoinBtt.enabled = true;
                Instantiate(nowCar, new Vector3(0.0f, 0f, 0), Quaternion.identity);

                instantCar = false;
            }

            if (carPrice[carNo - 1] <= myCoin && PlayerPrefs.HasKey("car" + carNo + "strength")) {
                carBlock.enabled = false;
                price.enabled = false;
                carBuy.enabled = false;
                priceBuy.enabled = false;
                carLight.intensity = 1.5f;
                exitBtt.enabled = true;
                moreCoinBtt.enabled = true;
                Instantiate(nowCar, new Vector3(0.0f, 0f, 0), Quaternion.identity);

                instantCar = false;
            }


        }


        // Spins the spawned instance, not the prefab, at 10 degrees per second about the vertical
        // axis.
        GameObject nowCar2 = GameObject.FindWithTag("Player");
        nowCar2.transform.Rotate(Vector3.up * Time.deltaTime * -10);


    }

    /// <summary>
    /// Spawns the back-window prefab half a second after the Android back key.
    /// </summary>
    void CallBackWin() {
        Instantiate(backWin, new Vector3(0.5f, 0.58f, 10f), Quaternion.identity);
    }


    public void ShowRewardedAd() {
        // If the placement is not ready or the ad service is not initialized, DelayAd calls this
        // method again after 0.5 s, repeating until both hold. Once Show is called, the lobby
        // scene loads right away.
        if (!Advertisement.IsReady("rewardedVideo") || !Advertisement.isInitialized) {
            DelayAd();
            return;
        }
        var options = new ShowOptions { resultCallback = HandleShowResult };
        Advertisement.Show("rewardedVideo", options);
        SceneManager.LoadScene("lobby");
    }

    void HandleShowResult(ShowResult result) {
        // Only a fully watched ad adds 5 coins and saves them; other results change nothing.
        if (result == ShowResult.Finished) {
            myCoin = myCoin + 5;
            PlayerPrefs.SetInt("MyCoin", myCoin);
        }
    }

    void DelayAd() {
        Invoke("ShowRewardedAd", 0.5f);
    }


}
