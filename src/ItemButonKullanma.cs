/*
 * Animates a text mesh through four overlapping stages on every enable: grow from zero scale,
 * glide to (centerX, centerY), climb 0.15 while greying and enlarging, then climb to 0.3 while
 * fading to transparent. OnEnable must run first to reset scale, colour and flags; it then chains
 * kaydir, soldur and sil by Invoke at 0.2, 0.3 and 0.2 second gaps, each raising the next
 * saydirmaBaslasinMi flag. Update leaves every raised flag active, so later stages add to earlier
 * ones instead of ending them.
 */
using UnityEngine;

public class ItemButonKullanma : MonoBehaviour
{
	public bool saydirmaBaslasinMi1;

	public bool saydirmaBaslasinMi2;

	public bool saydirmaBaslasinMi3;

	public bool saydirmaBaslasinMi4;

	public float centerX = 0f;

	public float centerY = 0f;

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

	private void Awake()
	{
		this.myTransform = transform;
		this.textMesh = gameObject.GetComponent<tk2dTextMesh>();
		this.orjColor = this.textMesh.color;
		this.posScale1 = new Vector3(-0.22f, 0.19f, 0f);
		this.posScale2 = new Vector3(-0.32f, 0.32f, 0f);
		this.posTarget1 = new Vector3(0f, 0f, 0f);
		this.posTarget2 = new Vector3(0f, 0f, 0f);
		this.posTarget3 = new Vector3(0f, 0f, 0f);
		this.color1 = new Color(0.48235294f, 0.4862745f, 0.48235294f, 1f);
		this.color2 = new Color(0.48235294f, 0.4862745f, 0.48235294f, 0f);
	}

	private void OnEnable()
	{
		// Zero scale hides the text until stage one grows it, and restoring orjColor undoes the
		// fade left by the previous run.
		this.myTransform.localScale = Vector3.zero;
		this.textMesh.color = this.orjColor;
		this.saydirmaBaslasinMi1 = true;
		this.saydirmaBaslasinMi2 = false;
		this.saydirmaBaslasinMi3 = false;
		this.saydirmaBaslasinMi4 = false;
		Invoke("kaydir", 0.2f);
	}

	private void kaydir()
	{
		this.saydirmaBaslasinMi2 = true;
		Invoke("soldur", 0.3f);
	}

	private void soldur()
	{
		this.saydirmaBaslasinMi3 = true;
		Invoke("sil", 0.2f);
	}

	private void sil()
	{
		this.saydirmaBaslasinMi4 = true;
	}

	private void Update()
	{
		if (GameManager.gameState != GameManager.GameState.Playing)
		{
			return;
		}
		if (this.saydirmaBaslasinMi1)
		{
			this.myTransform.localScale = Vector3.Lerp(this.myTransform.localScale, this.posScale1, Time.deltaTime * 5f);
		}
		if (this.saydirmaBaslasinMi2)
		{
			this.posTarget1.x = this.centerX;
			this.posTarget1.y = this.centerY;
			// Stages two to four each lerp from the position the previous stage just wrote, so
			// their moves compose within one frame; targets here keep z 0, while later stages use
			// -1.
			this.myTransform.position = Vector3.Lerp(this.myTransform.position, this.posTarget1, Time.deltaTime * 15f);
		}
		if (this.saydirmaBaslasinMi3)
		{
			this.textMesh.color = Color.Lerp(this.textMesh.color, this.color1, Time.deltaTime * 25f);
			this.posTarget2.x = this.centerX;
			this.posTarget2.y = this.centerY + 0.15f;
			this.posTarget2.z = -1f;
			this.myTransform.position = Vector3.Lerp(this.myTransform.position, this.posTarget2, Time.deltaTime * 15f);
			// This and stage one both pull scale each frame, toward posScale1 at rate 5 and
			// posScale2 at rate 25, so the stronger pull mostly wins and the scale settles between
			// them, nearer posScale2.
			this.myTransform.localScale = Vector3.Lerp(this.myTransform.localScale, this.posScale2, Time.deltaTime * 25f);
		}
		if (this.saydirmaBaslasinMi4)
		{
			this.posTarget3.x = this.centerX;
			this.posTarget3.y = this.centerY + 0.3f;
			this.posTarget3.z = -1f;
			this.myTransform.position = Vector3.Lerp(this.myTransform.position, this.posTarget3, Time.deltaTime * 15f);
			// Color.Lerp clamps t, so at deltaTime 1/30 or more t reaches 1 and the text turns
			// transparent in a single frame.
			this.textMesh.color = Color.Lerp(this.textMesh.color, this.color2, Time.deltaTime * 30f);
		}
	}
}
