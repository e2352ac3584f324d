/*
 * Builds the game's whole scene in code. Make creates each object, sets its parent, tag, position
 * and active state, and records it in objects by name. Script adds a component and fills any
 * public PlayerObject field with the ship. Build clears the engine and the registry, makes the
 * ship first, then the inactive templates, the station, the store, the bottom GUI, the ship's
 * parts and weapon items, and last the station's scripts. Later steps look earlier objects up by
 * name, so the order of the sections matters.
 */
using System.Collections.Generic;
using System.Linq;
using UnityEngine;

/// <summary>
/// The host's part of the start: builds the game's one scene through the engine stand-in, as the
/// engine would load it (every object, its scripts and their fields), and keeps what it made by
/// name. Templates for Instantiate are made inactive, so that they take no part in the frames.
/// </summary>
public class gameScene
{
	/// <summary>
	/// Keyed by name, so a second Make with the same name replaces the entry; the two StockWing
	/// parts leave only the later one here.
	/// </summary>
	public static Dictionary<string, GameObject> objects = new Dictionary<string, GameObject>();
	/// <summary>
	/// Set at the start of Build; Script copies it into every PlayerObject field it meets.
	/// </summary>
	private static GameObject ship;

	/// <summary>
	/// The parent is set before the position, and setting transform.position on a child gives a
	/// world position, so x and y are scene coordinates even for children. z is always 0.
	/// </summary>
	private static GameObject Make(string name, GameObject parent = null, float x = 0, float y = 0, string tag = "Untagged", bool active = true)
	{
		var made = new GameObject(name) { tag = tag };
		made.SetActive(active);
		if (parent != null)
			made.transform.parent = parent.transform;
		made.transform.position = new Vector3(x, y, 0);
		objects[name] = made;
		return made;
	}

	/// <summary>
	/// Each call makes a new Sprite that carries only a name, so two calls with one name give two
	/// different sprites.
	/// </summary>
	private static Sprite Art(string name)
	{
		return new Sprite { name = name };
	}

	private static void Show(GameObject shown, string sprite, int sortingOrder = 0)
	{
		var renderer = shown.AddComponent<SpriteRenderer>();
		renderer.sprite = Art(sprite);
		renderer.sortingOrder = sortingOrder;
	}

	/// <summary>
	/// Reflection looks up a public field named PlayerObject; when T has none, GetField gives null
	/// and ?. skips the assignment.
	/// </summary>
	private static T Script<T>(GameObject holder) where T : Component, new()
	{
		var script = holder.AddComponent<T>();
		typeof(T).GetField("PlayerObject")?.SetValue(script, ship);
		return script;
	}

	/// <summary>
	/// Templates have no parent and sit at the origin.
	/// </summary>
	private static GameObject Template(string name, string tag = "Untagged")
	{
		return Make(name, tag: tag, active: false);
	}

