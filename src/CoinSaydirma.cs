/*
 * Keeps pools of floating text objects for several kinds of pop-up and places them on request.
 * Start instantiates each prefab once under a new container object, leaving every copy inactive:
 * one copy each for the two single-object kinds, ten each for the coin and positive-item kinds,
 * and five for each button kind. A pooled Activate call takes the object at a round-robin index,
 * sets its text and position, and shows it. It then starts a coroutine that hides the same object
 * after 0.8 s. The pools are filled in Start, so Activate calls need Start to have run first.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;

public class CoinSaydirma : MonoBehaviour {

    /// <summary>
    /// Set in Awake, so the last CoinSaydirma to wake becomes the shared handle.
    /// </summary>
    internal static CoinSaydirma instance;



    public tk2dTextMesh coinSaydirmaText;
    public tk2dTextMesh itemButonAlmaText;
    public tk2dTextMesh itemButonKullanmaText;
    public tk2dTextMesh coinAzaltmaText;


    public tk2dTextMesh coinAzaltmaTextObj;
    public tk2dTextMesh negItemAlmaText;
    public tk2dTextMesh negItemAlmaTextObj;
    public tk2dTextMesh posItemAlmaText;

    public List<tk2dTextMesh> coinSaydirmaTextObj = new List<tk2dTextMesh>();
    public List<tk2dTextMesh> itemButonAlmaTextObj = new List<tk2dTextMesh>();
    public List<tk2dTextMesh> itemButonKullanmaTextObj = new List<tk2dTextMesh>();
    public List<tk2dTextMesh> posItemAlmaTextObj = new List<tk2dTextMesh>();

    protected GameObject containerObject;

    /// <summary>
    /// Round-robin slot indices, static and so shared across instances, and reset to 0 in Start.
    /// </summary>
    public static int itemButonAlmaActive;
    public static int itemButonKullanmaActive;
    public static int coinSaydirmaActive;
    public static int posItemAlmaActive;


    /// <summary>
    /// Hold the slot index being returned after the live counter has already advanced.
    /// </summary>
    private int returnIntButonKullanma;
    private int returnIntButonAlma;

    void Awake()
    {
        instance = this;
    }

    void Start()
    {
        // Parents every pooled object under one scene object.
        containerObject = new GameObject("CoinSaydirmaPool");

        itemButonAlmaActive = 0;
        itemButonKullanmaActive = 0;
        coinSaydirmaActive = 0;
        posItemAlmaActive = 0;

        //Neg Item Alma
        negItemAlmaTextObj = (tk2dTextMesh)Instantiate(negItemAlmaText, Vector3.zero, Quaternion.identity);
        // Deactivated at once so nothing shows until an Activate call places it.
        negItemAlmaTextObj.gameObject.SetActive(false);
        negItemAlmaTextObj.transform.parent = containerObject.transform;

        //Coin Azaltma
        coinAzaltmaTextObj = (tk2dTextMesh)Instantiate(coinAzaltmaText, Vector3.zero, Quaternion.identity);
        coinAzaltmaTextObj.gameObject.SetActive(false);
        coinAzaltmaTextObj.transform.parent = containerObject.transform;

        //Pos Item Alma
        for (int i = 0; i < 10; i++)
        {
            // The count of 10 must match the wrap check at 9 in ActivatePosItemAlma.
            posItemAlmaTextObj.Add((tk2dTextMesh)Instantiate(posItemAlmaText, Vector3.zero, Quaternion.identity));
            posItemAlmaTextObj[i].gameObject.SetActive(false);
            posItemAlmaTextObj[i].transform.parent = containerObject.transform;
        }

        //Item Button Kullanma
        for (int i = 0; i < 5; i++)
        {
            // The count of 5 must match the wrap check at 4 in ActivateItemButtonKullanma.
            itemButonKullanmaTextObj.Add((tk2dTextMesh)Instantiate(itemButonKullanmaText, Vector3.zero, Quaternion.identity));
            itemButonKullanmaTextObj[i].gameObject.SetActive(false);
            itemButonKullanmaTextObj[i].transform.parent = containerObject.transform;
        }

        //Item Button Alma
        for (int i = 0; i < 5; i++)
        {
            // The count of 5 must match the wrap check at 4 in ActivateItemButtonAlma.
            itemButonAlmaTextObj.Add((tk2dTextMesh)Instantiate(itemButonAlmaText, Vector3.zero, Quaternion.identity));
            itemButonAlmaTextObj[i].gameObject.SetActive(false);
            itemButonAlmaTextObj[i].transform.parent = containerObject.transform;
        }

        //Coin Saydirma
        for (int i = 0; i < 10; i++)
        {
            // The count of 10 must match the wrap check at 9 in ActivateCoinSaydirma.
            coinSaydirmaTextObj.Add((tk2dTextMesh)Instantiate(coinSaydirmaText, Vector3.zero, Quaternion.identity));
            coinSaydirmaTextObj[i].gameObject.SetActive(false);
            coinSaydirmaTextObj[i].transform.parent = containerObject.transform;

        }


    }

    internal void ActivatePosItemAlma(Vector3 pos, string text)
    {
        posItemAlmaTextObj[posItemAlmaActive].text = text;
        posItemAlmaTextObj[posItemAlmaActive].transform.position = pos;
        posItemAlmaTextObj[posItemAlmaActive].gameObject.SetActive(true);

        // The index is passed by value, so the coroutine hides this slot even after the counter
        // moves on. With 10 slots, an eleventh call within 0.8 s reuses slot 0, and the first
        // call's coroutine can then hide it early.
        StartCoroutine(DeActivatePosItemAlma(posItemAlmaActive));

        // Wraps after the last slot, so index 9 is followed by index 0.
        if (posItemAlmaActive == 9)
        {
            posItemAlmaActive = 0;
        }
        else
        {
            posItemAlmaActive++;
        }

    }
    public IEnumerator DeActivatePosItemAlma(int active)
    {

        yield return new WaitForSeconds(.8f);

        posItemAlmaTextObj[active].gameObject.SetActive(false);
        // Moves the hidden object back to the origin, ready for reuse.
        posItemAlmaTextObj[active].transform.position = Vector3.zero;
    }

    internal void ActivateNegItemAlma(Vector3 pos, string text)
    {

        negItemAlmaTextObj.text = text;
        negItemAlmaTextObj.transform.position = pos;

        // If the object is already visible, turning it off first makes the following
        // SetActive(true) run its components' OnEnable again.
        if (negItemAlmaTextObj.gameObject.activeSelf)
        {
            negItemAlmaTextObj.gameObject.SetActive(false);
        }

        negItemAlmaTextObj.gameObject.SetActive(true);
    }
    /// <summary>
    /// The single objects have no timer; they stay visible until this method is called.
    /// </summary>
    internal void DeActivateNegItemAlma()
    {

        negItemAlmaTextObj.gameObject.SetActive(false);
        negItemAlmaTextObj.transform.position = Vector3.zero;

    }

    internal void ActivateCoinAzaltma(Vector3 pos, string text)
    {

        coinAzaltmaTextObj.text = text;
        coinAzaltmaTextObj.transform.position = pos;

        // Same off-then-on toggle as ActivateNegItemAlma, so a repeated call restarts the object.
        if (coinAzaltmaTextObj.gameObject.activeSelf)
        {

            coinAzaltmaTextObj.gameObject.SetActive(false);
        }

        coinAzaltmaTextObj.gameObject.SetActive(true);
    }
    internal void DeActivateCoinAzaltma()
    {
        coinAzaltmaTextObj.gameObject.SetActive(false);
        coinAzaltmaTextObj.transform.position = Vector3.zero;

    }

    /// <summary>
    /// Returns the slot index it used. For example, when the counter is 4 it shows slot 4, returns
    /// 4 and resets the counter to 0.
    /// </summary>
    internal int ActivateItemButtonKullanma(Vector3 pos, string text)
    {
        itemButonKullanmaTextObj[itemButonKullanmaActive].text = text;
        itemButonKullanmaTextObj[itemButonKullanmaActive].transform.position = pos;
        itemButonKullanmaTextObj[itemButonKullanmaActive].gameObject.SetActive(true);

        StartCoroutine(DeActivateItemButtonKullanma(itemButonKullanmaActive));

        returnIntButonKullanma = itemButonKullanmaActive;

        if (itemButonKullanmaActive == 4)
        {
            itemButonKullanmaActive = 0;
        }
        else
        {
            itemButonKullanmaActive++;
        }

        return returnIntButonKullanma;

    }

    public IEnumerator DeActivateItemButtonKullanma(int active)
    {
        yield return new WaitForSeconds(.8f);

        itemButonKullanmaTextObj[active].gameObject.SetActive(false);
        itemButonKullanmaTextObj[active].transform.position = Vector3.zero;

    }

    /// <summary>
    /// Works like ActivateItemButtonKullanma but on its own five-slot pool and counter.
    /// </summary>
    internal int ActivateItemButtonAlma(Vector3 pos, string text)
    {
        itemButonAlmaTextObj[itemButonAlmaActive].text = text;
        itemButonAlmaTextObj[itemButonAlmaActive].transform.position = pos;
        itemButonAlmaTextObj[itemButonAlmaActive].gameObject.SetActive(true);

        StartCoroutine(DeActivateItemButtonAlma(itemButonAlmaActive));

        returnIntButonAlma = itemButonAlmaActive;

        if (itemButonAlmaActive == 4)
        {
            itemButonAlmaActive = 0;
        }
        else
        {
            itemButonAlmaActive++;
        }

        return returnIntButonAlma;
    }
    public IEnumerator DeActivateItemButtonAlma(int active)
    {
        yield return new WaitForSeconds(.8f);

        itemButonAlmaTextObj[active].gameObject.SetActive(false);
        itemButonAlmaTextObj[active].transform.position = Vector3.zero;

    }

    /// <summary>
    /// Cycles through ten slots with the same hide-after-0.8 s coroutine, but returns no index.
    /// </summary>
    internal void ActivateCoinSaydirma(Vector3 pos, string text)
    {
        coinSaydirmaTextObj[coinSaydirmaActive].text = text;
        coinSaydirmaTextObj[coinSaydirmaActive].transform.position = pos;
        coinSaydirmaTextObj[coinSaydirmaActive].gameObject.SetActive(true);

        StartCoroutine(DeActivateCoinSaydirma(coinSaydirmaActive));

        if (coinSaydirmaActive == 9)
        {
            coinSaydirmaActive = 0;
        }
        else
        {
            coinSaydirmaActive++;
        }

    }
    public IEnumerator DeActivateCoinSaydirma(int active)
    {

        yield return new WaitForSeconds(.8f);

        coinSaydirmaTextObj[active].gameObject.SetActive(false);
        coinSaydirmaTextObj[active].transform.position = Vector3.zero;
    }

}
