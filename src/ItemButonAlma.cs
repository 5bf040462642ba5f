/*
 * Plays a short text pop-up each time the object is enabled: it grows from zero scale, slides to
 * (centerX, centerY), then rises while turning grey and finally fades out. OnEnable resets scale,
 * colour and the four saydirmaBaslasinMi flags and starts an Invoke chain (kaydir, soldur, sil)
 * that raises one flag after another at 0.2, 0.5 and 0.7 seconds. Update only moves toward the
 * targets of raised flags, and flags are never lowered, so stages stack rather than replace one
 * another.
 */
using UnityEngine;

public class ItemButonAlma : MonoBehaviour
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

	private Vector3 target1;

	private Vector3 target2;

	private Vector3 target3;

	private Color color1;

	private Color color2;

	private void Awake()
	{
		this.myTransform = transform;
		this.textMesh = gameObject.GetComponent<tk2dTextMesh>();
		this.orjColor = this.textMesh.color;
		this.posScale1 = new Vector3(-0.22f, 0.19f, 0f);
		this.posScale2 = new Vector3(-0.32f, 0.32f, 0f);
		this.target1 = new Vector3(0f, 0f, 0f);
		this.target2 = new Vector3(0f, 0f, 0f);
		this.target3 = new Vector3(0f, 0f, 0f);
		// Both colours share one grey RGB; color1 is opaque and color2 fully transparent, so stage
		// four fades the text out.
		this.color1 = new Color(0.48235294f, 0.4862745f, 0.48235294f, 1f);
		this.color2 = new Color(0.48235294f, 0.4862745f, 0.48235294f, 0f);
	}

	private void OnEnable()
	{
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
		// The Invoke timers keep running while this returns, so stages raised during a pause all
		// act together once Playing resumes.
		if (GameManager.gameState != GameManager.GameState.Playing)
		{
			return;
		}
		if (this.saydirmaBaslasinMi1)
		{
			// Lerp clamps t to 0..1, so each frame closes a deltaTime*5 share of the gap: at
			// deltaTime 0.02 that is 10 percent.
			this.myTransform.localScale = Vector3.Lerp(this.myTransform.localScale, this.posScale1, Time.deltaTime * 5f);
		}
		if (this.saydirmaBaslasinMi2)
		{
			this.target1.x = this.centerX;
			this.target1.y = this.centerY;
			this.myTransform.position = Vector3.Lerp(this.myTransform.position, this.target1, Time.deltaTime * 15f);
		}
		if (this.saydirmaBaslasinMi3)
		{
			this.textMesh.color = Color.Lerp(this.textMesh.color, this.color1, Time.deltaTime * 25f);
			this.target2.x = this.centerX;
			this.target2.y = this.centerY + 0.15f;
			this.target2.z = -1f;
			this.myTransform.position = Vector3.Lerp(this.myTransform.position, this.target2, Time.deltaTime * 15f);
			this.myTransform.localScale = Vector3.Lerp(this.myTransform.localScale, this.posScale2, Time.deltaTime * 25f);
		}
		if (this.saydirmaBaslasinMi4)
		{
			this.target3.x = this.centerX;
			this.target3.y = this.centerY + 0.3f;
			this.target3.z = -1f;
			this.myTransform.position = Vector3.Lerp(this.myTransform.position, this.target3, Time.deltaTime * 15f);
			this.textMesh.color = Color.Lerp(this.textMesh.color, this.color2, Time.deltaTime * 30f);
		}
	}
}
