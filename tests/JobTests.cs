/*
 * Drives a fresh Host through Step, one 0.1 s frame per call, and checks what each script leaves
 * visible: the browser's text and spawned copies, their removal, the spin, texture scroll,
 * sprite-sheet tile, both lights, the particle and the button. xunit builds a new instance of the
 * class for each test, so the field gives every test its own Host, whose constructor resets the
 * engine's static scene and clock.
 */
using System.Linq;
using UnityEngine;
using Xunit;

// One class, so that xunit runs these one at a time: the engine's stand-in keeps static state.
public class JobTests
{
	Host host = new Host();

	/// <summary>
	/// Runs n frames with the same line, so Steps(80) ends at 8.0 s.
	/// </summary>
	void Steps(int n, string line = "") { for (int k = 0; k < n; k++) host.Step(line); }

	[Fact]
	public void BrowserStepsThroughEffectsAndSpawnsCopiesAtTheOrigin()
	{
		host.Step("X");
		Assert.Equal(1, host.browser.i);
		host.Step("");
		Assert.Equal("2:DeadBall", host.browser.Text1.text);
		Steps(2, "Z");
		host.Step("");
		Assert.Equal("52:Swamp", host.browser.Text1.text);
		host.Step("X");
		host.Step("C");
		host.Step("");
		Assert.Equal("1:BlueBall", host.browser.Text1.text);
		var spawned = Object.FindObjectsOfType<ThisDestroy>();
		// FindObjectsOfType walks the scene in creation order, so the copies come in the order
		// they were spawned.
		Assert.Equal(new[] { "BlueBall", "DeadBall", "BlueBall", "Swamp", "BlueBall", "BlueBall" }, spawned.Select(s => s.gameObject.name));
		Assert.All(spawned, s => Assert.Equal(new Vector3(0, 0, 0), s.transform.position));
	}

	[Fact]
	public void SpawnedEffectDisablesItsScriptAndRemovesItselfAfterItsTime()
	{
		Steps(2);
		var spawned = Assert.Single(Object.FindObjectsOfType<ThisDestroy>());
		Assert.False(spawned.enabled);
		// The copy is still counted after 11 frames, 1.1 s, and gone after the 12th, when the
		// frame's end removes objects whose Destroy time is reached.
		Steps(9);
		Assert.Equal(1, Host.Alive);
		host.Step("");
		Assert.Equal(0, Host.Alive);
	}

	[Fact]
	public void SpinPlaysTheAnimation()
	{
		Assert.False(host.spin.GetComponent<Animation>().isPlaying);
		host.Step("");
		Assert.True(host.spin.GetComponent<Animation>().isPlaying);
	}

	[Fact]
	public void TextureScrollsBySpeedTimesTime()
	{
		Steps(80);
		var offset = host.scroll.GetComponent<Renderer>().material.mainTextureOffset;
		Assert.Equal(0, offset.x);
		// Eighty 0.1 s steps add up in float, so y is compared to 4 decimals.
		Assert.Equal(-2, offset.y, 4);
	}

	[Fact]
	public void SpriteSheetSelectsTheTileForTheTime()
	{
		Steps(13);
		var material = host.sheet.GetComponent<Renderer>().material;
		Assert.Equal(new Vector2(0.75f, 0), material.GetTextureOffset("_MainTex"));
		Assert.Equal(new Vector2(0.25f, 0.5f), material.GetTextureScale("_MainTex"));
	}

	[Fact]
	public void UpArrowTogglesTheLight()
	{
		host.Step("UpArrow");
		Assert.Equal(0.4f, host.toggle.myLight.intensity);
		host.Step("UpArrow");
		Assert.Equal(0, host.toggle.myLight.intensity);
		// Any intensity other than zero is switched off by UpArrow, not only 0.4.
		host.toggle.myLight.intensity = 0.7f;
		host.Step("UpArrow");
		Assert.Equal(0, host.toggle.myLight.intensity);
	}

	[Fact]
	public void LightFlickersWithinItsRangeEveryFlickerSpeed()
	{
		var light = host.flicker.GetComponent<Light>();
		host.Step("");
		var first = light.intensity;
		Assert.InRange(first, 2, 5);
		Steps(6);
		Assert.Equal(first, light.intensity);
		host.Step("");
		Assert.NotEqual(first, light.intensity);
		Assert.InRange(light.intensity, 2, 5);
	}

	[Fact]
	public void ParticleMovesBackBySpeedEachFrame()
	{
		Steps(3);
		// Three frames put z at -0.3, compared to 5 decimals for float rounding.
		Assert.Equal(-0.3f, host.particle.transform.position.z, 5);
	}

	[Fact]
	public void PressShrinksTheButtonThenGrowsItBack()
	{
		host.Step("press");
		// Host sends press after the frame's updates within the same Step, so the shrink shows at
		// once.
		Assert.Equal(0.75f, host.button.transform.localScale.y);
		host.Step("");
		Assert.Equal(1.125f, host.button.transform.localScale.x);
		host.Step("");
		Assert.Equal(new Vector3(1, 1, 1), host.button.transform.localScale);
	}

	[Fact]
	public void DisabledButtonShowsItsSpriteAndIgnoresPresses()
	{
		host.Step("disable press");
		Assert.Equal("disabled", host.button.mySR.sprite.name);
		Assert.Equal(1, host.button.transform.localScale.x);
		host.Step("enable press");
		Assert.Equal("pressable", host.button.mySR.sprite.name);
		Assert.Equal(0.75f, host.button.transform.localScale.x);
	}
}
