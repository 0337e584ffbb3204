// Stands in for the game's Unity scenes and assets: the Loading and Main scenes and the Resources,
// built in code with only the objects, components, names, tags and button wiring that the scripts
// look up. Art and sound are blank placeholders.
using System;
using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

namespace Example
{
	/// <summary>
	/// Builds the Loading and Main scenes and the shared assets in code. The host calls Register
	/// from its constructor before it loads "Loading", so both builders and every resource are in
	/// place before the first scene starts.
	/// </summary>
	public static class Scenes
	{
		/// <summary>
		/// Registers the assets and both scenes; before a scene replaces another, what the old one
		/// shows is printed.
		/// </summary>
		public static void Register(Host host)
		{
			// Resources go first, so anything a scene's scripts load by path, such as the
			// CountryItem prefab that PanelPlayerCountryData loads, is already registered when a
			// builder runs.
			RegisterResources();
			// The builders are stored here and run only when SceneManager loads that scene by
			// name. Loading is the first scene loaded, so it has no earlier screen to print.
			SceneManager.RegisterScene("Loading", () => { Console.WriteLine("scene Loading"); BuildLoading(); });
			// The host is captured so its PrintScreen runs inside the Main builder, before
			// BuildMain adds any object of the new scene.
			SceneManager.RegisterScene("Main", () => { host.PrintScreen(); Console.WriteLine("scene Main"); BuildMain(); });
		}

		/// <summary>
		/// With a null parent the object stays a root, and Find in the host reaches it by its bare
		/// name. SetParent with false keeps the new object's local transform as it is rather than
		/// its world placement.
		/// </summary>
		static GameObject Make(string name, Transform parent, params Type[] components)
		{
			GameObject go = new GameObject(name, components);
			if (parent != null)
				go.transform.SetParent(parent, false);
			return go;
		}

		/// <summary>
		/// The position is set after parenting, so it is relative to the parent, or is the world
		/// position for a root.
		/// </summary>
		static GameObject Make(string name, Transform parent, Vector3 position, params Type[] components)
		{
			GameObject go = Make(name, parent, components);
			go.transform.localPosition = position;
			return go;
		}

		/// <summary>
		/// A UI object: a RectTransform at a position in its parent's pixels.
		/// </summary>
		static GameObject UI(string name, Transform parent, float x, float y, float width, float height, params Type[] components)
		{
			// RectTransform is put ahead of the requested components. The host's IsUI tests for it
			// and then reads transform.position as a pixel point: the Canvas at (480, 320) puts a
			// child at local (0, -280), such as TextDown, at pixel (480, 40).
			Type[] all = new Type[components.Length + 1];
			all[0] = typeof(RectTransform);
			components.CopyTo(all, 1);
			GameObject go = Make(name, parent, new Vector3(x, y, 0f), all);
			((RectTransform)go.transform).sizeDelta = new Vector2(width, height);
			return go;
		}

		static Text Label(string name, Transform parent, float x, float y, string text = "")
		{
			// Every label is 400 by 40 pixels; the text defaults to empty, and the host's
			// PrintScreen skips empty text.
			Text label = UI(name, parent, x, y, 400f, 40f, typeof(Text)).GetComponent<Text>();
			label.text = text;
			return label;
		}

		static Button ButtonTo(string name, Transform parent, float x, float y, UnityEngine.Object target, string method, object argument = null)
		{
			// Buttons get an Image and a Button, 160 by 60 pixels.
			Button button = UI(name, parent, x, y, 160f, 60f, typeof(Image), typeof(Button)).GetComponent<Button>();
			// The host's tap command invokes onClick, which calls the named method on the target,
			// passing the argument when one is given.
			button.onClick.AddPersistentListener(target, method, argument);
			return button;
		}

		static InputField Field(string name, Transform parent, float y, UnityEngine.Object target, string method)
		{
			// An input field is centred horizontally at the given height, with a Placeholder label
			// as its child.
			GameObject go = UI(name, parent, 0f, y, 300f, 40f, typeof(Image), typeof(InputField));
			Label("Placeholder", go.transform, 0f, 0f);
			InputField field = go.GetComponent<InputField>();
			// Value changes go to the named method on the target; the host's type command changes
			// the field by setting its text.
			field.onValueChanged.AddPersistentListener(target, method);
			return field;
		}

