/*
 * Fades an EasyFontTextMesh to transparent by lowering one alpha value every physics step and
 * writing it into the bottom, top, shadow and outline colors.
 */
using UnityEngine;

public class AutoFontFading : MonoBehaviour {
	float Speed=0.02f;

	void Awake () {
		cl=1;
	}
	void Start () {

	}
	float cl = 1;
	void FixedUpdate () {
		
		// At 0.02 per step, the alpha reaches zero after 50 steps and then stays clamped at zero.
		cl-= Speed;
		if (cl<0)
			cl=0;
		
		EasyFontTextMesh script = (EasyFontTextMesh)GetComponent( typeof(EasyFontTextMesh) );
		script.FontColorBottom = new Color(script.FontColorBottom.r,script.FontColorBottom.g,script.FontColorBottom.b,cl);
		script.FontColorTop = new Color(script.FontColorTop.r,script.FontColorTop.g,script.FontColorTop.b,cl);
		script.ShadowColor = new Color(script.ShadowColor.r,script.ShadowColor.g,script.ShadowColor.b,cl);
		script.OutlineColor = new Color(script.OutlineColor.r,script.OutlineColor.g,script.OutlineColor.b,cl);
		script.RefreshMeshEditor();
	}
}
