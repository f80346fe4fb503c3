// The engine's part for the scripts of src/: one scene holding every script on objects with
// the components that it uses. Each Step is one frame of 0.1 s.
using System;
using System.Linq;
using UnityEngine;

public class Host
{
	public ShowAllEffect browser;
	public AnimationSpin spin;
	public JALVINOR02_AnimationScrollTexture scroll;
	public JALVINOR02_AnimationSpriteSheet sheet;
	public JALVINOR02_LightVisible toggle;
	public JALVINOR02_RandomLight flicker;
	public ParticleMove particle;
	public Pressed_Button_Anim button;
	public Sprite pressable = new Sprite { name = "pressable" }, disabled = new Sprite { name = "disabled" };

	public Host()
	{
		// Engine keeps its scene and clock in static fields, so this clears whatever an earlier
		// Host left before any object of this one is made.
		Engine.Reset();
		browser = new GameObject("Browser").AddComponent<ShowAllEffect>();
		browser.Text1 = browser.gameObject.AddComponent<GUIText>();
		for (int k = 0; k < browser.EffectName.Length; k++)
		{
			var effect = new GameObject(browser.EffectName[k]);
			effect.AddComponent<ThisDestroy>();
			// While inactive, the template is skipped by FindObjectsOfType, so it neither runs nor
			// counts in Alive; a copy made by Instantiate is a new GameObject and starts active.
			effect.SetActive(false);
			browser.Effect[k] = effect.transform;
		}
		spin = With<Animation, AnimationSpin>("Spin");
		scroll = With<Renderer, JALVINOR02_AnimationScrollTexture>("Scroll");
		sheet = With<Renderer, JALVINOR02_AnimationSpriteSheet>("SpriteSheet");
		toggle = With<Light, JALVINOR02_LightVisible>("ToggledLight");
		toggle.GetComponent<Light>().intensity = 0;
		flicker = With<Light, JALVINOR02_RandomLight>("FlickeringLight");
		particle = new GameObject("Particle").AddComponent<ParticleMove>();
		button = With<SpriteRenderer, Pressed_Button_Anim>("Button");
		button.mySR = button.GetComponent<SpriteRenderer>();
	}

	/// <summary>
	/// Makes a named object, adds a C and then a T, and returns the T, so each script sits beside
	/// the C that Step later reads through GetComponent.
	/// </summary>
	static T With<C, T>(string name) where C : Component, new() where T : Component, new()
	{
		var go = new GameObject(name);
		go.AddComponent<C>();
		return go.AddComponent<T>();
	}

	/// <summary>
	/// Counts ThisDestroy components on active objects only, so the inactive templates are left out
	/// and only spawned copies not yet removed count.
	/// </summary>
	public static int Alive => UnityEngine.Object.FindObjectsOfType<ThisDestroy>().Length;

	// Key names are pressed in the frame; press, disable and enable reach the button after it.
	public string Step(string line)
	{
		var words = line.Split(' ', StringSplitOptions.RemoveEmptyEntries);
		// Only words that exactly name a KeyCode count as pressed, so "x" or "press" is no key;
		// all words still reach the loop below.
		Engine.Frame(0.1f, words.Where(w => Enum.IsDefined(typeof(KeyCode), w)).Select(Enum.Parse<KeyCode>).ToArray());
		// Words apply in line order, so in "disable press" the button is disabled before the press
		// reaches it.
		foreach (var word in words)
		{
			if (word == "press") button.Go();
			if (word == "disable") button.Enable(disabled, false);
			if (word == "enable") button.Enable(pressable, true);
		}
		var material = sheet.GetComponent<Renderer>().material;
		return $"{Time.time:0.0}s {browser.Text1.text} alive={Alive} spin={spin.GetComponent<Animation>().isPlaying}"
			+ $" scroll={scroll.GetComponent<Renderer>().material.mainTextureOffset}"
			+ $" sheet={material.GetTextureOffset("_MainTex")}x{material.GetTextureScale("_MainTex")}"
			+ $" lights={toggle.myLight.intensity}/{flicker.GetComponent<Light>().intensity}"
			+ $" particle={particle.transform.position} button={button.transform.localScale} {button.mySR.sprite?.name}";
	}
}