		static MeshRenderer Mesh(GameObject go, Color color)
		{
			MeshRenderer renderer = go.AddComponent<MeshRenderer>();
			// Each object gets a material of its own, so recolouring one leaves every other object
			// as it is.
			renderer.sharedMaterial = new Material(Shader.Find("Standard")) { name = go.name, color = color };
			return renderer;
		}

		static BoxCollider Box(string name, Transform parent, Vector3 size)
		{
			// Colliders are separate child objects, and the size is applied after the collider
			// exists.
			BoxCollider box = Make(name, parent, typeof(BoxCollider)).GetComponent<BoxCollider>();
			box.size = size;
			return box;
		}

		/// <summary>
		/// A canvas panel: its "state" bool shows or hides it, and the hide clip ends in HideSilent.
		/// </summary>
		static T CanvasPanel<T>(string name, Transform parent, float x, float y) where T : Component
		{
			// The panel's Animator is added before the panel class, because Panel.Awake fetches it
			// with GetComponent.
			GameObject go = UI(name, parent, x, y, 500f, 300f, typeof(Animator));
			Animator animator = go.GetComponent<Animator>();
			// Setting "state" to true plays Show and setting it to false plays Hide, as Panel.Show
			// and Panel.Hide do.
			animator.AddBoolState("state", true, "Show");
			animator.AddBoolState("state", false, "Hide");
			// After 0.25 s the Hide state calls HideSilent, which deactivates the panel once its
			// clip ends.
			animator.AddState("Hide", 0.25f, "HideSilent");
			return go.AddComponent<T>();
		}

		/// <summary>
		/// A side panel, played "Show" and "Hide"; the hide clip ends in HideSilent.
		/// </summary>
		static T SidePanel<T>(string name, Transform parent, float x, float y) where T : Component
		{
			GameObject go = UI(name, parent, x, y, 200f, 400f, typeof(Animator));
			Animator animator = go.GetComponent<Animator>();
			// Side panels have no "state" bool, so their clips are played by name; only Hide calls
			// HideSilent at its end.
			animator.AddState("Show", 0.25f, null);
			animator.AddState("Hide", 0.25f, "HideSilent");
			return go.AddComponent<T>();
		}

		/// <summary>
		/// A prefab: registered first, so nothing on it wakes while it is built.
		/// </summary>
		static GameObject Prefab(string path, bool rect)
		{
			// UI prefabs get a RectTransform, so the children that UI and Label add are laid out
			// in pixels and the instances count as UI to the host.
			GameObject go = rect ? new GameObject("Prefab", typeof(RectTransform)) : new GameObject("Prefab");
			Resources.Register(path, go);
			return go;
		}

		static void RegisterResources()
		{
			// Each name becomes a sprite at Textures/Icons/ followed by the name.
			foreach (string icon in new[] { "BigButton", "BigButtonPressed", "BigButtonDisabled", "BigButtonDisabledPressed", "ButtonSimple", "UseSpray", "RotateLeft", "RotateRight" })
				Resources.Register("Textures/Icons/" + icon, new Sprite());
			// The same six part names are used for the repair game's parts in BuildRepairGame.
			foreach (string unit in new[] { "CM_K_Kolo", "CM_K_LacznikStabilizatoraPrzod", "CM_K_CzapkaAmortyzatoraA", "CM_K_SprezynaPrzod", "CM_K_Oslona", "CM_K_AmortyzatorPrzodA" })
				Resources.Register("Textures/Units/" + unit, new Sprite());
			// The loop runs i from 1 to 3 and registers Screen1, Screen2 and Screen3.
			for (int i = 1; i <= 3; i++)
				Resources.Register("Textures/WorkshopScreen/Screen" + i, new Texture());
			// Each of the nine entries gets its own Standard material.
			foreach (string material in new[] { "Selected", "SelectedGlass", "DetachAttach", "DetachAttachGlass", "NeedDetach", "NeedDetachGlass", "Missing", "Detached", "Diagnosed" })
				Resources.Register("Materials/" + material, new Material(Shader.Find("Standard")));
			Resources.Register("Materials/Reflection", new Cubemap());
			foreach (string clip in new[] { "Attach", "Detach", "Popup", "ServiceComplete", "Tap", "Spray", "Screw" })
				Resources.Register("Sounds/" + clip, new AudioClip());

			// The item's button calls onClick on the NorrotoItem on the same prefab, with a Name
			// label and a 64-pixel Icon to its left.
			GameObject item = Prefab("Prefabs/UI/NorrotoItem", true);
			item.AddComponent<Image>();
			Button button = item.AddComponent<Button>();
			button.onClick.AddPersistentListener(item.AddComponent<NorrotoItem>(), "onClick");
			Label("Name", item.transform, 0f, 0f);
			UI("Icon", item.transform, -150f, 0f, 64f, 64f, typeof(Image));

			// A country row's button calls OnClick on its CountryItem, and CountryItem.Set fills
			// the Name label.
			GameObject country = Prefab("Prefabs/UI/CountryItem", true);
			country.AddComponent<Image>();
			button = country.AddComponent<Button>();
			button.onClick.AddPersistentListener(country.AddComponent<CountryItem>(), "OnClick");
			Label("Name", country.transform, 0f, 0f);

			GameObject arrow = Prefab("Prefabs/TutorialArrow3D", false);
			// The 3D tutorial arrow is a red mesh child named Arrow.
			Mesh(Make("Arrow", arrow.transform), Color.red);

			Prefab("Prefabs/TutorialText3D", false).AddComponent<TextMesh>();
		}