	public static void Build()
	{
		// Clearing both lets Build run again without objects from an earlier build staying in the
		// registry.
		Engine.Clear();
		objects.Clear();
		// The ship comes first so that every Script call below has it for PlayerObject.
		ship = Make("Ship");

		// Templates
		var stars = new[] { Template("star1"), Template("star2") };
		foreach (var star in stars)
			Script<despawnRange>(star);
		var dust = Template("asteroidDust");
		var shipParticles = new[] { Template("shipDebris"), Template("redDebris"), Template("blueDebris"), Template("greenDebris") };
		var ores = new List<GameObject>();
		// The order of these names is the order of ores, which the oreSpawn fields below index
		// from 0 (copper) to 8 (fluorite).
		foreach (var ore in new[] { "copper", "silver", "gold", "diamond", "uranium", "silicon", "crystal", "magnesium", "fluorite" })
		{
			ores.Add(Template(ore + "Ore", "Ore"));
			ores[ores.Count - 1].AddComponent<Collider2D>();
		}
		var pieces = new List<GameObject>();
		// Nine pieces: asteroidPieceSmall1 to 3, then asteroidPiece1 to 3, then
		// asteroidPieceLarge1 to 3.
		foreach (var piece in new[] { "asteroidPieceSmall", "asteroidPiece", "asteroidPieceLarge" })
			for (int i = 1; i <= 3; i++)
				pieces.Add(Template(piece + i, "asteroidParticle"));
		var asteroids = new[] { Template("smallAsteroid", "Destructible"), Template("mediumAsteroid", "Destructible"), Template("largeAsteroid", "Destructible") };
		foreach (var rock in asteroids.Concat(pieces))
		{
			rock.AddComponent<Rigidbody2D>();
			rock.AddComponent<Collider2D>();
			var destroy = Script<particleDestroy>(rock);
			// Assigned as the inspector does: new arrays, not the initializers.
			destroy.objectParticles = pieces.Prepend(dust).ToArray();
			// (i + 2) / 3 maps i = 0 to shipDebris, i = 1 to 3 to redDebris, 4 to 6 to blueDebris
			// and 7 to 9 to greenDebris: ten entries, one of the first and three of each colour.
			destroy.shipParticles = Enumerable.Range(0, 10).Select(i => shipParticles[(i + 2) / 3]).ToArray();
			// Small pieces get no oreSpawn, so breaking one drops no ore.
			if (!rock.name.StartsWith("asteroidPieceSmall"))
			{
				var drop = rock.AddComponent<oreSpawn>();
				drop.copperOre = ores[0];
				drop.silverOre = ores[1];
				drop.goldOre = ores[2];
				drop.diamondOre = ores[3];
				drop.uraniumOre = ores[4];
				drop.siliconOre = ores[5];
				drop.crystalOre = ores[6];
				drop.magnesiumOre = ores[7];
				drop.fluoriteOre = ores[8];
			}
			Script<despawnRange>(rock);
		}
		var shipEdge = Template("shipEdge", "shipEdge");
		shipEdge.AddComponent<Collider2D>();
		var weaponDust = Template("weaponDust");
		var weaponParticle = Template("weaponParticle");
		var projectiles = new[] { Template("singleBlast", "Projectile"), Template("dualBlast", "Projectile"), Template("streamLaser", "Projectile"), Template("smallMissile", "Projectile") };
		foreach (var projectile in projectiles)
		{
			projectile.AddComponent<Rigidbody2D>();
			projectile.AddComponent<Collider2D>();
			var movement = Script<projectileMovement>(projectile);
			movement.weaponDust = weaponDust;
			movement.weaponParticle = weaponParticle;
			// All four projectile kinds get the same speed and life.
			movement.Speed = 10;
			movement.Life = 2;
		}

		// Station, centred near (1, 1)
		var foundryCenter = Make("foundryCenter", null, 1, 1);
		var foundryRing = Make("foundryRing1", null, 1, 1);
		var foundryInner = Make("foundryInnerCollider", null, 1, 1);
		var oreHolder = Make("foundryOreHolder", null, 1, 1);
		var foundryMenu = Make("foundryMenu", active: false);
		var foundryOreMenu = Make("foundryOreMenu", active: false);
		var store = Make("store", active: false);
		var storeCloseButton = Make("storeCloseButton", active: false);
		var largeMenu = Make("largeMenu");
		// All fourteen buttons, including the storeCloseButton made above, get the same four menu
		// references.
		foreach (var button in new[] { Make("storeButton", foundryMenu), Make("sellOreButton", foundryMenu), Make("sellAllButton", foundryOreMenu), Make("oreBack", foundryOreMenu),
			Make("copperOneButton", foundryOreMenu), Make("silverOneButton", foundryOreMenu), Make("goldOneButton", foundryOreMenu), Make("diamondOneButton", foundryOreMenu),
			Make("uraniumOneButton", foundryOreMenu), Make("siliconOneButton", foundryOreMenu), Make("crystalOneButton", foundryOreMenu),
			Make("magnesiumOneButton", foundryOreMenu), Make("fluoriteOneButton", foundryOreMenu), storeCloseButton })
		{
			var buttons = Script<foundryMenuButtons>(button);
			buttons.foundryOreMenuObject = foundryOreMenu;
			buttons.storeObject = store;
			buttons.storeCloseButtonObject = storeCloseButton;
			buttons.largeMenuObject = largeMenu;
		}

		// Store: tabs
		var shipUpgrades = Make("shipUpgrades", store, active: false);
		var shipCustomization = Make("shipCustomization", store, active: false);
		// weaponShop and itemShop have no menu object, so their buttons get a null
		// localMenuObject; every tab still gets its own Button and an inactive Active object.
		var tabs = new Dictionary<string, GameObject> { { "weaponShop", null }, { "itemShop", null }, { "shipUpgrades", shipUpgrades }, { "shipCustomization", shipCustomization } };
		foreach (var tab in tabs)
		{
			var buttons = Script<storeMenuButtons>(Make(tab.Key + "Button", store));
			buttons.localButtonActiveObject = Make(tab.Key + "Active", store, active: false);
			buttons.localMenuObject = tab.Value;
		}

		// Store: upgrades and repairs
		foreach (var stat in new[] { "health", "shield", "attack", "mobility", "hull", "speed", "cargo", "firerate" })
		{
			// Eight stats give sixteen buttons, all direct children of shipUpgrades.
			Script<shipUpgradeButtons>(Make(stat + "Increment", shipUpgrades));
			Script<shipUpgradeButtons>(Make(stat + "Decrement", shipUpgrades));
		}
		Script<shipUpgradeButtons>(Make("shipRepairAllButton", shipUpgrades));
		// The value is the amount in a button's name, so the loop makes shipRepair50HealthButton,
		// shipRepair1HullButton and shipRepair1ShieldButton.
		var repairs = new Dictionary<string, string> { { "Health", "50" }, { "Hull", "1" }, { "Shield", "1" } };
		foreach (var repair in repairs)
		{
			// One inactive panel for each repair, named repairHealth, repairHull and repairShield.
			var panel = Make("repair" + repair.Key, shipUpgrades, active: false);
			// The open button and the panel's back button both get the panel as tempMenuObject.
			Script<shipUpgradeButtons>(Make("shipRepair" + repair.Key + "Button", shipUpgrades)).tempMenuObject = panel;
			Script<shipUpgradeButtons>(Make("shipRepair" + repair.Key + "BackButton", panel)).tempMenuObject = panel;
			Script<shipUpgradeButtons>(Make("shipRepairAll" + repair.Key + "Button", panel));
			Script<shipUpgradeButtons>(Make("shipRepair" + repair.Value + repair.Key + "Button", panel));
		}
		// These name lookups need the tab Active objects and repair panels made above; run
		// earlier, the dictionary would throw KeyNotFoundException.
		var close = store.AddComponent<storeClose>();
		close.weaponShopActiveObject = objects["weaponShopActive"];
		close.itemShopActiveObject = objects["itemShopActive"];
		close.shipUpgradesActiveObject = objects["shipUpgradesActive"];
		close.shipCustomizationActiveObject = objects["shipCustomizationActive"];
		close.shipUpgradesObject = shipUpgrades;
		close.shipCustomizationObject = shipCustomization;
		close.healthRepairObject = objects["repairHealth"];
		close.hullRepairObject = objects["repairHull"];
		close.shieldRepairObject = objects["repairShield"];

		// Store: levels
		var partStatsIndicator = Make("partStatsIndicator", shipCustomization, active: false);
		// Level buttons stand at x = level on row 3, with the buy bar below them at 2.5 and the
		// status above them at 3.5.
		var levelIndicator = Make("levelIndicator", shipCustomization, 1, 3);
		for (int level = 1; level <= 3; level++)
		{
			var button = Make("level" + level + "Button", shipCustomization, level, 3);
			Show(button, "levelButton");
			var buttons = Script<storeMenuButtons>(button);
			buttons.partStatsIndicatorObject = partStatsIndicator;
			buttons.levelIndicatorObject = levelIndicator;
			buttons.localLevelBuyPeriod = Make("level" + level + "BuyBar", shipCustomization, level, 2.5f, active: false);
			// This is the same sprite object Show just gave the button.
			buttons.localLevelButtonSprite = button.GetComponent<SpriteRenderer>().sprite;
			buttons.localLevelBuySprite = Art("levelBuy");
			buttons.localLevelIndicatorObject = Make("level" + level + "Status", shipCustomization, level, 3.5f);
			// Every status starts on levelLocked; the levelBought sprite is kept aside in the
			// field.
			Show(buttons.localLevelIndicatorObject, "levelLocked");
			buttons.localLevelIndicatorSprite = Art("levelBought");
		}

		// Store: part shop
		var partIndicator = Make("partIndicator", shipCustomization, 1, 2);
		var partDescription = Make("partDescription", shipCustomization, 6, 1);
		var extendedPart = Make("extendedPart", shipCustomization, 6, 2);
		Show(extendedPart, "noPart");
		// partDescription, made above, serves as the third tab.
		var tabBorders = new[] { Make("partPurchaseBorder", shipCustomization, 4, 1), Make("partEquipBorder", shipCustomization, 5, 1), partDescription };
		foreach (var border in tabBorders)
		{
			// The purchase border starts at order 7 and the other two at 6.
			Show(border, border.name, border.name == "partPurchaseBorder" ? 7 : 6);
			var properties = border.AddComponent<partPropertiesButtons>();
			// Every border refers to all three, the one it sits on included.
			properties.partPurchaseObject = tabBorders[0];
			properties.partEquipObject = tabBorders[1];
			properties.partDescriptionObject = tabBorders[2];
		}
		// x runs 1 to 4 across the categories; x++ raises it after the button is placed, so x - 1
		// below is that button's column. For bodies: the button goes at 1, x becomes 2, and the
		// buy bar goes at 1.
		int x = 1;
		foreach (var category in new[] { "bodies", "wings", "engines", "misc" })
		{
			var button = Make(category + "Button", shipCustomization, x++, 2);
			Show(button, "partButton");
			var buttons = Script<partMenuButtons>(button);
			buttons.buttonIndicatorObject = partIndicator;
			buttons.partStatsIndicatorObject = partStatsIndicator;
			buttons.localPartLevel1Menu = Make(category + "Level1", shipCustomization, active: false);
			buttons.localPartLevel2Menu = Make(category + "Level2", shipCustomization, active: false);
			buttons.localPartLevel3Menu = Make(category + "Level3", shipCustomization, active: false);
			buttons.localBuyPeriod = Make(category + "BuyBar", shipCustomization, x - 1, 1.5f, active: false);
			buttons.localButtonSprite = button.GetComponent<SpriteRenderer>().sprite;
			buttons.localBuySprite = Art("partBuy");
		}
		// bodiesLevel1 exists only once the category loop has run; the entry is tagged partStats
		// and placed at (2, 0) under it.
		var stats = Script<partMenuButtons>(Make("CrewPodStats", objects["bodiesLevel1"], 2, 0, "partStats"));
		stats.statsIndicatorObject = partStatsIndicator;
		stats.partDescriptionObject = partDescription;
		stats.partDescriptionSprite = Art("CrewPodDescription");
		stats.extendedPartObject = extendedPart;
		stats.extendedPartSprite = Art("CrewPod");
		stats.totalPrice = 450;

		// Store: ship editor
		var editor = Script<shipEditorTraits>(Make("shipEditor", shipCustomization));
		// Both grids are inactive children of the editor.
		editor.level2GridObject = Make("level2Grid", editor.gameObject, active: false);
		editor.level3GridObject = Make("level3Grid", editor.gameObject, active: false);
		// Each cell starts with a RedGrid sprite, and its RedGrid field is that same sprite.
		foreach (var cell in new[] { "Grid4_4", "Grid4_5", "Grid5_4" })
		{
			var grid = Make(cell, editor.gameObject);
			Show(grid, "RedGrid");
			grid.AddComponent<Collider2D>();
			var traits = grid.AddComponent<gridTraits>();
			traits.RedGrid = grid.GetComponent<SpriteRenderer>().sprite;
			traits.GreenGrid = Art("GreenGrid");
			traits.MagentaGrid = Art("MagentaGrid");
		}

		// Bottom GUI
		var bottomGUI = Make("bottomGUI", null, 0, -4);
		bottomGUI.AddComponent<itemStorage>();
		var text = Script<playerGUIText>(bottomGUI);
		text.terminal = new Font { name = "terminal" };
		text.shipUpgradesObject = shipUpgrades;
		text.repairHealthObject = objects["repairHealth"];
		text.repairHullObject = objects["repairHull"];
		text.repairShieldObject = objects["repairShield"];
		var statusBars = Make("statusBars", bottomGUI, -4, -4);
		statusBars.AddComponent<statusBarScale>();
		// Eight boxes half a unit apart, from x = -3 to x = 0.5, all at y = -4.
		var storage = new GameObject[8];
		for (int i = 0; i < 8; i++)
			storage[i] = Make("storageBox" + (i + 1), bottomGUI, -3 + 0.5f * i, -4);
		var energyItemHolder = Make("energyItemHolder", bottomGUI, 2, -4);
		var missileItemHolder = Make("missileItemHolder", bottomGUI, 2.5f, -4);

		// Ship
		ship.AddComponent<Rigidbody2D>();
		Script<player>(ship);
		Script<playerMovement>(ship);
		var spawner = Script<chunkSpawner>(ship);
		spawner.StarParent = Make("StarParent");
		spawner.AsteroidParent = Make("AsteroidParent");
		spawner.Stars = stars;
		spawner.Asteroids = asteroids;
		spawner.AsteroidParticles = pieces.ToArray();
		var shipParts = Make("ShipParts", ship);
		// The pods and guns run down the ship's centre in steps of 0.174; the two wings sit at x =
		// ±0.174.
		var parts = new (string name, float x, float y)[] { ("DeltaPod", 0, 0.348f), ("AcornPod", 0, 0.174f), ("CrewPod", 0, 0), ("Phaser", 0, -0.174f), ("AfterBurner", 0, -0.348f), ("StockWing", -0.174f, 0), ("StockWing", 0.174f, 0) };
		foreach (var (name, partX, partY) in parts)
		{
			// Both wings are named StockWing, so objects keeps the later one, at x = 0.174.
			var part = Make(name, shipParts, partX, partY, "shipPart");
			part.AddComponent<Collider2D>();
			Script<shipPart>(part).shipEdgeObject = shipEdge;
		}
		// The right wing is the left one turned over.
		objects["StockWing"].transform.rotation = Quaternion.Euler(0, 180, 0);
		// The locator sits 0.6 above the ship and gets the station's centre and ore holder.
		var locator = Script<foundryLocator>(Make("foundryLocator", ship, 0, 0.6f));
		locator.centerObject = foundryCenter;
		locator.foundryOreHolderObject = oreHolder;
		// The spawner rides 0.5 above the ship.
		var weaponSpawner = Make("weaponSpawner", ship, 0, 0.5f);
		var spawn = Script<projectileSpawn>(weaponSpawner);
		spawn.bottomGUI = bottomGUI;
		spawn.barScalerObject = statusBars;
		// WeaponParts has no parent and starts at the origin.
		Script<weaponPartLocation>(Make("WeaponParts"));

		// Weapon items, each on a storage box
		var items = new (string name, string tag)[] { ("singleBlastObject", "Energy"), ("dualBlastObject", "Energy"), ("streamLaserObject", "Energy"), ("smallMissileObject", "Missile") };
		// Four items go on storageBox1 to storageBox4, with three Energy items and one Missile
		// item; eight boxes leave room.
		for (int i = 0; i < items.Length; i++)
		{
			var item = Make(items[i].name, bottomGUI, storage[i].transform.position.x, storage[i].transform.position.y, items[i].tag);
			item.AddComponent<Collider2D>();
			var equip = Script<weaponEquip>(item);
			equip.storage = storage;
			// Every item gets the same projectile templates, in the same order as the items.
			equip.weaponArray = projectiles;
			equip.bottomGUI = bottomGUI;
			equip.weaponSpawner = weaponSpawner;
			equip.energyItemHolder = energyItemHolder;
			equip.missileItemHolder = missileItemHolder;
		}

		// Station scripts, now that the ship's locator is there
		foreach (var zone in new[] { foundryCenter, foundryRing, foundryInner })
		{
			// The inner collider gets no Rigidbody2D; the centre and the ring do.
			if (zone != foundryInner)
				zone.AddComponent<Rigidbody2D>();
			zone.AddComponent<Collider2D>();
			var traits = Script<foundryTraits>(zone);
			traits.foundryMenuObject = foundryMenu;
			traits.foundryOreMenuObject = foundryOreMenu;
			traits.foundryLocatorObject = locator.gameObject;
			traits.storeObject = store;
			traits.storeButtonObject = objects["storeButton"];
		}
	}
}
