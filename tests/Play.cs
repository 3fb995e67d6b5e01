using System.Linq;
using UnityEngine;
using Xunit;

// The scripts share static state, so the tests run one at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>
/// Scenes are played as the example plays them; each test starts with no saved game and the round
/// statics at their first values.
/// </summary>
public abstract class Play
{
	protected const double Frame = 1.0 / 60;
	/// <summary>
	/// The keys of a saved game, in the order Datasc saves them.
	/// </summary>
	protected static readonly string[] Saved = { "DAY", "CASH", "REGS", "MIDS", "NUGS", "HASH", "BRICK", "BANKROLL", "GUN", "BULLETS", "ACCOUNT" };

	protected Play()
	{
		PlayerPrefs.DeleteAll();
		r.Day = 0;
		r.Udate = false;
		r.robchance = 0;
		runner.hit = 0;
		Datasc.ClipSize = 15;
		Datasc.GunDamage = 0;
	}

	/// <summary>
	/// Plays the scene up to a frame before the time, checks that it is still loaded, then plays that frame.
	/// </summary>
	protected static void PlayUntil(Scene scene, double seconds)
	{
		scene.Wait(seconds - Frame);
		Assert.False(scene.Unloaded);
		scene.Wait(Frame);
	}

	protected static int[] SavedGame()
	{
		return Saved.Select(key => PlayerPrefs.GetInt(key)).ToArray();
	}

	protected static GUITexture Image(Scene scene, string script)
	{
		MonoBehaviour button = scene.Script(script);
		return (GUITexture)button.GetType().GetField("image").GetValue(button);
	}
}