		static void BuildLoading()
		{
			// The Loading canvas has the same size and pixel centre as Main's canvas.
			GameObject canvas = UI("Canvas", null, 480f, 320f, 960f, 640f, typeof(Canvas));
			GameObject panel = UI("Panel", canvas.transform, 0f, 0f, 960f, 640f, typeof(Image));
			Label("Loading", panel.transform, 0f, 0f);
			// The Loading script is added after the canvas and label it may show already exist.
			Make("Loading", null, typeof(Loading));
		}

		static void BuildMain()
		{
			// The camera is tagged MainCamera, so Camera.main returns it, and the host projects 3D
			// objects to screen points through it.
			GameObject camera = Make("Camera", null, new Vector3(0f, 2.5f, -6f), typeof(Camera));
			camera.tag = "MainCamera";
			Make("CameraPivot", null, new Vector3(0f, 1f, 0f));
			Make("Sound", null, typeof(AudioSource));
			Make("Music", null, typeof(AudioSource));
			Make("Pool", null);
			// The host marks touches as over the UI through EventSystem.current, which needs this
			// object in the scene.
			Make("EventSystem", null, typeof(EventSystem));
			Mesh(Make("W1_ScianaB1_Panel", null, new Vector3(3f, 1.5f, 3f)), Color.white);
			// The car, the repair game, the screw view and the canvas come first. Game and
			// Workshop are built last, once every object above is in the scene.
			BuildCar();
			BuildRepairGame();
			BuildScrewView();
			BuildCanvas();
			Make("Game", null, typeof(Level), typeof(ServerConnection), typeof(Snap));
			Make("Workshop", null, typeof(Workshop));
		}

		/// <summary>
		/// The car: one collider for taps, and the reflective parts told apart by their names.
		/// </summary>
		static void BuildCar()
		{
			GameObject car = Make("CarM", null);
			car.tag = "Car";
			// The collider is 1.5 tall with its centre raised by 0.75, so it spans y from 0 to 1.5
			// above the car's origin.
			Box("Kolizja", car.transform, new Vector3(2f, 1.5f, 4f)).center = new Vector3(0f, 0.75f, 0f);
			foreach (string part in new[] { "Karoseria", "Karoseria_Chrom", "Kolo_PL", "Swiatla" })
			{
				GameObject go = Make(part, car.transform);
				// These four children are tagged Reflective; the car's other objects are not.
				go.tag = "Reflective";
				Mesh(go, Color.white);
			}
			car.AddComponent<Car>();
		}

		/// <summary>
		/// The six parts side by side in front of the game's camera, each with its collider child.
		/// </summary>
		static void BuildRepairGame()
		{
			// The repair game sits at x 50 and the screw view at x 100, apart from the car at the
			// origin.
			GameObject game = Make("Norroto_Minigra", null, new Vector3(50f, 0f, 0f));
			Make("CameraPivot", game.transform, new Vector3(0f, 0f, -2f));
			GameObject body = Make("Body", game.transform);
			string[] parts = { "CM_K_Kolo", "CM_K_LacznikStabilizatoraPrzod", "CM_K_CzapkaAmortyzatoraA", "CM_K_SprezynaPrzod", "CM_K_Oslona", "CM_K_AmortyzatorPrzodA" };
			for (int i = 0; i < parts.Length; i++)
			{
				// The six parts stand 0.2 apart, from x -0.5 for i = 0 to 0.5 for i = 5. Their
				// 0.15 colliders leave 0.05 gaps between neighbours.
				GameObject part = Make(parts[i], body.transform, new Vector3(-0.5f + 0.2f * i, 0f, 0f));
				Mesh(part, new Color(0.6f, 0.6f, 0.6f));
				Box("Kolizja", part.transform, new Vector3(0.15f, 0.15f, 0.15f));
			}
			game.AddComponent<NorrotoGame>();
		}

