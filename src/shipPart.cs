/*
 * Gives each ship part in the scene its effect on the player and its outline markers, then handles
 * what its trigger collider touches during play. When Start runs, the part's GameObject name picks
 * one case, which adds to or subtracts from static stat totals on the player class and clones the
 * edge prefab at offsets around the part, parented to it. In play, Update hides the whole
 * ShipParts object once the shared health total reaches zero. OnTriggerEnter2D turns asteroid hits
 * into hull and health loss and ore contacts into stored ore, and OnTriggerStay2D deactivates
 * overlapping edge clones. All state is shared through the player class's static fields, so every
 * part's changes stack.
 */
using UnityEngine;

[System.Serializable]



public class shipPart : MonoBehaviour {

	/// <summary>
	/// Must be assigned before Start runs: Start calls GetComponent on it first, so a missing
	/// reference throws there and no stats or edges are applied.
	/// </summary>
	public GameObject PlayerObject;
	private player playerScript;

	/// <summary>
	/// Prefab cloned for every edge marker Start creates. In the centred cockpit layouts, z
	/// rotation 90 goes with a left offset, -90 with a right one, 180 with below and 0 with above.
	/// </summary>
	public GameObject shipEdgeObject;
	/// <summary>
	/// Start replaces any Inspector value with a lookup of the object named ShipParts. Update
	/// deactivates that object, so the scene needs one by that name for the shutdown to work.
	/// </summary>
	public GameObject shipPartsParent;
	/// <summary>
	/// Cursor for edge placement: it starts at the part's world position, and each case moves it by
	/// relative steps, so every offset depends on the steps before it.
	/// </summary>
	private Vector3 tempVector;
	private GameObject tempObject;

