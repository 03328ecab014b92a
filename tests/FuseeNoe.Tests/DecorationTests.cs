using UnityEngine;
using Xunit;

public class DecorationTests : GameTest
{
	[Fact]
	public void TitleDecorationsTurnSwayRiseLightAndPlaceThemselves()
	{
		Begin();
		Screen.width = 1136; Screen.height = 640;
		Do("frames 1");
		Assert.Equal(-20f / 3 + 0.5f, Pos("Logo").x, 4);
		Assert.Equal(1.67f, Pos("Coin").x);
		Assert.Equal(0.5f, Anim("Etoiles").normalizedTime);
		Assert.Equal(-19.25f, Pos("Fusee_Titre").y, 4);
		Vector3 right = Obj("Planete").transform.rotation * new Vector3(1, 0, 0);
		Assert.True(right.y < 0);
		float alpha = Obj("Halo").GetComponent<SpriteRenderer>().color.a;
		Do("frames 30");
		Assert.Equal(0f, Pos("Fusee_Titre").y, 4);
		Assert.True(Pos("Nuage").y > 0.3f);
		Assert.NotEqual(alpha, Obj("Halo").GetComponent<SpriteRenderer>().color.a);
		Assert.True((Obj("Planete").transform.rotation * new Vector3(1, 0, 0)).y < right.y);
	}

	static T Make<T>(string name, float y) where T : Component
	{
		GameObject go = new GameObject(name);
		go.transform.position = new Vector3(0, y, 0);
		return go.AddComponent<T>();
	}

	[Fact]
	public void PatternsScrollByOrientationAndLevelSpeedAndGoPastTheirEnd()
	{
		InGameScript.LI_Speed = 0.02f;
		ScrollInGame down = Make<ScrollInGame>("down", 0);
		Engine.Frame();
		Assert.Equal(-0.1f, down.transform.position.y, 4);
		InGameScript.IG_Orientation = 1;
		ScrollInGame up = Make<ScrollInGame>("up", 19.95f);
		Engine.Frame();
		Assert.Equal(20.05f, up.transform.position.y, 4);
		Engine.Frame();
		Assert.False(up);
		ScrollInGame2 rising = Make<ScrollInGame2>("rising", -14.9f);
		AutoScrollLeft left = Make<AutoScrollLeft>("left", 0);
		AutoScrollRight right = Make<AutoScrollRight>("right", 0);
		Engine.Frame();
		Assert.Equal(-14.82f, rising.transform.position.y, 4);
		Assert.Equal(0.055f, left.transform.position.x, 4);
		Assert.Equal(-0.05f, right.transform.position.x, 4);
		Engine.Frame();
		Assert.False(rising);
		Assert.True(down);
	}

	[Fact]
	public void EffectTextsFadeAndDestroyThemselves()
	{
		EasyFontTextMesh text = Make<EasyFontTextMesh>("FX", 0);
		text.gameObject.AddComponent<AutoFontFading>();
		text.gameObject.AddComponent<AutoDestruction>();
		for (int i = 0; i < 10; i++) Engine.Frame();
		Assert.Equal(0.8f, text.FontColorTop.a, 4);
		Assert.Equal(0.8f, text.OutlineColor.a, 4);
		for (int i = 0; i < 65; i++) Engine.Frame();
		Assert.True(text);
		Engine.Frame();
		Assert.False(text);
	}
}