		/// <summary>
		/// The close-up: one group of screws per part with screws, in the order that puts the
		/// tutorial's rusty screws (the 2nd and 5th found) on the mount's second screw and on the
		/// shock absorber; and the spray, whose nozzle reaches a screw when the spray is dropped on
		/// it.
		/// </summary>
		static void BuildScrewView()
		{
			GameObject view = Make("NorrotoScrew", null, new Vector3(100f, 0f, 0f));
			GameObject units = Make("Units", view.transform);
			string[] parts = { "CM_K_CzapkaAmortyzatoraA", "CM_K_AmortyzatorPrzodA", "CM_K_Kolo", "CM_K_LacznikStabilizatoraPrzod" };
			// The counts go with the parts in the same order, 11 screws in all. The first part's
			// three screws come first, so the 2nd screw is its middle one. The second part's two
			// screws come 4th and 5th, so the 5th is its last.
			int[] screws = { 3, 2, 4, 2 };
			for (int i = 0; i < parts.Length; i++)
			{
				GameObject unit = Make(parts[i], units.transform);
				for (int k = 0; k < screws[i]; k++)
				{
					// The screws of a part stand 0.1 apart along z, each with a 0.04 collider.
					GameObject screw = Make("Screw", unit.transform, new Vector3(0f, 0f, 0.1f * k));
					Mesh(screw, new Color(0.7f, 0.7f, 0.7f));
					Make("Direction", screw.transform);
					Box("Kolizja", screw.transform, new Vector3(0.04f, 0.04f, 0.04f));
					// Screw is added after the screw's children, Direction and Kolizja, exist.
					screw.AddComponent<Screw>();
				}
			}
			GameObject spray = Make("Spray", view.transform);
			// The Rurka mesh is offset from the spray's origin, and its local bounds are set to a
			// cube 0.01 wide.
			Mesh(Make("Rurka", spray.transform, new Vector3(0.02f, -0.05f, 0f)), Color.white).localBounds = new Bounds(Vector3.zero, new Vector3(0.01f, 0.01f, 0.01f));
			Make("Smoke", spray.transform, typeof(ParticleSystem));
			// Uchwyt is the only collider under the spray.
			Box("Uchwyt", spray.transform, new Vector3(0.04f, 0.04f, 0.04f));
			view.AddComponent<NorrotoScrew>();
		}