	public void Start () {

		playerScript = PlayerObject.GetComponent(typeof(player)) as player;
		tempVector = transform.position;
		shipPartsParent = GameObject.Find("ShipParts");
	
//Cockpits

		if(name == "AcornPod") {
			// Each case matches the GameObject name exactly. A name that matches no case, such as
			// one still ending in (Clone), adds no stats and spawns no edges. Stats go into static
			// totals, so two parts with the same name count twice.
			player.Speed++;
			player.Mobility++;
			// Three-edge pattern traced from position (x, y): x-0.087 gives the left edge at
			// (x-0.087, y). Then +0.174 moves to (x+0.087, y) for the right edge. Then -0.087 and
			// y-0.087 give the bottom edge at (x, y-0.087). Instantiate with a parent takes these
			// as world positions, so the part's own rotation does not turn the offsets.
			tempVector.x -= 0.087f;
			Instantiate(shipEdgeObject, tempVector, Quaternion.Euler(0, 0, 90), gameObject.transform);

			tempVector.x += 0.174f;
			Instantiate(shipEdgeObject, tempVector, Quaternion.Euler(0, 0, -90), gameObject.transform);

			tempVector.x -= 0.087f;
			tempVector.y -= 0.087f;
			Instantiate(shipEdgeObject, tempVector, Quaternion.Euler(0, 0, 180), gameObject.transform);
		}

		if(name == "CrewPod") {
			// Max and current hull rise together, so the added point is usable straight away.
			// Health and Shield are paired the same way below.
			player.Hull++;
			player.currentHull++;
			player.Cargo++;
			tempVector.x -= 0.087f;
			Instantiate(shipEdgeObject, tempVector, Quaternion.Euler(0, 0, 90), gameObject.transform);

			tempVector.x += 0.174f;
			Instantiate(shipEdgeObject, tempVector, Quaternion.Euler(0, 0, -90), gameObject.transform);

			tempVector.x -= 0.087f;
			tempVector.y -= 0.087f;
			Instantiate(shipEdgeObject, tempVector, Quaternion.Euler(0, 0, 180), gameObject.transform);
		}

		if(name == "DeltaPod") {
			player.Attack += 2;
			// Only a bottom edge at (x, y-0.087); no side edges.
			tempVector.y -= 0.087f;
			Instantiate(shipEdgeObject, tempVector, Quaternion.Euler(0, 0, 180), gameObject.transform);
		}

		if(name == "Phaser") {
			player.FireRate += 2;
			tempVector.x -= 0.087f;
			Instantiate(shipEdgeObject, tempVector, Quaternion.Euler(0, 0, 90), gameObject.transform);

			tempVector.x += 0.174f;
			Instantiate(shipEdgeObject, tempVector, Quaternion.Euler(0, 0, -90), gameObject.transform);

			tempVector.x -= 0.087f;
			tempVector.y -= 0.087f;
			Instantiate(shipEdgeObject, tempVector, Quaternion.Euler(0, 0, 180), gameObject.transform);
		}

		if(name == "SideSlinger") {
			player.Hull++;
			player.currentHull++;
			player.Cargo++;
			// Left and right edges only, with no bottom edge, since the cursor is never moved
			// down.
			tempVector.x -= 0.087f;
			Instantiate(shipEdgeObject, tempVector, Quaternion.Euler(0, 0, 90), gameObject.transform);

			tempVector.x += 0.174f;
			Instantiate(shipEdgeObject, tempVector, Quaternion.Euler(0, 0, -90), gameObject.transform);
		}

//Cockpit T2

		if(name == "Vampire") {
			player.Speed += 2;
			player.Mobility += 2;
			// Wider part: side edges sit 0.165 either side of centre, the +0.33 step being twice
			// that, and there is no bottom edge.
			tempVector.x -= 0.165f;
			Instantiate(shipEdgeObject, tempVector, Quaternion.Euler(0, 0, 90), gameObject.transform);

			tempVector.x += 0.33f;
			Instantiate(shipEdgeObject, tempVector, Quaternion.Euler(0, 0, -90), gameObject.transform);
		}

		if(name == "Slimline") {
			player.Cargo += 2;
			player.Health += 100;
			player.currentHealth += 100;

			// The side edges start 0.079 below centre at y-0.079. The further 0.088 drop puts the
			// bottom edge at (x, y-0.167).
			tempVector.y -= 0.079f;
			tempVector.x -= 0.087f;
			Instantiate(shipEdgeObject, tempVector, Quaternion.Euler(0, 0, 90), gameObject.transform);

			tempVector.x += 0.174f;
			Instantiate(shipEdgeObject, tempVector, Quaternion.Euler(0, 0, -90), gameObject.transform);

			tempVector.y -= 0.088f;
			tempVector.x -= 0.087f;
			Instantiate(shipEdgeObject, tempVector, Quaternion.Euler(0, 0, 180), gameObject.transform);
		}

		if(name == "Arachnid") {
			player.Mobility += 4;
			// Subtractions like this have no lower bound here, so totals can go below zero when
			// parts with penalties stack.
			player.Speed--;
			tempVector.y -= 0.087f;
			// Two bottom edges at (x-0.08, y-0.087) and (x+0.08, y-0.087), both rotated 180.
			tempVector.x -= 0.08f;
			Instantiate(shipEdgeObject, tempVector, Quaternion.Euler(0, 0, 180), gameObject.transform);

			tempVector.x += 0.16f;
			Instantiate(shipEdgeObject, tempVector, Quaternion.Euler(0, 0, 180), gameObject.transform);
		}

		if(name == "Barb") {
			player.Speed += 3;
			tempVector.y -= 0.08f;
			tempVector.x -= 0.085f;
			Instantiate(shipEdgeObject, tempVector, Quaternion.Euler(0, 0, 90), gameObject.transform);

			tempVector.x += 0.17f;
			Instantiate(shipEdgeObject, tempVector, Quaternion.Euler(0, 0, -90), gameObject.transform);

			tempVector.x -= 0.085f;
			tempVector.y -= 0.085f;
			Instantiate(shipEdgeObject, tempVector, Quaternion.Euler(0, 0, 180), gameObject.transform);
		}

		if(name == "Beast") {
			player.Cargo += 3;
			player.Health += 150;
			player.currentHealth += 150;

			// Taller layout traced from (x, y): the first side edges sit at y+0.08, x∓0.085. Then
			// -0.16 and -0.17 put the next left edge at (x-0.085, y-0.08), and +0.17 gives its
			// right partner. Finally -0.085 and -0.085 give the bottom edge at (x, y-0.165).
			// SliceDrone repeats this exact layout.
			tempVector.y += 0.08f;
			tempVector.x -= 0.085f;
			Instantiate(shipEdgeObject, tempVector, Quaternion.Euler(0, 0, 90), gameObject.transform);

			tempVector.x += 0.17f;
			Instantiate(shipEdgeObject, tempVector, Quaternion.Euler(0, 0, -90), gameObject.transform);

			tempVector.y -= 0.16f;
			tempVector.x -= 0.17f;
			Instantiate(shipEdgeObject, tempVector, Quaternion.Euler(0, 0, 90), gameObject.transform);

			tempVector.x += 0.17f;
			Instantiate(shipEdgeObject, tempVector, Quaternion.Euler(0, 0, -90), gameObject.transform);

			tempVector.x -= 0.085f;
			tempVector.y -= 0.085f;
			Instantiate(shipEdgeObject, tempVector, Quaternion.Euler(0, 0, 180), gameObject.transform);
		}

		if(name == "CargoPod") {
			player.Cargo += 5;
			tempVector.y -= 0.08f;
			tempVector.x -= 0.085f;
			Instantiate(shipEdgeObject, tempVector, Quaternion.Euler(0, 0, 90), gameObject.transform);

			tempVector.x += 0.17f;
			Instantiate(shipEdgeObject, tempVector, Quaternion.Euler(0, 0, -90), gameObject.transform);

			tempVector.x -= 0.085f;
			tempVector.y -= 0.085f;
			Instantiate(shipEdgeObject, tempVector, Quaternion.Euler(0, 0, 180), gameObject.transform);
		}

		if(name == "Cicada") {
			player.Shield += 3;
			player.currentShield += 3;
			player.FireRate += 2;
			// Side edges only, both at y-0.08; no bottom edge.
			tempVector.y -= 0.08f;
			tempVector.x -= 0.085f;
			Instantiate(shipEdgeObject, tempVector, Quaternion.Euler(0, 0, 90), gameObject.transform);

			tempVector.x += 0.17f;
			Instantiate(shipEdgeObject, tempVector, Quaternion.Euler(0, 0, -90), gameObject.transform);
		}

		if(name == "HawkTalon") {
			player.Speed += 4;
			player.Attack += 3;
			tempVector.y -= 0.08f;
			tempVector.x -= 0.085f;
			Instantiate(shipEdgeObject, tempVector, Quaternion.Euler(0, 0, 90), gameObject.transform);

			tempVector.x += 0.17f;
			Instantiate(shipEdgeObject, tempVector, Quaternion.Euler(0, 0, -90), gameObject.transform);

			tempVector.x -= 0.085f;
			tempVector.y -= 0.085f;
			Instantiate(shipEdgeObject, tempVector, Quaternion.Euler(0, 0, 180), gameObject.transform);
		}

		if(name == "SliceDrone") {
			player.Hull += 3;
			player.currentHull += 3;
			player.Shield += 3;
			player.currentShield += 3;
			player.Cargo += 2;

			tempVector.y += 0.08f;
			tempVector.x -= 0.085f;
			Instantiate(shipEdgeObject, tempVector, Quaternion.Euler(0, 0, 90), gameObject.transform);

			tempVector.x += 0.17f;
			Instantiate(shipEdgeObject, tempVector, Quaternion.Euler(0, 0, -90), gameObject.transform);

			tempVector.y -= 0.16f;
			tempVector.x -= 0.17f;
			Instantiate(shipEdgeObject, tempVector, Quaternion.Euler(0, 0, 90), gameObject.transform);

			tempVector.x += 0.17f;
			Instantiate(shipEdgeObject, tempVector, Quaternion.Euler(0, 0, -90), gameObject.transform);

			tempVector.x -= 0.085f;
			tempVector.y -= 0.085f;
			Instantiate(shipEdgeObject, tempVector, Quaternion.Euler(0, 0, 180), gameObject.transform);
		}

		if(name == "MidgeFly") {
			player.Speed += 10;
			player.Mobility -= 3;
			// Edges at (x, y-0.087), then (x-0.16, y-0.087), then +0.32 to (x+0.16, y-0.087):
			// three bottom edges across a wide base.
			tempVector.y -= 0.087f;
			Instantiate(shipEdgeObject, tempVector, Quaternion.Euler(0, 0, 180), gameObject.transform);

			tempVector.x -= 0.16f;
			Instantiate(shipEdgeObject, tempVector, Quaternion.Euler(0, 0, 180), gameObject.transform);

			tempVector.x += 0.32f;
			Instantiate(shipEdgeObject, tempVector, Quaternion.Euler(0, 0, 180), gameObject.transform);
		}

		if(name == "BattleCry") {
			player.Attack += 10;
			player.Health += 250;
			player.currentHealth += 250;

			// Trace from (x, y): side edges at (x-0.166, y-0.08) and (x+0.166, y-0.08). Then
			// y-0.086 and x-0.244 give (x-0.078, y-0.166), and +0.16 gives (x+0.082, y-0.166): two
			// bottom edges under the part.
			tempVector.y -= 0.08f;
			tempVector.x -= 0.166f;
			Instantiate(shipEdgeObject, tempVector, Quaternion.Euler(0, 0, 90), gameObject.transform);

			tempVector.x += 0.332f;
			Instantiate(shipEdgeObject, tempVector, Quaternion.Euler(0, 0, -90), gameObject.transform);

			tempVector.y -= 0.086f;
			tempVector.x -= 0.244f;
			Instantiate(shipEdgeObject, tempVector, Quaternion.Euler(0, 0, 180), gameObject.transform);

			tempVector.x += 0.16f;
			Instantiate(shipEdgeObject, tempVector, Quaternion.Euler(0, 0, 180), gameObject.transform);
		}

		if(name == "Toadstool") {
			player.Hull += 5;
			player.currentHull += 5;
			player.Cargo += 10;

			// Combines Beast's two rows of side edges, at 0.166 spacing, with BattleCry's two
			// bottom edges. After the second row at y-0.08, the bottom edges land at (x-0.078,
			// y-0.166) and (x+0.082, y-0.166).
			tempVector.y += 0.08f;
			tempVector.x -= 0.166f;
			Instantiate(shipEdgeObject, tempVector, Quaternion.Euler(0, 0, 90), gameObject.transform);

			tempVector.x += 0.332f;
			Instantiate(shipEdgeObject, tempVector, Quaternion.Euler(0, 0, -90), gameObject.transform);

			tempVector.y -= 0.16f;
			tempVector.x -= 0.332f;
			Instantiate(shipEdgeObject, tempVector, Quaternion.Euler(0, 0, 90), gameObject.transform);

			tempVector.x += 0.332f;
			Instantiate(shipEdgeObject, tempVector, Quaternion.Euler(0, 0, -90), gameObject.transform);

			tempVector.y -= 0.086f;
			tempVector.x -= 0.244f;
			Instantiate(shipEdgeObject, tempVector, Quaternion.Euler(0, 0, 180), gameObject.transform);

			tempVector.x += 0.16f;
			Instantiate(shipEdgeObject, tempVector, Quaternion.Euler(0, 0, 180), gameObject.transform);
		}

		if(name == "Vector") {
			player.FireRate += 10;
			player.Attack += 5;
			player.Speed += 5;
			tempVector.y -= 0.08f;
			tempVector.x -= 0.085f;
			Instantiate(shipEdgeObject, tempVector, Quaternion.Euler(0, 0, 90), gameObject.transform);

			tempVector.x += 0.17f;
			Instantiate(shipEdgeObject, tempVector, Quaternion.Euler(0, 0, -90), gameObject.transform);

			tempVector.x -= 0.085f;
			tempVector.y -= 0.085f;
			Instantiate(shipEdgeObject, tempVector, Quaternion.Euler(0, 0, 180), gameObject.transform);
		}

		if(name == "X_Factor") {
			player.Shield += 10;
			player.currentShield += 10;
			player.Attack += 5;
			player.FireRate += 5;
			tempVector.y -= 0.08f;
			tempVector.x -= 0.085f;
			Instantiate(shipEdgeObject, tempVector, Quaternion.Euler(0, 0, 90), gameObject.transform);

			tempVector.x += 0.17f;
			Instantiate(shipEdgeObject, tempVector, Quaternion.Euler(0, 0, -90), gameObject.transform);

			tempVector.x -= 0.085f;
			tempVector.y -= 0.085f;
			Instantiate(shipEdgeObject, tempVector, Quaternion.Euler(0, 0, 180), gameObject.transform);
		}

//Wings

		if(name == "BatWing") {
			// Wing cases mirror by rotation. transform.rotation.y is the y component of the
			// rotation quaternion, not an angle in degrees. It is zero for a part with no turn
			// about y, which puts the edge on the -x side. A part turned 180 degrees about y has a
			// nonzero y component, which moves the edge to +x. The edge rotation stays -90 either
			// way.
			player.Mobility++;

			if(transform.rotation.y == 0) tempVector.x -= 0.087f;
			else tempVector.x += 0.087f;
			Instantiate(shipEdgeObject, tempVector, Quaternion.Euler(0, 0, -90), gameObject.transform);
		}

		if(name == "HornWing") {
			player.Cargo++;

			// Unturned: side edge at (x-0.087, y), then back to centre and down to (x, y-0.087).
			// Turned: the side edge goes to x+0.087 instead, and the bottom edge lands in the same
			// place either way.
			if(transform.rotation.y == 0) {
				tempVector.x -= 0.087f;
				Instantiate(shipEdgeObject, tempVector, Quaternion.Euler(0, 0, 90), gameObject.transform);
				tempVector.x += 0.087f;
				tempVector.y -= 0.087f;
				Instantiate(shipEdgeObject, tempVector, Quaternion.Euler(0, 0, 180), gameObject.transform);
			} else {
				tempVector.x += 0.087f;
				Instantiate(shipEdgeObject, tempVector, Quaternion.Euler(0, 0, 90), gameObject.transform);
				tempVector.x -= 0.087f;
				tempVector.y -= 0.087f;
				Instantiate(shipEdgeObject, tempVector, Quaternion.Euler(0, 0, 180), gameObject.transform);
			}
		}

		if(name == "Piper") {
			player.Speed++;
			player.Mobility++;

			if(transform.rotation.y == 0) tempVector.x -= 0.087f;
			else tempVector.x += 0.087f;
			Instantiate(shipEdgeObject, tempVector, Quaternion.Euler(0, 0, -90), gameObject.transform);
		}

		if(name == "SpikeWing") {
			player.Attack += 2;

			if(transform.rotation.y == 0) tempVector.x -= 0.087f;
			else tempVector.x += 0.087f;
			Instantiate(shipEdgeObject, tempVector, Quaternion.Euler(0, 0, -90), gameObject.transform);
		}

		if(name == "StockWing") {
			player.Mobility += 2;
			player.Hull++;
			player.currentHull++;

			if(transform.rotation.y == 0) tempVector.x -= 0.087f;
			else tempVector.x += 0.087f;
			Instantiate(shipEdgeObject, tempVector, Quaternion.Euler(0, 0, -90), gameObject.transform);
		}

		if(name == "TailFin") {
			player.Speed += 2;
			// Single top edge at (x, y+0.087) with rotation 0; this case ignores the part's turn
			// about y.
			tempVector.y += 0.087f;
			Instantiate(shipEdgeObject, tempVector, Quaternion.Euler(0, 0, 0), gameObject.transform);
		}

		if(name == "V_Wing") {
			player.Health += 50;
			player.currentHealth += 50;

			if(transform.rotation.y == 0) tempVector.x -= 0.087f;
			else tempVector.x += 0.087f;
			Instantiate(shipEdgeObject, tempVector, Quaternion.Euler(0, 0, -90), gameObject.transform);
		}

//Wing T2

		if(name == "AngelWing") {
			player.Health += 200;
			player.currentHealth += 200;

			// Wider wing: the edge offset is 0.166 instead of 0.087 on the chosen side.
			if(transform.rotation.y == 0) tempVector.x -= 0.166f;
			else tempVector.x += 0.166f;
			Instantiate(shipEdgeObject, tempVector, Quaternion.Euler(0, 0, -90), gameObject.transform);
		}

		if(name == "BackSlash") {
			player.Attack += 5;
			player.Speed -= 2;

			if(transform.rotation.y == 0) tempVector.x -= 0.087f;
			else tempVector.x += 0.087f;
			// The vertical drop comes after the mirrored x step, so the edge sits at (x∓0.087,
			// y-0.08) in both orientations.
			tempVector.y -= 0.08f;
			Instantiate(shipEdgeObject, tempVector, Quaternion.Euler(0, 0, -90), gameObject.transform);
		}

		if(name == "DeltaWing") {
			player.Mobility += 6;

			// Two edges on the chosen side, at y+0.08 and then at y-0.08 after the 0.16 drop. Both
			// branches use rotation 90 and differ only in the sign of the x offset.
			if(transform.rotation.y == 0) {
				tempVector.y += 0.08f;
				tempVector.x -= 0.087f;
				Instantiate(shipEdgeObject, tempVector, Quaternion.Euler(0, 0, 90), gameObject.transform);

				tempVector.y -= 0.16f;
				Instantiate(shipEdgeObject, tempVector, Quaternion.Euler(0, 0, 90), gameObject.transform);
			} else {
				tempVector.y += 0.08f;
				tempVector.x += 0.087f;
				Instantiate(shipEdgeObject, tempVector, Quaternion.Euler(0, 0, 90), gameObject.transform);

				tempVector.y -= 0.16f;
				Instantiate(shipEdgeObject, tempVector, Quaternion.Euler(0, 0, 90), gameObject.transform);
			}
		}

		if(name == "Machete") {
			player.Cargo += 4;
			player.Hull += 2;
			player.currentHull += 2;

			if(transform.rotation.y == 0) tempVector.x -= 0.166f;
			else tempVector.x += 0.166f;
			Instantiate(shipEdgeObject, tempVector, Quaternion.Euler(0, 0, -90), gameObject.transform);
		}

		if(name == "FangWing") {
			player.Attack += 6;

			if(transform.rotation.y == 0) tempVector.x -= 0.087f;
			else tempVector.x += 0.087f;
			tempVector.y -= 0.08f;
			Instantiate(shipEdgeObject, tempVector, Quaternion.Euler(0, 0, -90), gameObject.transform);
		}

		if(name == "RibbedWing") {
			player.Shield += 8;
			player.currentShield += 8;
			player.Speed -= 2;

			if(transform.rotation.y == 0) tempVector.x -= 0.166f;
			else tempVector.x += 0.166f;
			tempVector.y -= 0.08f;
			Instantiate(shipEdgeObject, tempVector, Quaternion.Euler(0, 0, -90), gameObject.transform);
		}

		if(name == "Cutlass") {
			player.FireRate += 8;
			player.Attack -= 2;

			// Unturned trace: bottom edge at (x-0.08, y-0.087), then x-0.086 and y+0.087 give a
			// side edge at (x-0.166, y). The turned branch mirrors every x step to the + side.
			if(transform.rotation.y == 0) {
				tempVector.x -= 0.08f;
				tempVector.y -= 0.087f;
				Instantiate(shipEdgeObject, tempVector, Quaternion.Euler(0, 0, 180), gameObject.transform);
				tempVector.x -= 0.086f;
				tempVector.y += 0.087f;
				Instantiate(shipEdgeObject, tempVector, Quaternion.Euler(0, 0, 90), gameObject.transform);
			} else {
				tempVector.x += 0.08f;
				tempVector.y -= 0.087f;
				Instantiate(shipEdgeObject, tempVector, Quaternion.Euler(0, 0, 180), gameObject.transform);
				tempVector.x += 0.086f;
				tempVector.y += 0.087f;
				Instantiate(shipEdgeObject, tempVector, Quaternion.Euler(0, 0, 90), gameObject.transform);
			}
		}

		if(name == "RazerWing") {
			player.Speed += 2;
			player.Cargo += 4;

			if(transform.rotation.y == 0) tempVector.x -= 0.166f;
			else tempVector.x += 0.166f;
			Instantiate(shipEdgeObject, tempVector, Quaternion.Euler(0, 0, -90), gameObject.transform);
		}

		if(name == "Tentacle") {
			player.Mobility += 8;
			player.Speed -= 4;

			if(transform.rotation.y == 0) tempVector.x -= 0.166f;
			else tempVector.x += 0.166f;
			Instantiate(shipEdgeObject, tempVector, Quaternion.Euler(0, 0, -90), gameObject.transform);
		}

		if(name == "CobraWing") {
			// Trade-off: Shield +12 and Hull -4, each applied to both the max and the current
			// value.
			player.Shield += 12;
			player.currentShield += 12;
			player.Hull -= 4;
			player.currentHull -= 4;

			if(transform.rotation.y == 0) tempVector.x -= 0.087f;
			else tempVector.x += 0.087f;
			Instantiate(shipEdgeObject, tempVector, Quaternion.Euler(0, 0, -90), gameObject.transform);
		}

		if(name == "Pulsar") {
			player.Attack += 14;
			// Lowering currentHealth here takes effect at once. For example, 100 current health
			// becomes -50, and the next Update of any part then deactivates ShipParts.
			player.Health -= 150;
			player.currentHealth -= 150;

			if(transform.rotation.y == 0) tempVector.x -= 0.087f;
			else tempVector.x += 0.087f;
			Instantiate(shipEdgeObject, tempVector, Quaternion.Euler(0, 0, -90), gameObject.transform);
		}

		if(name == "Armory") {
			player.Attack += 10;

			// Unturned trace: side edge at (x-0.244, y). Then +0.084 and y-0.087 give a bottom
			// edge at (x-0.16, y-0.087), and +0.32 a second one at (x+0.16, y-0.087). The turned
			// branch mirrors each x step.
			if(transform.rotation.y == 0) {
				tempVector.x -= 0.244f;
				Instantiate(shipEdgeObject, tempVector, Quaternion.Euler(0, 0, -90), gameObject.transform);
				tempVector.x += 0.084f;
				tempVector.y -= 0.087f;
				Instantiate(shipEdgeObject, tempVector, Quaternion.Euler(0, 0, 180), gameObject.transform);
				tempVector.x += 0.32f;
				Instantiate(shipEdgeObject, tempVector, Quaternion.Euler(0, 0, 180), gameObject.transform);
			} else {
				tempVector.x += 0.244f;
				Instantiate(shipEdgeObject, tempVector, Quaternion.Euler(0, 0, -90), gameObject.transform);
				tempVector.x -= 0.084f;
				tempVector.y -= 0.087f;
				Instantiate(shipEdgeObject, tempVector, Quaternion.Euler(0, 0, 180), gameObject.transform);
				tempVector.x -= 0.32f;
				Instantiate(shipEdgeObject, tempVector, Quaternion.Euler(0, 0, 180), gameObject.transform);
			}
		}

		if(name == "RathiaSling") {
			player.Hull += 6;
			player.currentHull += 6;
			player.Health -= 150;
			player.currentHealth -= 150;

			if(transform.rotation.y == 0) tempVector.x -= 0.087f;
			else tempVector.x += 0.087f;
			tempVector.y -= 0.08f;
			Instantiate(shipEdgeObject, tempVector, Quaternion.Euler(0, 0, -90), gameObject.transform);
		}

		if(name == "FighterWing") {
			player.Attack += 8;
			player.FireRate += 6;

			if(transform.rotation.y == 0) tempVector.x -= 0.087f;
			else tempVector.x += 0.087f;
			tempVector.y -= 0.08f;
			Instantiate(shipEdgeObject, tempVector, Quaternion.Euler(0, 0, -90), gameObject.transform);
		}

		if(name == "AncientSwoop") {
			player.Cargo += 12;
			player.Mobility -= 4;

			if(transform.rotation.y == 0) tempVector.x -= 0.087f;
			else tempVector.x += 0.087f;
			tempVector.y += 0.08f;
			Instantiate(shipEdgeObject, tempVector, Quaternion.Euler(0, 0, -90), gameObject.transform);
		}

		if(name == "ContactClaw") {
			player.Speed += 5;
			player.Hull += 5;
			player.currentHull += 5;
			player.Shield += 4;
			player.currentShield += 4;

			if(transform.rotation.y == 0) tempVector.x -= 0.087f;
			else tempVector.x += 0.087f;
			tempVector.y -= 0.1f;
			Instantiate(shipEdgeObject, tempVector, Quaternion.Euler(0, 0, -90), gameObject.transform);
		}

//Back

		if(name == "AfterBurner") {
			// Back parts from here on with one top edge at (x, y+0.087) and rotation 0, like
			// TailFin.
			player.Speed++;
			player.Mobility++;
			tempVector.y += 0.087f;
			Instantiate(shipEdgeObject, tempVector, Quaternion.Euler(0, 0, 0), gameObject.transform);
		}

		if(name == "Corvette") {
			player.Speed += 2;
			tempVector.y += 0.087f;
			Instantiate(shipEdgeObject, tempVector, Quaternion.Euler(0, 0, 0), gameObject.transform);
		}

		if(name == "DualCore") {
			player.Mobility += 2;
			tempVector.y += 0.087f;
			Instantiate(shipEdgeObject, tempVector, Quaternion.Euler(0, 0, 0), gameObject.transform);
		}

		if(name == "Flammer") {
			player.Speed += 2;
			player.Mobility += 2;
			tempVector.y += 0.087f;
			Instantiate(shipEdgeObject, tempVector, Quaternion.Euler(0, 0, 0), gameObject.transform);
		}

		if(name == "FlightEngine") {
			player.Mobility += 3;

			// Left and right edges at y, then back to centre and up 0.085 for a top edge at (x,
			// y+0.085).
			tempVector.x -= 0.087f;
			Instantiate(shipEdgeObject, tempVector, Quaternion.Euler(0, 0, 90), gameObject.transform);

			tempVector.x += 0.174f;
			Instantiate(shipEdgeObject, tempVector, Quaternion.Euler(0, 0, -90), gameObject.transform);

			tempVector.x -= 0.087f;
			tempVector.y += 0.085f;
			Instantiate(shipEdgeObject, tempVector, Quaternion.Euler(0, 0, 0), gameObject.transform);
		}

		if(name == "MicroBurst") {
			player.Speed++;
			player.Mobility++;
			tempVector.y += 0.087f;
			Instantiate(shipEdgeObject, tempVector, Quaternion.Euler(0, 0, 0), gameObject.transform);
		}

		if(name == "SMPLBurner") {
			player.Speed++;
			player.Mobility += 2;
			tempVector.y += 0.087f;
			Instantiate(shipEdgeObject, tempVector, Quaternion.Euler(0, 0, 0), gameObject.transform);
		}

		if(name == "PintThrower") {
			player.Mobility += 4;
			player.Speed--;

			// These back parts use the wing-style mirrored side edge rather than a top edge.
			if(transform.rotation.y == 0) tempVector.x -= 0.087f;
			else tempVector.x += 0.087f;
			Instantiate(shipEdgeObject, tempVector, Quaternion.Euler(0, 0, -90), gameObject.transform);
		}

		if(name == "MicroJoule") {
			player.Speed += 5;
			player.Shield -= 2;
			player.currentShield -= 2;

			if(transform.rotation.y == 0) tempVector.x -= 0.087f;
			else tempVector.x += 0.087f;
			Instantiate(shipEdgeObject, tempVector, Quaternion.Euler(0, 0, -90), gameObject.transform);
		}

		if(name == "WarpCoil") {
			player.Speed += 2;
			player.Mobility += 3;

			if(transform.rotation.y == 0) tempVector.x -= 0.087f;
			else tempVector.x += 0.087f;
			Instantiate(shipEdgeObject, tempVector, Quaternion.Euler(0, 0, -90), gameObject.transform);
		}

		if(name == "SideBurner") {
			player.Mobility += 5;
			player.Speed -= 2;

			if(transform.rotation.y == 0) tempVector.x -= 0.087f;
			else tempVector.x += 0.087f;
			Instantiate(shipEdgeObject, tempVector, Quaternion.Euler(0, 0, -90), gameObject.transform);
		}

		if(name == "IonWing") {
			player.Speed += 4;
			player.Mobility += 2;

			if(transform.rotation.y == 0) tempVector.x -= 0.087f;
			else tempVector.x += 0.087f;
			Instantiate(shipEdgeObject, tempVector, Quaternion.Euler(0, 0, -90), gameObject.transform);
		}

		if(name == "HyperDrive") {
			player.Mobility += 6;
			player.Speed += 2;

			if(transform.rotation.y == 0) tempVector.x -= 0.087f;
			else tempVector.x += 0.087f;
			tempVector.y += 0.08f;
			Instantiate(shipEdgeObject, tempVector, Quaternion.Euler(0, 0, -90), gameObject.transform);
		}

		if(name == "GigaDrive") {
			player.Speed += 12;
			player.Shield -= 5;
			player.currentShield -= 5;

			// Longer back parts: the top edge sits 0.166 above centre.
			tempVector.y += 0.166f;
			Instantiate(shipEdgeObject, tempVector, Quaternion.Euler(0, 0, 0), gameObject.transform);
		}

		if(name == "Knockback") {
			player.Mobility += 8;
			player.Speed -= 2;

			tempVector.y += 0.166f;
			Instantiate(shipEdgeObject, tempVector, Quaternion.Euler(0, 0, 0), gameObject.transform);
		}

		if(name == "OverDrive") {
			player.Speed += 6;
			player.Mobility += 6;
			player.Cargo += 4;

			tempVector.y += 0.166f;
			Instantiate(shipEdgeObject, tempVector, Quaternion.Euler(0, 0, 0), gameObject.transform);
		}

		if(name == "TriThruster") {
			player.Speed += 4;
			player.Mobility += 4;
			player.Hull += 4;
			player.currentHull += 4;
			player.Shield += 4;
			player.currentShield += 4;

			// Trace: side edges at (x-0.087, y+0.08) and (x+0.087, y+0.08), both with rotation
			// -90. Then x-0.087 and y+0.086 give a top edge at (x, y+0.166).
			tempVector.y += 0.08f;
			tempVector.x -= 0.087f;
			Instantiate(shipEdgeObject, tempVector, Quaternion.Euler(0, 0, -90), gameObject.transform);

			tempVector.x += 0.174f;
			Instantiate(shipEdgeObject, tempVector, Quaternion.Euler(0, 0, -90), gameObject.transform);

			tempVector.y += 0.086f;
			tempVector.x -= 0.087f;
			Instantiate(shipEdgeObject, tempVector, Quaternion.Euler(0, 0, 0), gameObject.transform);

		}
	}

