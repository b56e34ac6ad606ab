// The engine's part of loading the game's scenes (there are no scene files here): each object of the
// scene with its components, and each component's inspector fields set before Awake.
using System;
using System.Collections.Generic;
using System.Reflection;
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Builds the game's scenes in code for the Engine: Register hands it one builder per scene name,
/// and each builder clears the shared lists, makes the objects with their components and preset
/// data, then calls WireAll. Make records every component of a game type in scripts, and WireAll
/// fills each still-empty inspector field of those components through Resolve, which reuses an
/// existing component or makes a new object for it. GameObject fields become hidden panels kept in
/// Panels, which Commands.Show lists by path. The steps after WireAll in BuildMain use fields it
/// filled.
/// </summary>
public static class Scenes
{
	// The objects made for GameObject fields: panels, containers and indicators, shown by name.
	public static readonly HashSet<GameObject> Panels = new HashSet<GameObject>();
	/// <summary>
	/// Game-type components made since the last build, in creation order; Resolve searches it for
	/// single instances and Make adds to it while Resolve creates blanks.
	/// </summary>
	static readonly List<Component> scripts = new List<Component>();

	public static void Register()
	{
		Engine.RegisterScene("Main", BuildMain);
		Engine.RegisterScene("Empty", BuildEmpty);
	}

	static void BuildMain()
	{
		// Each load rebuilds from nothing, so objects from an earlier build cannot be found or
		// wired into this one.
		scripts.Clear();
		Panels.Clear();
		GameObject gameData = Make("GameData", null, typeof(GameData));
		Make("Pet", gameData, typeof(Pet));
		Make("AdsManager", null, typeof(AdsManager));
		// VP is inactive under an active container, so it stays hidden until something activates
		// it.
		Make("VP", Make("VPContainer", null)).SetActive(false);
		// Starts run in this order: PetManager's needs UIManager's and IndicatorManager's before it.
		GameObject canvas = Make("Canvas", null, typeof(UIManager), typeof(LanguageManager), typeof(AudioSource));
		Make("Cthulhu", null, typeof(IndicatorManager), typeof(PetManager), typeof(ActionCoroutines), typeof(EvolutionPointsManager));
		Make("MainGameManager", null, typeof(MainGameManager));
		Make("AnimationSound", null, typeof(AnimationSound), typeof(AudioSource));

		GameObject skins = Make("SkinSelectorManager", null, typeof(SkinSelectorManager));
		// Six skins: 0 to 4 are evolutions unlocked at the level equal to their index at no cost;
		// skin 5 is no evolution, needs level 0 and costs 500.
		for (int i = 0; i <= 5; i++)
		{
			SkinData skin = Make("skin" + i, skins, typeof(SkinData), typeof(Animator)).GetComponent<SkinData>();
			skin.indexPosition = i;
			skin.isEvolution = i < 5;
			skin.LevelToUnlock = i < 5 ? i : 0;
			skin.CostSkin = i < 5 ? 0 : 500;
		}
		// Set before WireAll, which skips fields already holding an object, so this stays skin0's
		// Animator instead of a blank one.
		skins.GetComponent<SkinSelectorManager>().animator = skins.transform.GetChild(0).GetComponent<Animator>();

		Make("CloudSaveMananger", null, typeof(CloudSaveMananger));
		Make("LeaderboardManager", null, typeof(LeaderboardManager)).GetComponent<LeaderboardManager>().GLOBAL_LEADERBOARD_ID = "cthulhu_level";
		Make("StoreManager", null, typeof(StoreManager));
		Make("PetAndWorldAnimation", null, typeof(PetAndWorldAnimation));

		GameObject foodGrid = Make("FoodGrid", canvas, typeof(RectTransform), typeof(AutoGridLayout));
		foodGrid.GetComponent<RectTransform>().rect = new Rect(0, 0, 500, 100);
		// Arguments are weight, hunger, happiness and cost; e.g. fish gets weight 10, hunger 20,
		// happiness 10 and cost -10.
		Food(foodGrid, "triton", 5, 10, 5, -5);
		Food(foodGrid, "fish", 10, 20, 10, -10);
		Food(foodGrid, "men", 20, 30, 15, -20);
		Food(foodGrid, "woman", 25, 35, 20, -25);
		Food(foodGrid, "witness", 30, 50, 30, -40);
		// Arguments are weight, energy, health, happiness and cost; e.g. Prays gets weight -2,
		// energy -5, health 10, happiness 5 and cost -5.
		Activity(canvas, "DestroyCities", -10, -20, 5, 20, -15);
		Activity(canvas, "Nightmare", -5, -10, 5, 10, -10);
		Activity(canvas, "Prays", -2, -5, 10, 5, -5);
		Activity(canvas, "SinkBoats", -8, -15, 5, 15, -12);
		Make("Particles", Make("ParticlesHolder", null), typeof(ParticleSystem), typeof(AutoDestroyParticleSystem));

		// Runs once every object exists, so Resolve finds the single instance of each manager
		// instead of making a blank.
		WireAll();
		UIManager ui = canvas.GetComponent<UIManager>();
		ui.hungerBarContainer.enabled = ui.healthBarContainer.enabled = ui.energyBarContainer.enabled = false;
		LanguageManager language = canvas.GetComponent<LanguageManager>();
		// Turned on before handlers are joined: isOn raises onValueChanged only on a change and
		// none is joined yet, so Mute and Notifications are not called here.
		language.soundsToggle.isOn = language.notificationToggle.isOn = true;
		language.soundsToggle.onValueChanged = on => ui.Mute();
		language.notificationToggle.onValueChanged = on => ui.Notifications();
		// Resolve made this field a hidden panel under the Canvas, since its owner LanguageManager
		// sits there.
		GameObject confirmPlay = language.confirmPlayMiniGameButton;
		confirmPlay.AddComponent<WhoCallMe>();
		confirmPlay.AddComponent<CthulhuSceneManager>();
	}

