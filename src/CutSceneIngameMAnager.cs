/*
 * Runs a timed cutscene that Start begins. The first step hides the real player and both graves
 * and shows the cutscene object. A scheduled burning step then swaps _player for the after-burn
 * version and later raises AfterBurn. When ShowPainfllLAdy is set, it follows this with the pain
 * death and AfterPain. PlayTheGameAgain restores the graves and the real player, hides the
 * cutscene objects and turns fog off.
 */
using System.Collections;
using UnityEngine;
using UnityEngine.Events;

public class CutSceneIngameMAnager : MonoBehaviour
{
    [System.Serializable]
    public class MyCSevents : UnityEvent { }

    public GameObject _CS_object;
    public GameObject _fire;
    public GameObject _khudiHwiQabar;
    public GameObject _player;
    public GameObject _Fade;
    public GameObject bandGrave;
    public GameObject _cane;
    public Transform _t_playerPositionAfterBurn;
    public GameObject _go_PlayerAfterBurn;
    public GameObject gameQabar1, gameQabar2;
    public GameObject RealPlayer;
    public GameObject ChurailPainFullDeath;
    public bool ShowPainfllLAdy;
    [Header("---- function ----")]
    [SerializeField]
    public MyCSevents AfterBurn;
    public MyCSevents AfterPain;

    void Start()
    {
        PetrollingGrave();
    }

    // Update is called once per frame
    void Update()
    {

    }
    public void PetrollingGrave()
    {
        // The coroutine is started by its string name, so renaming PetrollingGraveTh breaks this
        // call without a compile error. The same applies to every Invoke string in this class.
        StartCoroutine("PetrollingGraveTh");
    }

    public IEnumerator PetrollingGraveTh()
    {
        yield return new WaitForSeconds(0.75f);
        RealPlayer.SetActive(false);
        gameQabar1.SetActive(false);
        gameQabar2.SetActive(false);
        _CS_object.SetActive(true);
        _khudiHwiQabar.SetActive(false);
        // The delay counts from 0.75 s after Start. With ShowPainfllLAdy true, BurningGrave runs
        // at 8.75 s; otherwise it runs at 10.75 s.
        if (ShowPainfllLAdy)
        {
            Invoke("BurningGrave", 8f);
        }
        else
        {
            Invoke("BurningGrave", 10f);
        }
        yield return new WaitForSeconds(0.75f);

    }

    public void BurningGrave()
    {
        StartCoroutine("abIsTarha");
    }

    IEnumerator abIsTarha()
    {
        yield return new WaitForSeconds(.75f);
        _player.GetComponent<PlayAnimationScript>().PlayThisAnimationNow("HumanoidIdle");
        _CS_object.SetActive(true);
        _khudiHwiQabar.SetActive(true);
        bandGrave.SetActive(false);
        _cane.SetActive(false);
        _player.SetActive(false);
        _go_PlayerAfterBurn.SetActive(true);
        // The after-burn state appears 0.75 s after BurningGrave, and AfterBurn fires 8 s later.
        // With the pain lady, this comes to 8.75 + 0.75 + 8 = 17.5 s after Start.
        Invoke("ForThisClassKaam", 8f);
        yield return new WaitForSeconds(.75f);
    }

    public void ForThisClassKaam()
    {
        AfterBurn.Invoke();
        // AfterPain fires only on this path, 6 s after ChurailPainFullDeath is shown. In the
        // example above, that is 23.5 s after Start.
        if (ShowPainfllLAdy)
        {
            BadGhostDying();
        }
    }

    public void BadGhostDying()
    {
        ChurailPainFullDeath.SetActive(true);
        Invoke("PainForThisClass", 6f);
    }

    void PainForThisClass()
    {
        AfterPain.Invoke();
    }

    /// <summary>
    /// This leaves _player, bandGrave, _cane and _go_PlayerAfterBurn in whatever state the cutscene
    /// set.
    /// </summary>
    public void PlayTheGameAgain()
    {
        gameQabar1.SetActive(true);
        gameQabar2.SetActive(true);
        _khudiHwiQabar.SetActive(false);
        ChurailPainFullDeath.SetActive(false);
        _CS_object.SetActive(false);
        RealPlayer.SetActive(true);
        RenderSettings.fog = false;
    }
}
