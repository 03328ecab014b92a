// Stand-in for the Easy Font asset's text mesh (an outside asset): it keeps the text and its
// colours; there is no mesh to build, as nothing is drawn here.
using UnityEngine;

public class EasyFontTextMesh : MonoBehaviour {

	public string Text = "";
	public Color FontColorTop = Color.white;
	public Color FontColorBottom = Color.white;
	public Color ShadowColor = Color.white;
	public Color OutlineColor = Color.white;

	// Reconstruit le maillage du texte : rien à dessiner ici.
	public void RefreshMeshEditor () {
	}
}
