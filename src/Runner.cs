using System;
using System.Collections;
using UnityEngine;
[Serializable]
public class runner : MonoBehaviour
{
	
	int timer = 0;
	
	int cycle = 0;
	
	int getawaytime = 0;
	
	bool outofammo = false;
	[NonSerialized] public static int hit = 0;
	
	float BaseSpeed = 282f;
	
	public GUITexture image;
	
	public Texture2D Image_01;
	
	public Texture2D Image_02;
	
	public int health = 100;
	
	public AudioClip hitsound;
	
	public AudioClip shoot;
	
	public AudioClip Empty;
	
	public Datasc Data;
	
	public r Day;
	
	public GUIText guiHealth;
	
	public float x = 0f;
	
	public float y = 0f;
	
	public float z = 0f;
	
	public Vector3 pos;
	
	public virtual void Start()
	{
		// Health scales with Bankroll, e.g. Bankroll 2 gives (2+68)*2 = 140.
		health = (Datasc.Bankroll + 68) * Datasc.Bankroll;
	}
	
	public virtual void Hisspeed()
	{
		if (Datasc.Bankroll >= 2)
		{
			BaseSpeed = 99f;
		}
		else
		{
			// Runs every frame, so with Bankroll below 2 the divisor is reapplied each Update;
			// Bankroll 0 would divide by zero.
			BaseSpeed /= Datasc.Bankroll;
		}
	}

	public virtual void Update()
	{
		Hisspeed();
		hit = 0;
		guiHealth.text = $"{health}%";
		// A new coroutine starts every frame, so getawaytime and cycle count coroutine starts, not
		// seconds.
		StartCoroutine(imagechange());
	}
	
	public virtual IEnumerator imagechange()
	{
		getawaytime++;
		// Once 2100 is reached the level loads and cash is cleared and saved, as on the
		// out-of-ammo path.
		if (getawaytime >= 2100)
		{
			Day.Robbedrand();
			Application.LoadLevel("Gotaway");
			Datasc.MyCash = 0;
			Data.Savegame();
		}
		// Out of bullets while still alive ends the round after a short pause; cash is wiped and
		// then saved. Only the first coroutine to see it waits, so the round ends once.
		if (Datasc.Bullets == 0 && health >= 1 && !outofammo)
		{
			outofammo = true;
			yield return new WaitForSeconds(1.5f);
			Day.Robbedrand();
			Datasc.MyCash = 0;
			Data.Savegame();
			Application.LoadLevel("Gotaway");
		}
		// The target jumps to a random horizontal spot once cycle reaches BaseSpeed.
		if (cycle >= BaseSpeed)
		{
			x = UnityEngine.Random.Range(0.2f, 0.8f);
			y = 0.4f;
			z = 0.1f;
			pos = new Vector3(x, y, z);
			transform.position = pos;
			cycle = 0;
		}
		if (health <= 0)
		{
			Day.Robbedrand();
			Application.LoadLevel("Gothim");
		}
		if (timer == 0)
		{
			image.texture = Image_02;
			yield return new WaitForSeconds(0.3f);
			timer = 1;
			cycle++;
		}
		if (timer == 1)
		{
			image.texture = Image_01;
			yield return new WaitForSeconds(0.3f);
			timer = 0;
			cycle++;
		}
	}
	
	public virtual void OnMouseDown()
	{
		if (Datasc.Bullets >= 1)
		{
			hit = 1;
			Datasc.Bullets--;
			audio.PlayOneShot(shoot);
			audio.PlayOneShot(hitsound);
			health -= Datasc.GunDamage;
		}
		else
		{
			audio.PlayOneShot(Empty);
		}
	}

	public virtual void Main()
	{
		Data = GameObject.Find("DataTracker").gameObject.GetComponent<Datasc>();
		Day = (r)GameObject.Find("Main Camera").gameObject.GetComponent("r");
		image.texture = Image_01;
	}
	public runner()
	{
	}
}
