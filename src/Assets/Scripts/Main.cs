/*
 * Runs an idle clicker economy around one shared money balance. Clicks add to it, and purchase
 * methods spend it to raise generator counts capped at 10, each purchase starting an endless
 * coroutine that adds a fixed amount on a timer. The tel, tel2 and tel3 flags gate one-shot
 * lump-sum rewards. Start restores the counters from PlayerPrefs, and Butt turns restored counts
 * back into running income loops. Update redraws every label and panel from the counters each
 * frame and writes them back through SavePrefs. FixedUpdate and Invoke handle the work that is
 * deferred out of button handlers.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.Advertisements;
using System.Collections;

public class Main : MonoBehaviour
{
    public Button butt;
    /// <summary>
    /// Static, so every Main instance and every running coroutine reads and writes this single
    /// balance. It is persisted under "mone".
    /// </summary>
    public static float money;
    public Text Bitcoin;
    /// <summary>
    /// Mice owned. mish keeps it within 0..10, which is exactly the range Butt's branches cover
    /// when it restarts one MouseSec loop per mouse.
    /// </summary>
    public float mishi;
    public bool mishs;
    public Text mishk;
    public int dlyam;
    public GameObject mishkrod;
    public Text vishi;
    /// <summary>
    /// Cats owned, kept within 0..10 by tigrkip. Each running CatSec loop adds 3 every 2 seconds.
    /// </summary>
    public float koti;
    public Text tigr;
    public GameObject kotsam;
    public Text kotik;
    /// <summary>
    /// Zombies owned, capped at 10 by BuyZombi. Shown in the zomb label as "x" followed by the
    /// count.
    /// </summary>
    public float zombi;
    public Text zomb;
    /// <summary>
    /// Pending-income flag raised by mish. Once it reaches 1, FixedUpdate starts one MouseSec loop
    /// and clears it back to 0.
    /// </summary>
    public float lol;
    public GameObject goo;
    public float ok;
    public float kaki;
    public GameObject petya;
    /// <summary>
    /// Holds Update's last random roll for the petya event, always a whole number from 1 to 999.
    /// </summary>
    public float a;
    public GameObject pentagon;
    public GameObject tirum;
    /// <summary>
    /// Count of virus loops owned (0..10). It is persisted under "key_v", and viruss1 uses
    /// "key_v1".
    /// </summary>
    public float viruss;
    public float viruss1;
    public GameObject persons;
    /// <summary>
    /// Anonymos generators owned (0..10). Besides income, reaching 2 unlocks the complete_vzlomjop
    /// panel while tel2 is 0.
    /// </summary>
    public float anonymos;
    public GameObject personsotkr;
    public Animator Animati;
    public Text anonu;
    public Text virusu;
    public Animator ek;
    public Text virusu1;
    public GameObject rewa;
    public GameObject okу;
    public GameObject rewar;
    /// <summary>
    /// Stays 0 until pop is taken. While it is 0 and money is at least 300, Update keeps rewar
    /// shown; at exactly 1 it shows okу instead.
    /// </summary>
    public float tel;
    public Animator an;
    public float fol;
    public GameObject exit;
    public GameObject safe;
    public GameObject perex;
    public GameObject complete_vzlomjop;
    public GameObject oke;
    /// <summary>
    /// Raised by jopavzlomana and jopavzlomana1. Update shows oke only at exactly 1, and keeps
    /// complete_vzlomjop up only while this is below 1.
    /// </summary>
    public float tel2;
    public GameObject cifr;
    /// <summary>
    /// Raised by buttonday. TaskOnClick opens vzlov only while this is 0, and Update shows okee and
    /// gar only when it is exactly 1.
    /// </summary>
    public float tel3;
    public GameObject okee;
    public GameObject vzlov;
    public Button but;
    public GameObject gar;

    /// <summary>
    /// Stores each persisted counter under the same keys Start reads back. Because Update calls
    /// this every frame, the stored values are never more than one frame behind the live ones.
    /// </summary>
    void SavePrefs()
    {
        PlayerPrefs.SetFloat("mone", money);
        PlayerPrefs.SetFloat("mish", mishi);
        PlayerPrefs.SetInt("dly", dlyam);
        PlayerPrefs.SetFloat("kek", lol);
        PlayerPrefs.SetFloat("kor", koti);
        PlayerPrefs.SetFloat("key_v", viruss);
        PlayerPrefs.SetFloat("key_v1", viruss1);
        PlayerPrefs.SetFloat("key_an", anonymos);
        PlayerPrefs.SetFloat("key_even", tel);
        PlayerPrefs.SetFloat("key_even2", tel2);
        PlayerPrefs.SetFloat("key_even23", tel3);
        PlayerPrefs.SetFloat("key_zombi", zombi);

    }

    void Load()
    {
        PlayerPrefs.GetFloat("mone");
        PlayerPrefs.GetFloat("mone");
        PlayerPrefs.GetFloat("mish");
        PlayerPrefs.GetFloat("mish");
        PlayerPrefs.GetFloat("kek");
        PlayerPrefs.GetFloat("kek");
        PlayerPrefs.GetFloat("kor");
        PlayerPrefs.GetFloat("kor");
        PlayerPrefs.GetFloat("key_v");
        PlayerPrefs.GetFloat("key_v");
        PlayerPrefs.GetFloat("key_v1");
        PlayerPrefs.GetFloat("key_v1");
        PlayerPrefs.GetFloat("key_an");
        PlayerPrefs.GetFloat("key_an");
        PlayerPrefs.GetFloat("key_even");
        PlayerPrefs.GetFloat("key_even");
        PlayerPrefs.GetFloat("key_even2");
        PlayerPrefs.GetFloat("key_even2");
        PlayerPrefs.GetFloat("key_even3");
        PlayerPrefs.GetFloat("key_even23");
        PlayerPrefs.GetFloat("key_zombi");
        PlayerPrefs.GetFloat("key_zombi");
        

    }


    /// <summary>
    /// A counter is restored only when its key exists, so a missing key leaves that field at its
    /// inspector or default value, while mishi is set to 0 outright. Restoring counts starts no
    /// income; the loops begin only when Butt runs.
    /// </summary>
    void Start()
    {
        if (PlayerPrefs.HasKey("kor"))
        {
            koti = PlayerPrefs.GetFloat("kor");
        }
        if (PlayerPrefs.HasKey("key_even23"))
        {
            tel3 = PlayerPrefs.GetFloat("key_even23");
        }
        if (PlayerPrefs.HasKey("kek"))
        {
            lol = PlayerPrefs.GetFloat("kek");
        }
        if (PlayerPrefs.HasKey("mish"))
        {
            mishi = PlayerPrefs.GetFloat("mish");
        }
        else
        {
            mishi = 0;
        }
        if (PlayerPrefs.HasKey("mone"))
        {
            money = PlayerPrefs.GetFloat("mone");
        }
        if (PlayerPrefs.HasKey("dly"))
        {
            PlayerPrefs.GetInt("dly");
        }
        else
        {
            money = 0;
        }
        if (PlayerPrefs.HasKey("key_v"))
        {
            viruss = PlayerPrefs.GetFloat("key_v");
        }
        if (PlayerPrefs.HasKey("key_v1"))
        {
            viruss1 = PlayerPrefs.GetFloat("key_v1");
        }
        if (PlayerPrefs.HasKey("key_an"))
        {
            anonymos = PlayerPrefs.GetFloat("key_an");
        }
        if (PlayerPrefs.HasKey("key_even"))
        {
            tel = PlayerPrefs.GetFloat("key_even");
        }
        if (PlayerPrefs.HasKey("key_even2"))
        {
            tel2 = PlayerPrefs.GetFloat("key_even2");
        }
        if (PlayerPrefs.HasKey("key_zombi"))
        {
            zombi = PlayerPrefs.GetFloat("key_zombi");
        }
        // The listener is added each time Start runs, which for a component is once per lifetime.
        but.onClick.AddListener(TaskOnClick);
    }

    void FixedUpdate()
    {
        // Converts the flag raised by mish into exactly one MouseSec loop. Clearing lol in the
        // same step stops the next physics step from starting a second loop for the same purchase.
        if (lol >= 1)
        {
            StartCoroutine(MouseSec());
            lol = 0;
        }
    }

    /// <summary>
    /// Runs 60 seconds after Update sees tirum active. It hides tirum and sets ek's "ду" integer
    /// back to 0, the same value Bjopraz sets.
    /// </summary>
    void vod()
    {

        tirum.SetActive(false);
        ek.SetInteger("ду", 0);

    }

    public void TaskOnClick()
    {
        // With tel3 at 1 or more the click does nothing, so vzlov can only be opened before
        // buttonday has been used.
        if (tel3 == 0)
        {
            vzlov.SetActive(true);
        }
    }

    /// <summary>
    /// Update rewrites okee's active state from tel3 on every frame, so this activation survives
    /// only if tel3 is 1.
    /// </summary>
    public void buttoneven()
    {
        okee.SetActive(true);
    }

    /// <summary>
    /// Grants 1000 and raises tel3 from 0 to 1. That is the exact value Update needs to keep okee
    /// and gar visible, and it also stops TaskOnClick from reopening vzlov.
    /// </summary>
    public void buttonday()
    {
        tel3 += 1;
        okee.SetActive(true);
        money += 1000;
        vzlov.SetActive(false);
    }

    /// <summary>
    /// Runs every frame in five steps: refresh the labels from the counters, set panel visibility
    /// from the tel flags, schedule vod, roll the petya event, and save.
    /// </summary>
    void Update()
    {
        zomb.text = "x" + zombi;

        // Exact equality, so a tel3 of 2 or more hides okee and gar just as 0 does.
        if (tel3 == 1)
        {
            okee.SetActive(true);
            gar.SetActive(true);
        }
        else
        {
            okee.SetActive(false);
            gar.SetActive(false);
        }


        if (tel2 == 0)
        {
            oke.SetActive(false);
        }

        // These two checks together keep complete_vzlomjop shown while tel2 is 0 and at least 2
        // Anonymos are owned. When jopavzlomana raises tel2 to 1, the panel is no longer
        // reactivated here.
        if (tel2 == 0 && anonymos >= 2)
        {
            oke.SetActive(false);
            complete_vzlomjop.SetActive(true);
        }

        if (anonymos >= 2 && tel2 < 1)
        {
            complete_vzlomjop.SetActive(true);
        }

        if (tel2 == 1)
        {
            oke.SetActive(true);
        }

        if (tel == 1)
        {
            okу.SetActive(true);
        }

        // Shows the reward prompt from the first frame money reaches 300 until pop raises tel. For
        // example, with money at 300 and tel at 0, rewar appears and okу is hidden.
        if (tel == 0 && money >= 300)
        {
            okу.SetActive(false);
            rewar.SetActive(true);
        }

        anonu.text = "" + anonymos + "x";
        virusu.text = "" + viruss + "x";
        virusu1.text = "" + viruss1 + "x";

        // The IsInvoking check keeps only one pending vod call. Without it, every frame with tirum
        // active would queue another 60-second call.
        if (tirum.activeSelf && !IsInvoking("vod"))
        {
            Invoke("vod", 60);
        }


        // A petya that is unassigned or destroyed tests false in Unity, and in that case the roll
        // is skipped entirely.
        if (petya)
        {
            // The int overload of Random.Range excludes its maximum, so a falls in 1 to 999. It
            // hits 8 with a chance of 1 in 999 per frame, which at 60 frames per second averages
            // one trigger about every 17 seconds once money is at least 200.
            a = Random.Range(1, 1000);
            if (a == 8 && money >= 200)
            {
                petya.SetActive(true);
                ek.SetInteger("ду", 1);
            }
        }


        vishi.text = "" + mishi + "x";
        tigr.text = "Cat" + koti;


        // Called before the money label is refreshed, so whatever clicks and coroutines changed
        // since the last frame is written out now.
        SavePrefs();

        Bitcoin.text = "" + money;

        mishk.text = "Mouse" + mishi;
        kotik.text = "" + koti + "x";

    }



    /// <summary>
    /// Click income: each press adds exactly 1.
    /// </summary>
    public void main1()
    {
        money += 1;
    }

    /// <summary>
    /// Buys a mouse for 100 while fewer than 10 are owned. The balance is checked before
    /// subtracting, so this method never drives money below 0. The loop is not started here but
    /// through lol and FixedUpdate. Example: with 150 money and 3 mice, the result is 50 money and
    /// 4 mice.
    /// </summary>
    public void mish()
    {
        if (money >= 100 && mishi < 10)
        {
            money -= 100;
            mishi += 1;
            dlyam = 1;
            lol++;
        }
    }

    /// <summary>
    /// Has no exit. It pays 1 at once and then 1 after each second until the component is disabled
    /// or destroyed, so 10 mouse loops give about 10 per second.
    /// </summary>
    IEnumerator MouseSec()
    {
        while (true)
        {
            money += 1f;
            yield return new WaitForSeconds(1);
        }


    }

    /// <summary>
    /// Zeroes the balance and every generator count and flag, and hides kotsam.
    /// </summary>
    public void resett()
    {
        money = 0;
        tel = 0;
        tel3 = 0;
        mishs = false;
        mishi = 0;
        koti = 0;
        viruss = 0;
        viruss1 = 0;
        anonymos = 0;
        zombi = 0;
        kotsam.SetActive(false);

        // Application.Quit does not return early from this method, so the lines after it still
        // run. tel2 is cleared and the zeroed values are written to PlayerPrefs in the same call.
        Application.Quit();
        tel2 = 0;
        SavePrefs();


    }

    /// <summary>
    /// Buys a cat for 300 while fewer than 10 are owned, and starts its CatSec loop right away.
    /// Example: 350 money leaves 50 and adds 3 every 2 seconds from then on.
    /// </summary>
    public void tigrkip()
    {
        if (money >= 300 && koti < 10)
        {

            koti++;

            StartCoroutine(CatSec());

            money -= 300;
        }

    }

    /// <summary>
    /// Pays 3 at once and again every 2 seconds, so each cat averages 1.5 per second.
    /// </summary>
    IEnumerator CatSec()
    {

        while (true)
        {
            money += 3f;
            yield return new WaitForSeconds(2);

        }
    }

    /// <summary>
    /// Restores income after a load by starting, for each generator type, one coroutine per owned
    /// unit. Every call adds a full new set next to any loops already running. Counts outside
    /// 1..10, including 0, match no branch and start nothing. The exact float comparisons hold
    /// because the counts only change in whole steps of 1.
    /// </summary>
    public void Butt()
    {

        if (mishi == 1)
        {
            StartCoroutine(MouseSec());
        }

        if (mishi == 2)
        {
            StartCoroutine(MouseSec());
            StartCoroutine(MouseSec());
        }

        if (mishi == 3)
        {
            StartCoroutine(MouseSec());
            StartCoroutine(MouseSec());
            StartCoroutine(MouseSec());
        }

        if (mishi == 4)
        {
            StartCoroutine(MouseSec());
            StartCoroutine(MouseSec());
            StartCoroutine(MouseSec());
            StartCoroutine(MouseSec());
        }

        if (mishi == 5)
        {
            StartCoroutine(MouseSec());
            StartCoroutine(MouseSec());
            StartCoroutine(MouseSec());
            StartCoroutine(MouseSec());
            StartCoroutine(MouseSec());
        }

        if (mishi == 6)
        {
            StartCoroutine(MouseSec());
            StartCoroutine(MouseSec());
            StartCoroutine(MouseSec());
            StartCoroutine(MouseSec());
            StartCoroutine(MouseSec());
            StartCoroutine(MouseSec());
        }

        if (mishi == 7)
        {
            StartCoroutine(MouseSec());
            StartCoroutine(MouseSec());
            StartCoroutine(MouseSec());
            StartCoroutine(MouseSec());
            StartCoroutine(MouseSec());
            StartCoroutine(MouseSec());
            StartCoroutine(MouseSec());
        }

        if (mishi == 8)
        {
            StartCoroutine(MouseSec());
            StartCoroutine(MouseSec());
            StartCoroutine(MouseSec());
            StartCoroutine(MouseSec());
            StartCoroutine(MouseSec());
            StartCoroutine(MouseSec());
            StartCoroutine(MouseSec());
            StartCoroutine(MouseSec());
        }

        if (mishi == 9)
        {
            StartCoroutine(MouseSec());
            StartCoroutine(MouseSec());
            StartCoroutine(MouseSec());
            StartCoroutine(MouseSec());
            StartCoroutine(MouseSec());
            StartCoroutine(MouseSec());
            StartCoroutine(MouseSec());
            StartCoroutine(MouseSec());
            StartCoroutine(MouseSec());
        }

        if (mishi == 10)
        {
            StartCoroutine(MouseSec());
            StartCoroutine(MouseSec());
            StartCoroutine(MouseSec());
            StartCoroutine(MouseSec());
            StartCoroutine(MouseSec());
            StartCoroutine(MouseSec());
            StartCoroutine(MouseSec());
            StartCoroutine(MouseSec());
            StartCoroutine(MouseSec());
            StartCoroutine(MouseSec());
        }

        // Hides goo between the mouse restart and the remaining generator types; the restarts
        // below still run.
        goo.SetActive(false);



        // Example: 4 cats start 4 CatSec loops, which together pay 4 × 3 = 12 every 2 seconds.
        if (koti == 1)
        {
            StartCoroutine(CatSec());
        }

        if (koti == 2)
        {
            StartCoroutine(CatSec());
            StartCoroutine(CatSec());
        }

        if (koti == 3)
        {
            StartCoroutine(CatSec());
            StartCoroutine(CatSec());
            StartCoroutine(CatSec());
        }

        if (koti == 4)
        {
            StartCoroutine(CatSec());
            StartCoroutine(CatSec());
            StartCoroutine(CatSec());
            StartCoroutine(CatSec());
        }

        if (koti == 5)
        {
            StartCoroutine(CatSec());
            StartCoroutine(CatSec());
            StartCoroutine(CatSec());
            StartCoroutine(CatSec());
            StartCoroutine(CatSec());
        }

        if (koti == 6)
        {
            StartCoroutine(CatSec());
            StartCoroutine(CatSec());
            StartCoroutine(CatSec());
            StartCoroutine(CatSec());
            StartCoroutine(CatSec());
            StartCoroutine(CatSec());
        }

        if(koti == 7)
        {
            StartCoroutine(CatSec());
            StartCoroutine(CatSec());
            StartCoroutine(CatSec());
            StartCoroutine(CatSec());
            StartCoroutine(CatSec());
            StartCoroutine(CatSec());
            StartCoroutine(CatSec());
        }

        if (koti == 8)
        {
            StartCoroutine(CatSec());
            StartCoroutine(CatSec());
            StartCoroutine(CatSec());
            StartCoroutine(CatSec());
            StartCoroutine(CatSec());
            StartCoroutine(CatSec());
            StartCoroutine(CatSec());
            StartCoroutine(CatSec());
        }

        if (koti == 9)
        {
            StartCoroutine(CatSec());
            StartCoroutine(CatSec());
            StartCoroutine(CatSec());
            StartCoroutine(CatSec());
            StartCoroutine(CatSec());
            StartCoroutine(CatSec());
            StartCoroutine(CatSec());
            StartCoroutine(CatSec());
            StartCoroutine(CatSec());
        }

        if (koti == 10)
        {
            StartCoroutine(CatSec());
            StartCoroutine(CatSec());
            StartCoroutine(CatSec());
            StartCoroutine(CatSec());
            StartCoroutine(CatSec());
            StartCoroutine(CatSec());
            StartCoroutine(CatSec());
            StartCoroutine(CatSec());
            StartCoroutine(CatSec());
            StartCoroutine(CatSec());
        }









        // Each virus loop pays 5 every 2 seconds, so 10 owned pay 50 every 2 seconds.
        if (viruss == 1)
        {
            StartCoroutine(virus());
        }

        if (viruss == 2)
        {
            StartCoroutine(virus());
            StartCoroutine(virus());
        }

        if (viruss == 3)
        {
            StartCoroutine(virus());
            StartCoroutine(virus());
            StartCoroutine(virus());
        }

        if (viruss == 4)
        {
            StartCoroutine(virus());
            StartCoroutine(virus());
            StartCoroutine(virus());
            StartCoroutine(virus());
        }

        if (viruss == 5)
        {
            StartCoroutine(virus());
            StartCoroutine(virus());
            StartCoroutine(virus());
            StartCoroutine(virus());
            StartCoroutine(virus());
        }



        if (viruss == 6)
        {
            StartCoroutine(virus());
            StartCoroutine(virus());
            StartCoroutine(virus());
            StartCoroutine(virus());
            StartCoroutine(virus());
            StartCoroutine(virus());
        }

        if (viruss == 7)
        {
            StartCoroutine(virus());
            StartCoroutine(virus());
            StartCoroutine(virus());
            StartCoroutine(virus());
            StartCoroutine(virus());
            StartCoroutine(virus());
            StartCoroutine(virus());
        }

        if (viruss == 8)
        {
            StartCoroutine(virus());
            StartCoroutine(virus());
            StartCoroutine(virus());
            StartCoroutine(virus());
            StartCoroutine(virus());
            StartCoroutine(virus());
            StartCoroutine(virus());
            StartCoroutine(virus());
        }

        if (viruss == 9)
        {
            StartCoroutine(virus());
            StartCoroutine(virus());
            StartCoroutine(virus());
            StartCoroutine(virus());
            StartCoroutine(virus());
            StartCoroutine(virus());
            StartCoroutine(virus());
            StartCoroutine(virus());
            StartCoroutine(virus());
        }

        if (viruss == 10)
        {
            StartCoroutine(virus());
            StartCoroutine(virus());
            StartCoroutine(virus());
            StartCoroutine(virus());
            StartCoroutine(virus());
            StartCoroutine(virus());
            StartCoroutine(virus());
            StartCoroutine(virus());
            StartCoroutine(virus());
            StartCoroutine(virus());
        }


        // virus1 pays the same 5 but every second, so 10 owned give 50 per second.
        if (viruss1 == 1)
        {
            StartCoroutine(virus1());
        }

        if (viruss1 == 2)
        {
            StartCoroutine(virus1());
            StartCoroutine(virus1());
        }

        if (viruss1 == 3)
        {
            StartCoroutine(virus1());
            StartCoroutine(virus1());
            StartCoroutine(virus1());
        }

        if (viruss1 == 4)
        {
            StartCoroutine(virus1());
            StartCoroutine(virus1());
            StartCoroutine(virus1());
            StartCoroutine(virus1());
        }

        if (viruss1 == 5)
        {
            StartCoroutine(virus1());
            StartCoroutine(virus1());
            StartCoroutine(virus1());
            StartCoroutine(virus1());
            StartCoroutine(virus1());
        }



        if (viruss1 == 6)
        {
            StartCoroutine(virus1());
            StartCoroutine(virus1());
            StartCoroutine(virus1());
            StartCoroutine(virus1());
            StartCoroutine(virus1());
            StartCoroutine(virus1());
        }

        if (viruss1 == 7)
        {
            StartCoroutine(virus1());
            StartCoroutine(virus1());
            StartCoroutine(virus1());
            StartCoroutine(virus1());
            StartCoroutine(virus1());
            StartCoroutine(virus1());
            StartCoroutine(virus1());
        }

        if (viruss1 == 8)
        {
            StartCoroutine(virus1());
            StartCoroutine(virus1());
            StartCoroutine(virus1());
            StartCoroutine(virus1());
            StartCoroutine(virus1());
            StartCoroutine(virus1());
            StartCoroutine(virus1());
            StartCoroutine(virus1());
        }

        if (viruss1 == 9)
        {
            StartCoroutine(virus1());
            StartCoroutine(virus1());
            StartCoroutine(virus1());
            StartCoroutine(virus1());
            StartCoroutine(virus1());
            StartCoroutine(virus1());
            StartCoroutine(virus1());
            StartCoroutine(virus1());
            StartCoroutine(virus1());
        }

        if (viruss1 == 10)
        {
            StartCoroutine(virus1());
            StartCoroutine(virus1());
            StartCoroutine(virus1());
            StartCoroutine(virus1());
            StartCoroutine(virus1());
            StartCoroutine(virus1());
            StartCoroutine(virus1());
            StartCoroutine(virus1());
            StartCoroutine(virus1());
            StartCoroutine(virus1());
        }




        // Anonymos pays 13 every 3 seconds, so 3 owned pay 39 every 3 seconds.
        if (anonymos == 1)
        {
            StartCoroutine(Anonymos());
        }

        if (anonymos == 2)
        {
            StartCoroutine(Anonymos());
            StartCoroutine(Anonymos());
        }

        if (anonymos == 3)
        {
            StartCoroutine(Anonymos());
            StartCoroutine(Anonymos());
            StartCoroutine(Anonymos());
        }

        if (anonymos == 4)
        {
            StartCoroutine(Anonymos());
            StartCoroutine(Anonymos());
            StartCoroutine(Anonymos());
            StartCoroutine(Anonymos());
        }

        if (anonymos == 5)
        {
            StartCoroutine(Anonymos());
            StartCoroutine(Anonymos());
            StartCoroutine(Anonymos());
            StartCoroutine(Anonymos());
            StartCoroutine(Anonymos());
        }



        if (anonymos == 6)
        {
            StartCoroutine(Anonymos());
            StartCoroutine(Anonymos());
            StartCoroutine(Anonymos());
            StartCoroutine(Anonymos());
            StartCoroutine(Anonymos());
            StartCoroutine(Anonymos());
        }

        if (anonymos == 7)
        {
            StartCoroutine(Anonymos());
            StartCoroutine(Anonymos());
            StartCoroutine(Anonymos());
            StartCoroutine(Anonymos());
            StartCoroutine(Anonymos());
            StartCoroutine(Anonymos());
            StartCoroutine(Anonymos());
        }

        if (anonymos == 8)
        {
            StartCoroutine(Anonymos());
            StartCoroutine(Anonymos());
            StartCoroutine(Anonymos());
            StartCoroutine(Anonymos());
            StartCoroutine(Anonymos());
            StartCoroutine(Anonymos());
            StartCoroutine(Anonymos());
            StartCoroutine(Anonymos());
        }

        if (anonymos == 9)
        {
            StartCoroutine(Anonymos());
            StartCoroutine(Anonymos());
            StartCoroutine(Anonymos());
            StartCoroutine(Anonymos());
            StartCoroutine(Anonymos());
            StartCoroutine(Anonymos());
            StartCoroutine(Anonymos());
            StartCoroutine(Anonymos());
            StartCoroutine(Anonymos());
        }

        if (anonymos == 10)
        {
            StartCoroutine(Anonymos());
            StartCoroutine(Anonymos());
            StartCoroutine(Anonymos());
            StartCoroutine(Anonymos());
            StartCoroutine(Anonymos());
            StartCoroutine(Anonymos());
            StartCoroutine(Anonymos());
            StartCoroutine(Anonymos());
            StartCoroutine(Anonymos());
            StartCoroutine(Anonymos());
        }


        // zombii pays 64 every 2 seconds, so 10 owned pay 640 every 2 seconds.
        if (zombi == 1)
        {
            StartCoroutine(zombii());
        }

        if (zombi == 2)
        {
            StartCoroutine(zombii());
            StartCoroutine(zombii());
        }

        if (zombi == 3)
        {
            StartCoroutine(zombii());
            StartCoroutine(zombii());
            StartCoroutine(zombii());
        }

        if (zombi == 4)
        {
            StartCoroutine(zombii());
            StartCoroutine(zombii());
            StartCoroutine(zombii());
            StartCoroutine(zombii());
        }

        if (zombi == 5)
        {
            StartCoroutine(zombii());
            StartCoroutine(zombii());
            StartCoroutine(zombii());
            StartCoroutine(zombii());
            StartCoroutine(zombii());
        }



        if (zombi == 6)
        {
            StartCoroutine(zombii());
            StartCoroutine(zombii());
            StartCoroutine(zombii());
            StartCoroutine(zombii());
            StartCoroutine(zombii());
            StartCoroutine(zombii());
        }

        if (zombi == 7)
        {
            StartCoroutine(zombii());
            StartCoroutine(zombii());
            StartCoroutine(zombii());
            StartCoroutine(zombii());
            StartCoroutine(zombii());
            StartCoroutine(zombii());
            StartCoroutine(zombii());
        }

        if (zombi == 8)
        {
            StartCoroutine(zombii());
            StartCoroutine(zombii());
            StartCoroutine(zombii());
            StartCoroutine(zombii());
            StartCoroutine(zombii());
            StartCoroutine(zombii());
            StartCoroutine(zombii());
            StartCoroutine(zombii());
        }

        if (zombi == 9)
        {
            StartCoroutine(zombii());
            StartCoroutine(zombii());
            StartCoroutine(zombii());
            StartCoroutine(zombii());
            StartCoroutine(zombii());
            StartCoroutine(zombii());
            StartCoroutine(zombii());
            StartCoroutine(zombii());
            StartCoroutine(zombii());
        }

        if (zombi == 10)
        {
            StartCoroutine(zombii());
            StartCoroutine(zombii());
            StartCoroutine(zombii());
            StartCoroutine(zombii());
            StartCoroutine(zombii());
            StartCoroutine(zombii());
            StartCoroutine(zombii());
            StartCoroutine(zombii());
            StartCoroutine(zombii());
            StartCoroutine(zombii());
        }

    }

    IEnumerator wwish()
    {
        while (true)
        {
            money -= 1;
            yield return new WaitForSeconds(2);
        }
    }

    /// <summary>
    /// Pays 300 to put ek's "ду" integer back to 0 after the petya event set it to 1. Below 300
    /// money, nothing changes.
    /// </summary>
    public void Bjopraz()
    {
        if (money >= 300)
        {
            money -= 300;
            ek.SetInteger("ду", 0);
        }
    }

    /// <summary>
    /// Only shows tirum. Update then notices it is active and schedules vod to hide it 60 seconds
    /// later.
    /// </summary>
    public void vilcvglas()
    {
        tirum.SetActive(true);
    }

    IEnumerator turim()
    {
        while (true)
        {
            fol -= 1;
        }
    }

    private void OnApplicationQuit()
    {
        print("ne");
    }


    /// <summary>
    /// Costs 550 with a cap of 10. Unlike mish, it starts the new loop immediately, so the first 5
    /// is paid on this same call.
    /// </summary>
    public void ButtonVirus()
    {
        if (viruss < 10 && money >= 550)
        {
            money -= 550;
            StartCoroutine(virus());

            viruss += 1;
        }
    }

    /// <summary>
    /// First payment comes at once, then one every 2 seconds, for as long as the component runs.
    /// </summary>
    IEnumerator virus()
    {
        while (true)
        {
            money += 5;
            yield return new WaitForSeconds(2);

        }
    }

    /// <summary>
    /// Same amount as virus at twice the rate, which is why it costs 800 instead of 550.
    /// </summary>
    IEnumerator virus1()
    {
        while (true)
        {
            money += 5;
            yield return new WaitForSeconds(1);

        }
    }

    /// <summary>
    /// 13 every 3 seconds, about 4.3 per second per loop.
    /// </summary>
    IEnumerator Anonymos()
    {
        while (true)
        {
            money += 13;
            yield return new WaitForSeconds(3);

        }
    }

    /// <summary>
    /// Checks both the cap of 10 and the 800 price before spending, so a refused purchase leaves
    /// every value unchanged.
    /// </summary>
    public void ButtonVirus1()
    {
        if (viruss1 < 10 && money >= 800)
        {
            money -= 800;
            StartCoroutine(virus1());

            viruss1 += 1;
        }
    }

    /// <summary>
    /// Costs 1500 with a cap of 10. The second purchase also meets the anonymos &gt;= 2 condition
    /// that Update uses for complete_vzlomjop.
    /// </summary>
    public void ButtonAnonymos()
    {
        if (anonymos < 10 && money >= 1500)
        {
            money -= 1500;
            StartCoroutine(Anonymos());
            anonymos += 1;
        }
    }

    /// <summary>
    /// Sets Animati's "pe" integer to 2 and hides personsotkr; ButtonPersons1 undoes this by
    /// setting 1 and showing it.
    /// </summary>
    public void ButtonPersons()
    {
        personsotkr.SetActive(false);
        Animati.SetInteger("pe", 2);
    }

    public void ButtonPersons1()
    {
        personsotkr.SetActive(true);
        Animati.SetInteger("pe", 1);
    }

    /// <summary>
    /// Sets an's "je" integer to 1; EventClose sets 2, and the animator controller decides what
    /// each value plays.
    /// </summary>
    public void Event()
    {
        an.SetInteger("je", 1);
    }

    public void EventClose()
    {
        an.SetInteger("je", 2);
    }

    /// <summary>
    /// Pays 30 only when money is at least 300, the same threshold at which Update shows rewar. It
    /// also hides rewar and raises tel so the prompt is not offered again.
    /// </summary>
    public void pop()
    {
        if (money >= 300)
        {
            money += 30;
            rewar.SetActive(false);
            tel++;
        }
    }

    /// <summary>
    /// Opens the exit confirmation. yes quits the application, and no hides the panel again.
    /// </summary>
    public void exitgame()
    {
        exit.SetActive(true);
        
    }

    public void yes()
    {
        Application.Quit();
    }

    public void no()
    {
        exit.SetActive(false);
    }

    /// <summary>
    /// Shows safe and hides perex; jesushelp swaps both back.
    /// </summary>
    public void safee()
    {

        safe.SetActive(true);
        perex.SetActive(false);
    }
    public void jesushelp()
    {

        safe.SetActive(false);
        perex.SetActive(true);
    }

    /// <summary>
    /// Pays 450 and raises tel2, then shows oke and cifr and hides complete_vzlomjop. With tel2 at
    /// 1, Update keeps oke on and stops reactivating complete_vzlomjop.
    /// </summary>
    public void jopavzlomana()
    {
        tel2++;
        oke.SetActive(true);
        money += 450;
        cifr.SetActive(true);
        complete_vzlomjop.SetActive(false);
    }

    /// <summary>
    /// Same effect as jopavzlomana.
    /// </summary>
    public void jopavzlomana1()
    {
        tel2++;
        oke.SetActive(true);
        money += 450;
        cifr.SetActive(true);
        complete_vzlomjop.SetActive(false);
    }

    /// <summary>
    /// Costs 2009 with a cap of 10. At 64 per payment (first at once, then every 2 seconds), the
    /// price is earned back on the 32nd payment, 62 seconds after buying.
    /// </summary>
    public void BuyZombi()
    {
        if(money >= 2009 && zombi < 10)
        {
            zombi += 1;
            StartCoroutine(zombii());
            money -= 2009;
        }
    }

    /// <summary>
    /// The highest-paying loop here, 32 per second on average.
    /// </summary>
    IEnumerator zombii()
    {
        while (true)
        {
            money += 64;
            yield return new WaitForSeconds(2);

        }
    }
}
