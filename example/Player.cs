// The example host: does Unity's part for the game's two scenes. It builds their objects as the scene
// files would, then plays them from typed lines: a line clicks the active object of that name, "Escape"
// holds the back key, and each line is one frame. Not a scene file.
using System;
using System.Linq;
using UnityEngine;

public static class Player
{
	public static void Main()
	{
		// Levels must be registered before the first load, because LoadLevel looks the name up in
		// the dictionary and an unknown name throws.
		Register();
		Application.LoadLevel("menu");
		string line;
		// Stops when input runs out or once something calls Application.Quit.
		while (Application.isPlaying && (line = Console.ReadLine()) != null)
			Frame(line);
	}

	public static void Register()
	{
		Application.levels["menu"] = Menu;
		Application.levels["play"] = Play;
	}

	public static void Frame(string line)
	{
		// Set on every frame, so a held Escape is cleared on the next line; an Escape line clicks
		// nothing.
		Input.keyDown = line == "Escape" ? KeyCode.Escape : null;
		if (Input.keyDown == null)
		{
			// Find takes the first active object of that name in creation order, so hidden objects
			// can't be clicked.
			var o = GameObject.Find(line);
			if (o == null)
				Console.WriteLine("Nothing active is named " + line);
			else
				o.SendMessage("OnClick");
		}
		// Update goes out after the click, so it sees this frame's key and the click's result.
		Send("Update");
		Console.WriteLine(string.Join(", ", Active().Select(Show)));
	}

	static string Show(GameObject o)
	{
		var r = o.GetComponent<SpriteRenderer>();
		var b = o.GetComponent<UIButton>();
		var a = o.GetComponent<AudioSource>();
		// Labels by priority: a renderer's sprite, else a button's normal sprite, else "(paused)"
		// for a stopped audio source; the menu's Sound button prints "Sound (Image-shape64)".
		return o.name + (r != null ? " (" + r.sprite.name + ")" : b?.normalSprite != null ? " (" + b.normalSprite + ")" : a != null && !a.isPlaying ? " (paused)" : "");
	}

	static GameObject[] Active() => GameObject.scene.Where(o => o.activeInHierarchy).ToArray();

	static void Send(string method)
	{
		// Active() is taken once, so objects shown or hidden during the pass keep the status they
		// had at its start.
		foreach (var o in Active())
			o.SendMessage(method);
	}

	static GameObject Make(string name, GameObject parent = null, bool active = true)
	{
		var o = new GameObject(name);
		if (parent != null)
			o.transform.parent = parent.transform;
		o.SetActive(active);
		return o;
	}

	static UIButton Button(string name, Action onClick, GameObject parent = null)
	{
		var b = Make(name, parent).AddComponent<UIButton>();
		b.onClick = onClick;
		return b;
	}

	static void Menu()
	{
		var audio = Make("Audio");
		// AddComponent runs Awake at once, so the source already exists and plays when BgMusic's
		// Awake runs.
		audio.AddComponent<AudioSource>().Play();
		audio.AddComponent<BgMusic>();
		// MainMenu's Awake runs before its panel fields are set below; they are only in place for
		// the Start pass.
		var m = Make("Menu").AddComponent<MainMenu>();
		m.panelAbout = Make("About");
		Button("Close", m.OnCloseHelpClick, m.panelAbout);
		m.panelLoading = Make("Loading", null, false);
		Button("Play", m.OnPlayClick);
		Button("Rate", m.OnRateClick);
		Button("Sound", m.OnSoundClick).normalSprite = "Image-shape64";
		Button("More", m.OnMoreGameClick);
		Button("Help", m.OnHelpClick);
		Button("Share", m.OnShareClick);
		Send("Start");
	}

	static void Play()
	{
		var g = Make("Girls").AddComponent<GirlManager>();
		var mom = g.mMomShow = Make("Mom");
		var baby = g.mBabyShow = Make("Baby", null, false);
		g.mMomObject = Button("To mom", g.OnChangeObjectClick).gameObject;
		g.mBabyObject = Button("To baby", g.OnChangeObjectClick).gameObject;
		// Button always makes an active object, so To mom is hidden afterwards; the level starts
		// on the mom side.
		g.mMomObject.SetActive(false);
		g.scrollView_mom_option = Make("Mom options").AddComponent<UIScrollView>();
		g.scrollView_baby_option = Make("Baby options", null, false).AddComponent<UIScrollView>();
		g.scrollView_mom_detail = Make("Mom details").AddComponent<UIScrollView>();
		g.scrollView_baby_detail = Make("Baby details", null, false).AddComponent<UIScrollView>();
		var dresses = Make("Dresses", mom);
		var tops = Make("Tops", mom);
		var quanChip = Make("Quan chip", mom);
		var aoNguc = Make("Ao nguc", mom);
		var hair = Make("Hair", mom).AddComponent<SpriteRenderer>();
		hair.sprite = new Sprite { name = "hair 1" };
		var babyDresses = Make("Baby dresses", baby);
		var babyTops = Make("Baby tops", baby);
		var babyPants = Make("Baby pants", baby);

		// Items sit under a detail scroll view, so they are clickable only while it is shown; all
		// of them share the same garment groups.
		MakeUp Item(string piece, UIScrollView detail)
		{
			var m = Make(piece + " item", detail.gameObject).AddComponent<MakeUp>();
			m.mQuanChip = quanChip;
			m.mAoNguc = aoNguc;
			m.mVayBaby = babyDresses;
			m.mAoBaby = babyTops;
			m.mQuanBaby = babyPants;
			return m;
		}

		// Each garment starts hidden inside its group.
		void Wear(string piece, string type, GameObject group, UIScrollView detail)
		{
			var m = Item(piece, detail);
			m.type = type;
			m.objectHide = Make(piece, group, false);
			m.parentTf = group.transform;
		}

		Wear("Vay 1", "Vay", dresses, g.scrollView_mom_detail);
		Wear("Vay 3", "Vay", dresses, g.scrollView_mom_detail);
		Wear("Ao 1", "Ao", tops, g.scrollView_mom_detail);
		Wear("Vay b1", "Vay", babyDresses, g.scrollView_baby_detail);
		Wear("Ao b1", "Ao", babyTops, g.scrollView_baby_detail);
		Wear("Quan b1", "Quan", babyPants, g.scrollView_baby_detail);
		// The first hair item reuses the renderer's starting sprite, so "hair 1 item" restores the
		// starting look.
		foreach (var s in new[] { hair.sprite, new Sprite { name = "hair 2" } })
		{
			var m = Item(s.name, g.scrollView_mom_detail);
			m.isChange = true;
			m.objectRender = hair;
			m.sprite = s;
		}
		Send("Start");
	}
}
