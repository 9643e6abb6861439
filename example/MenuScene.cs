using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using UnityEngine;

// The menu scene laid out in code, as the engine would load it: one GameObject per GameObject field
// of LiveMenu, named after the field, and the menu's own object with its AudioSource and LiveMenu.
public static class MenuScene
{
	// Objects that LiveMenu only shows later, besides the hover and clear images.
	static readonly string[] hiddenAtStart = { "loadingImg", "selectionIMG", "storeGrafix", "storeCam", "QuitPanel", "oneImg", "TwoImg", "ThreeImg", "nextbtn", "previousbtn", "letsAttackAnim" };

	public static readonly List<GameObject> Objects = new List<GameObject>();

	public static LiveMenu Build()
	{
		Host.Reset();
		Objects.Clear();
		GameObject menuObject = new GameObject("Menu");
		menuObject.AddComponent<AudioSource>();
		LiveMenu menu = menuObject.AddComponent<LiveMenu>();
		menu.buttonClick = new AudioClip { name = "buttonClick" };
		menu.mySkin = new GUISkin { customStyles = new[] { new GUIStyle() } };
		foreach (FieldInfo field in typeof(LiveMenu).GetFields().Where(f => f.FieldType == typeof(GameObject) && f.DeclaringType == typeof(LiveMenu)))
		{
			GameObject gameObject = new GameObject(field.Name);
			gameObject.SetActive(!hiddenAtStart.Contains(field.Name) && !field.Name.ToLower().EndsWith("hover") && !field.Name.EndsWith("clear"));
			field.SetValue(menu, gameObject);
			Objects.Add(gameObject);
		}
		AddClips(menu.MoreButton, "MoreAnim");
		AddClips(menu.ShareButton, "ShareAnim");
		AddClips(menu.SoundButton, "SoundAnim");
		AddClips(menu.SoundButtonoff, "SoundAnim");
		AddClips(menu.MusicButton, "MusicAnim");
		AddClips(menu.MusicButtonoff, "MusicAnim");
		AddClips(menu.SettingButton, "SettingAnim");
		AddClips(menu.oneImg, "11Anim1", "11Anim2");
		AddClips(menu.TwoImg, "11Anim1", "11Anim2");
		AddClips(menu.ThreeImg, "11Anim1", "11Anim2");
		return menu;
	}

	static void AddClips(GameObject gameObject, params string[] clips)
	{
		Animation animation = gameObject.AddComponent<Animation>();
		foreach (string clip in clips)
		{
			animation.AddClip(new AnimationClip { name = clip }, clip);
		}
	}
}