	public void Update () {
		// Runs every frame on every part, and each one checks the shared static health, so any
		// part can deactivate the whole ShipParts object. If the parts are children of that
		// object, deactivating it also stops their Update.
		if(player.currentHealth <= 0) shipPartsParent.SetActive(false);
	}

	public void OnTriggerEnter2D (Collider2D collider) {

		// Only these two tags cause damage; the amount is then chosen by the exact clone name.
		if( collider.gameObject.tag == "Destructible" || collider.gameObject.tag == "asteroidParticle") {

			// An object with a damaging tag but a name not listed below leaves damage at 0 and deals
			// no health damage. It still costs one hull point if hull remains.
			int damage = 0;

			// Whole asteroids deal 100, 300 or 500 by size. The broken pieces below deal 50, 80 or
			// 200, whichever of their three variants hits.
			if(collider.gameObject.name == "smallAsteroid(Clone)") damage = 100;
			if(collider.gameObject.name == "mediumAsteroid(Clone)") damage = 300;
			if(collider.gameObject.name == "largeAsteroid(Clone)") damage = 500;

			if( collider.gameObject.name == "asteroidPieceSmall1(Clone)" || collider.gameObject.name == "asteroidPieceSmall2(Clone)" || collider.gameObject.name == "asteroidPieceSmall3(Clone)") damage = 50;
			if( collider.gameObject.name == "asteroidPiece1(Clone)" || collider.gameObject.name == "asteroidPiece2(Clone)" || collider.gameObject.name == "asteroidPiece3(Clone)") damage = 80;
			if( collider.gameObject.name == "asteroidPieceLarge1(Clone)" || collider.gameObject.name == "asteroidPieceLarge2(Clone)" || collider.gameObject.name == "asteroidPieceLarge3(Clone)") damage = 200;

			// Hull halves each hit, and one hull point is spent per hit regardless of its size.
			// Integer division rounds down. A medium asteroid with 2 hull left costs 150 health
			// and leaves 1 hull; with 0 hull the same hit costs the full 300.
			if(player.currentHull > 0) {
				damage /= 2;
				player.currentHull--;
			}
			// Health can go negative; Update on the next frame reacts to any value at or below
			// zero.
			player.currentHealth -= damage;

		}

		// Ore is only taken while heldOre is below totalCargo. At full cargo the ore object is
		// left in place and untouched.
		if( collider.gameObject.tag == "Ore" && player.heldOre < player.totalCargo) {

			// Names must match exactly; an Ore-tagged object with any other name adds to no
			// counter.
			if(collider.gameObject.name == "copperOre(Clone)") player.Copper++;
			if(collider.gameObject.name == "silverOre(Clone)") player.Silver++;
			if(collider.gameObject.name == "goldOre(Clone)") player.Gold++;
			if(collider.gameObject.name == "diamondOre(Clone)") player.Diamond++;
			if(collider.gameObject.name == "uraniumOre(Clone)") player.Uranium++;
			if(collider.gameObject.name == "siliconOre(Clone)") player.Silicon++;
			if(collider.gameObject.name == "crystalOre(Clone)") player.Crystal++;
			if(collider.gameObject.name == "magnesiumOre(Clone)") player.Magnesium++;
			if(collider.gameObject.name == "fluoriteOre(Clone)") player.Fluorite++;

			// Counts every collected Ore-tagged object, including ones that matched no counter
			// above; this count is what the cargo limit is checked against.
			player.heldOre++;

			// Destroy only runs at the end of the frame, so the tag is cleared at once: another part
			// touching the same ore in this step does not count it again.
			collider.gameObject.tag = "Untagged";
			Destroy(collider.gameObject);
		}

	}

	public void OnTriggerStay2D (Collider2D collider) {
		// Fires each physics step while an object stays inside this part's trigger. An overlapping
		// object named shipEdge(Clone) is deactivated and stays inactive, since nothing here turns
		// it back on. If the edge prefab carries that name, edges placed where two parts meet are
		// hidden and those on open sides remain.
		if(collider.gameObject.name == "shipEdge(Clone)") collider.gameObject.SetActive(false);
	}
}