	// The loading scene; its CthulhuSceneManager stands for a mini game's way back to Main.
	static void BuildEmpty()
	{
		scripts.Clear();
		Panels.Clear();
		Make("EmptyScene", null, typeof(EmptyScene), typeof(CthulhuSceneManager));
		WireAll();
	}

	static GameObject Make(string name, GameObject parent, params Type[] components)
	{
		GameObject o = new GameObject(name);
		o.transform.parent = parent?.transform;
		foreach (Type type in components)
		{
			Component c = o.AddComponent(type);
			// Only types from the game's own assembly are recorded, so engine components such as
			// AudioSource or Animator are never wired.
			if (type.Assembly == typeof(Pet).Assembly)
				scripts.Add(c);
		}
		return o;
	}

	static void Food(GameObject grid, string name, int weight, int hunger, int happiness, int cost)
	{
		FoodData food = Make(name, grid, typeof(FoodData)).GetComponent<FoodData>();
		food.foodName = name;
		food.weight = weight;
		food.hunger = hunger;
		food.happiness = happiness;
		food.cost = cost;
	}

	static void Activity(GameObject canvas, string name, int weight, int energy, int health, int happiness, int cost)
	{
		ActivityData activity = Make(name, canvas, typeof(ActivityData)).GetComponent<ActivityData>();
		activity.ActivityName = name;
		activity.weight = weight;
		activity.energy = energy;
		activity.health = health;
		activity.happiness = happiness;
		activity.cost = cost;
	}

	// Sets each inspector field (public or [SerializeField], not [HideInInspector]) that holds an object.
	static void WireAll()
	{
		// A copy is iterated because Resolve adds new game components to scripts mid-loop; those
		// are not wired in this pass.
		foreach (Component c in scripts.ToArray())
		{
			// Climbs through base classes while they belong to the game; DeclaredOnly makes each
			// class report only its own fields, so none is visited twice.
			for (Type t = c.GetType(); t.Assembly == typeof(Pet).Assembly; t = t.BaseType)
			{
				foreach (FieldInfo field in t.GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
				{
					bool inspector = (field.IsPublic || field.IsDefined(typeof(SerializeField))) && !field.IsDefined(typeof(HideInInspector));
					if (!inspector || field.GetValue(c) != null)
						continue;
					Type type = field.FieldType;
					if (type.IsArray && typeof(Component).IsAssignableFrom(type.GetElementType()))
					{
						// Component arrays get ten elements, each resolved by field name plus
						// index, e.g. buttons0 to buttons9.
						Array array = Array.CreateInstance(type.GetElementType(), 10);
						for (int i = 0; i < array.Length; i++)
							array.SetValue(Resolve(c, field.Name + i, type.GetElementType()), i);
						field.SetValue(c, array);
					}
					else if (typeof(UnityEngine.Object).IsAssignableFrom(type))
						field.SetValue(c, Resolve(c, field.Name, type));
				}
			}
		}
	}

	// A manager points at the one instance; anything else is a blank object named after the field,
	// inside the panel whose name begins its own (rewardPanelText in rewardPanel).
	static UnityEngine.Object Resolve(Component owner, string name, Type type)
	{
		// Each GameObject field gets its own new inactive child of the owner.
		if (type == typeof(GameObject))
		{
			GameObject panel = Make(name, owner.gameObject);
			panel.SetActive(false);
			Panels.Add(panel);
			return panel;
		}
		if (!typeof(Component).IsAssignableFrom(type))
		{
			// Assets such as a Sprite are made without a GameObject, named after the field.
			UnityEngine.Object asset = (UnityEngine.Object)Activator.CreateInstance(type);
			asset.name = name;
			return asset;
		}
		Component own = Array.Find(owner.gameObject.GetComponents<Component>(), type.IsInstanceOfType);
		if (own != null)
			return own;
		// scripts holds only game types, so an engine component like Text is found only on the
		// owner's own object and otherwise always made blank.
		List<Component> found = scripts.FindAll(type.IsInstanceOfType);
		if (found.Count == 1)
			return found[0];
		// With several candidates, the object named like the field minus Data wins, ignoring case;
		// e.g. field fishData picks the object fish.
		Component named = found.Find(s => s.name.Equals(name.Replace("Data", ""), StringComparison.OrdinalIgnoreCase));
		if (named != null)
			return named;
		GameObject parent = owner.gameObject;
		foreach (GameObject panel in Panels)
			if (name.StartsWith(panel.name) && panel.transform.parent == owner.transform && (parent == owner.gameObject || panel.name.Length > parent.name.Length))
				parent = panel;
		GameObject blank = Make(name, parent, type);
		if (type == typeof(Image) && name.Contains("Button"))
			blank.AddComponent<Button>();
		// Found by short type name, so an earlier component with the same short name on that
		// object would be returned instead.
		return blank.GetComponent(type.Name);
	}
}
