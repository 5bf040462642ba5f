/*
 * Plays a short pop-up animation each time the object is enabled: the text grows from zero scale,
 * slides toward a fixed world point, then tints and grows larger, and finally fades out while
 * drifting upward. OnEnable resets the object and starts a chain of Invoke calls at 0.2 s, then
 * 0.3 s, then 0.2 s. Each call raises one more flag. Update applies a Lerp for every raised flag
 * on each frame, so later stages run on top of earlier ones. The Lerps stop while the game state
 * is not Playing, but the Invoke timers do not check that state.
 */
using UnityEngine;

public class CoinDene_PosItem : MonoBehaviour {

    public bool saydirmaBaslasinMi1;
    public bool saydirmaBaslasinMi2;
    public bool saydirmaBaslasinMi3;
    public bool saydirmaBaslasinMi4;

    private Transform myTransform;
    private tk2dTextMesh textMesh;
    private Color orjColor;

    private Vector3 posScale1;
    private Vector3 posScale2;
    private Vector3 posTarget1;
    private Vector3 posTarget2;
    private Vector3 posTarget3;
    private Color color1;
    private Color color2;

    void Awake()
    {
        myTransform = transform;
        textMesh = gameObject.GetComponent<tk2dTextMesh>();
        // Saved so OnEnable can restore the colour after a previous run has faded alpha to 0.
        orjColor = textMesh.color;


        // The negative x scale mirrors the text horizontally.
        posScale1 = new Vector3(-.25f,.25f,0f);
        posScale2 = new Vector3(-.35f,.35f,0f);

        posTarget1 = new Vector3(100f,2.6f,0f);
        posTarget2 = new Vector3(100f,2.75f,-1f);
        posTarget3 = new Vector3 (100f,2.9f,-1f);

        color1 = new Color(.48235294f, .4862745f, .48235294f, 1f);
        color2 = new Color(.48235294f, .4862745f, .48235294f, 0f);
    }


    void OnEnable()
    {
        // The object may be enabled many times, so scale, colour and all four flags are reset
        // here. Starting from zero scale lets stage 1 grow the text from nothing.
        myTransform.localScale = Vector3.zero;
        textMesh.color = orjColor;

        saydirmaBaslasinMi1 = true;
        saydirmaBaslasinMi2 = false;
        saydirmaBaslasinMi3 = false;
        saydirmaBaslasinMi4 = false;

        Invoke("kaydir", .2f);
    }

    void kaydir()
    {
        saydirmaBaslasinMi2 = true;

        Invoke("soldur", .3f);
    }
    void soldur()
    {
        saydirmaBaslasinMi3 = true;
        Invoke("sil", .2f);
    }
    void sil()
    {
        saydirmaBaslasinMi4 = true;

    }

    void Update()
    {
        if (GameManager.gameState != GameManager.GameState.Playing)
        {
            return;
        }

        if (saydirmaBaslasinMi1)
        {
            // Lerp with t = deltaTime*5 is an exponential approach. At 60 fps each frame closes
            // about 8% of the remaining gap, so the target is neared but never exactly reached.
            myTransform.localScale = Vector3.Lerp(myTransform.localScale, posScale1, Time.deltaTime * 5f);
        }
        if (saydirmaBaslasinMi2)
        {
            myTransform.position = Vector3.Lerp(myTransform.position, posTarget1, Time.deltaTime * 15);
        }

        if (saydirmaBaslasinMi3)
        {
            // Flags are never cleared once raised, so stages 2 and 3 both pull the position each
            // frame. Stage 3 runs later in Update and uses a stronger scale rate, so its targets
            // dominate.
            textMesh.color = Color.Lerp(textMesh.color, color1, Time.deltaTime * 25);
            myTransform.position = Vector3.Lerp(myTransform.position, posTarget2, Time.deltaTime * 15);
            myTransform.localScale = Vector3.Lerp(myTransform.localScale, posScale2, Time.deltaTime * 25);
        }

        if (saydirmaBaslasinMi4)
        {
            myTransform.position = Vector3.Lerp(myTransform.position, posTarget3, Time.deltaTime * 15);
            // color2 is color1 with alpha 0, so this fades the text out.
            textMesh.color = Color.Lerp(textMesh.color, color2, Time.deltaTime * 30);
        }

    }

}