		static void BuildCanvas()
		{
			Transform canvas = UI("Canvas", null, 480f, 320f, 960f, 640f, typeof(Canvas)).transform;
			// The host's Blocked looks these two up by name under /Canvas. While either one is
			// active, every tap and drag counts as over the UI.
			UI("RaycastBlock", canvas, 0f, 0f, 960f, 640f, typeof(Image), typeof(CanvasGroup));
			UI("RaycastBlockSecond", canvas, 0f, 0f, 960f, 640f, typeof(Image), typeof(CanvasGroup));
			Label("TextDown", canvas, 0f, -280f);

			PanelTV tv = UI("PanelTV", canvas, 0f, -300f, 960f, 40f).AddComponent<PanelTV>();
			UI("Background", tv.transform, 0f, 0f, 960f, 40f, typeof(Image));
			// Info1 to Info3 are placed on the same spot of the bar.
			for (int i = 1; i <= 3; i++)
				UI("Info" + i, tv.transform, 0f, 0f, 700f, 30f, typeof(Text));

			PanelTop top = UI("PanelTop", canvas, 0f, 290f, 960f, 60f).AddComponent<PanelTop>();
			GameObject timer = UI("BonusTimer", top.transform, 0f, 0f, 200f, 60f, typeof(Animator));
			Label("Time", timer.transform, 0f, 0f);
			Label("Score", top.transform, -300f, 0f);

			// Both left panels sit at local x -380, pixel 100, so they share one place on the
			// screen.
			PanelLeft left = SidePanel<PanelLeft>("PanelLeft", canvas, -380f, 0f);
			Label("Count", UI("Percent", left.transform, 0f, 100f, 100f, 40f).transform, 0f, 0f);
			ButtonTo("ButtonRemove", left.transform, 0f, 0f, left, "onDetach");

			PanelLeftRepair repair = SidePanel<PanelLeftRepair>("PanelLeftRepair", canvas, -380f, 0f);
			UI("Icon", UI("ButtonRotate", repair.transform, 0f, 0f, 100f, 100f).transform, 0f, 0f, 64f, 64f, typeof(Image));
			Label("Progress", UI("Repair", repair.transform, 0f, 100f, 100f, 40f).transform, 0f, 0f);

			PanelRightSingle right = SidePanel<PanelRightSingle>("PanelRightSingle", canvas, 380f, 0f);
			ButtonTo("ButtonCancel", right.transform, 0f, 0f, right, "onClick");

			PanelDetached detached = CanvasPanel<PanelDetached>("PanelDetached", canvas, 0f, 0f);
			// Content sits under Items, then Viewport; the country list reaches its own copy of
			// this path as "Items/Viewport/Content".
			UI("Content", UI("Viewport", UI("Items", detached.transform, 0f, 0f, 400f, 500f, typeof(ScrollRect)).transform, 0f, 0f, 400f, 500f).transform, 0f, 0f, 400f, 500f);

			PanelReplace replace = CanvasPanel<PanelReplace>("PanelReplace", canvas, 0f, 0f);
			UI("Panel", UI("Items", replace.transform, 0f, 0f, 400f, 500f, typeof(ScrollRect)).transform, 0f, 0f, 400f, 500f);
			ButtonTo("ButtonBack", replace.transform, 0f, -250f, replace, "onBack");

			PanelStartOrder order = CanvasPanel<PanelStartOrder>("PanelStartOrder", canvas, 0f, 0f);
			Label("Info", UI("Services", order.transform, 0f, 40f, 400f, 200f).transform, 0f, 0f);
			ButtonTo("ButtonOk", order.transform, 0f, -120f, order, "OnYes");

			PanelEnd end = CanvasPanel<PanelEnd>("PanelEnd", canvas, 0f, 0f);
			Label("Title", end.transform, 0f, 100f);
			Label("Time", Label("Info", end.transform, 0f, 20f).transform, 0f, -40f);
			ButtonTo("ButtonAccept", end.transform, 0f, -120f, end, "onAccept");

			PanelAttachDetach attachDetach = CanvasPanel<PanelAttachDetach>("PanelAttachDetach", canvas, 0f, 0f);
			Label("Info", attachDetach.transform, 0f, 60f);
			UI("Icon", attachDetach.transform, 0f, -20f, 64f, 64f, typeof(Image));
			// Close calls Hide directly, which animates the panel out and hides the bottom bar.
			ButtonTo("ButtonClose", attachDetach.transform, 0f, -120f, attachDetach, "Hide");

			PanelPlayerData player = CanvasPanel<PanelPlayerData>("PanelPlayerData", canvas, 0f, 0f);
			Label("Title", player.transform, 0f, 130f);
			Field("Name", player.transform, 80f, player, "onChangeName");
			Field("Email", player.transform, 30f, player, "onChangeEmail");
			// The country button has its own Text and Placeholder labels, separate from the input
			// fields.
			Button country = ButtonTo("Country", player.transform, 0f, -20f, player, "OnClickCountry");
			Label("Text", country.transform, 0f, 0f);
			Label("Placeholder", country.transform, 0f, 0f);
			Field("Age", player.transform, -70f, player, "onChangeAge");
			ButtonTo("ButtonAccept", player.transform, -100f, -130f, player, "onAccept");
			ButtonTo("ButtonCancel", player.transform, 100f, -130f, player, "onCancel");

			PanelPlayerCountryData countries = CanvasPanel<PanelPlayerCountryData>("PanelPlayerCountryData", canvas, 0f, 0f);
			UI("Content", UI("Viewport", UI("Items", countries.transform, 0f, 0f, 400f, 600f, typeof(ScrollRect)).transform, 0f, 0f, 400f, 600f).transform, 0f, 0f, 400f, 600f);

			PanelTutorial tutorial = CanvasPanel<PanelTutorial>("PanelTutorial", canvas, 0f, 0f);
			Label("Continue", Label("Info", tutorial.transform, 0f, 0f).transform, 0f, -80f);

			PanelBottom bottom = CanvasPanel<PanelBottom>("PanelBottom", canvas, 0f, -260f);
			ButtonTo("ButtonBack", bottom.transform, -400f, 0f, bottom, "BottomBack");
			ButtonTo("ButtonHome", bottom.transform, 400f, 0f, bottom, "Home");

			PanelOptions options = CanvasPanel<PanelOptions>("PanelOptions", canvas, 0f, 0f);
			// These child panels have no Animator, so they are switched only through
			// SelectChildPanel, whose silent pair never touches the animator.
			PanelOptionsMain main = UI("PanelOptionsMain", options.transform, 0f, 0f, 500f, 300f).AddComponent<PanelOptionsMain>();
			PanelGameSettings settings = UI("PanelGameSettings", options.transform, 0f, 0f, 500f, 300f).AddComponent<PanelGameSettings>();
			Transform graphic = UI("Graphic", settings.transform, 0f, -80f, 500f, 100f).transform;
			Label("Info", graphic, 0f, 40f);
			ButtonTo("ButtonLow", graphic, -170f, 0f, settings, "SetLow");
			ButtonTo("ButtonMedium", graphic, 0f, 0f, settings, "SetMedium");
			ButtonTo("ButtonHigh", graphic, 170f, 0f, settings, "SetHigh");
			foreach (string slider in new[] { "SliderMusic", "SliderSounds" })
			{
				GameObject go = UI(slider, settings.transform, 0f, slider == "SliderMusic" ? 100f : 20f, 400f, 40f, typeof(Slider));
				// The host's slide command sets the slider value, which reaches onChangeMusic or
				// onChangeSounds.
				go.GetComponent<Slider>().onValueChanged.AddPersistentListener(settings, slider == "SliderMusic" ? "onChangeMusic" : "onChangeSounds");
				Label("Info", go.transform, 0f, 30f);
			}
			PanelCredits credits = UI("PanelCredits", options.transform, 0f, 0f, 600f, 400f).AddComponent<PanelCredits>();
			Transform scroll = UI("ScrollRect", UI("PanelRect", credits.transform, 0f, 0f, 600f, 400f).transform, 0f, 0f, 600f, 800f).transform;
			Label("Publisher", scroll, 0f, 300f);
			Label("Team", scroll, 0f, 100f);
			Label("Music", scroll, 0f, -100f);
			Label("Special", scroll, 0f, -300f);
			// The child panel is passed as the listener's argument, so SelectChildPanel shows it
			// and turns Home on in the bottom bar.
			ButtonTo("ButtonGameSettings", main.transform, 0f, 50f, main, "SelectChildPanel", settings);
			ButtonTo("ButtonCredits", main.transform, 0f, -50f, main, "SelectChildPanel", credits);

			// The options button sits in the top bar, but its click shows the options panel, which
			// already exists at this point.
			Button optionsButton = ButtonTo("ButtonOptions", top.transform, 420f, 0f, options, "Show");
			optionsButton.gameObject.AddComponent<EventTrigger>();

			PanelQuestion question = CanvasPanel<PanelQuestion>("PanelQuestion", canvas, 0f, 0f);
			Label("Question", question.transform, 0f, 60f);
			ButtonTo("ButtonYes", question.transform, -100f, -80f, question, "OnYes");
			ButtonTo("ButtonNo", question.transform, 100f, -80f, question, "OnNo");

			PanelInfo info = CanvasPanel<PanelInfo>("PanelInfo", canvas, 0f, 0f);
			Label("Info", info.transform, 0f, 40f);
			ButtonTo("ButtonOk", info.transform, 0f, -80f, info, "onClick");

			Image arrow = UI("Arrow", UI("TutorialArrow", canvas, 0f, 0f, 100f, 100f).transform, 0f, 0f, 100f, 100f, typeof(Image)).GetComponent<Image>();
			arrow.color = Color.red;
			Label("Text", UI("TutorialArrowText", canvas, 0f, 0f, 200f, 60f).transform, 0f, 0f);
			// Interface goes on last, once every panel under the canvas exists. Panels reach some
			// of them through its static fields, such as mPanelBottom and mPanelPlayerData.
			canvas.gameObject.AddComponent<Interface>();
		}
	}
}
