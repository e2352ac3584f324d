/*
 * Checks the parts fitted to the ship at start: the stat labels they fill, the edge markers they
 * spawn, and which side a turned-over wing puts its edge on. It also checks how the editor's grid
 * cells change sprite while a part or an edge marker lies on them.
 */
using System.Linq;
using UnityEngine;
using Xunit;

/// <summary>
/// The ship's parts: their stats, their edge markers and the editor's grid cells.
/// </summary>
public class shipPartTests
{
	[Fact]
	public void ThePartsAddTheirStatsAndMakeTheirEdges()
	{
		scene.Start();
		// Each stat readout is the label at x 725 on its row y, and the expected values are those
		// the starting parts add up to.
		Assert.Equal(new[] { "500", "0", "2", "6", "3", "2", "1", "2" }, new[] { 281, 295, 309, 323, 351, 365, 379, 393 }.Select(y => scene.Label(725, y)));
		Assert.Equal(3, player.currentHull);
		var edges = scene.Clones("shipEdge(Clone)");
		Assert.Equal(13, edges.Length);

		// An edge marker touched by another part is hidden.
		scene.Touch(edges[0], scene.Named("AcornPod"));
		Assert.False(edges[0].activeSelf);
	}

	[Fact]
	public void AWingTurnedOverPutsItsEdgeOnTheOtherSide()
	{
		scene.Start();
		var wingEdges = scene.Clones("shipEdge(Clone)").Where(e => e.transform.parent.name == "StockWing").Select(e => e.transform.position.x);
		// Rounded to three places, the two wing edges mirror each other across x 0.
		Assert.Equal(new[] { -0.261f, 0.261f }, wingEdges.OrderBy(x => x).Select(x => (float)System.Math.Round(x, 3)));
	}

	[Fact]
	public void GridCellsShowWhatLiesOnThem()
	{
		scene.Start();
		scene.OpenStore("shipCustomization");
		var edge = scene.Clones("shipEdge(Clone)")[0];
		foreach (var cell in new[] { "Grid4_5", "Grid4_4" })
		{
			var sprite = scene.Named(cell).GetComponent<SpriteRenderer>();
			// While a part lies on a cell the cell is magenta; once the touch ends, Grid4_4 shows
			// green and Grid4_5 shows red.
			scene.Touch(cell, "CrewPod");
			Assert.Equal("MagentaGrid", sprite.sprite.name);
			scene.Touch(cell, "CrewPod", false);
			Assert.Equal(cell == "Grid4_4" ? "GreenGrid" : "RedGrid", sprite.sprite.name);
		}
		var other = scene.Named("Grid5_4").GetComponent<SpriteRenderer>();
		// An edge marker turns its cell green, and the cell goes back to red when the touch ends.
		scene.Touch(scene.Named("Grid5_4"), edge);
		Assert.Equal("GreenGrid", other.sprite.name);
		scene.Touch(scene.Named("Grid5_4"), edge, false);
		Assert.Equal("RedGrid", other.sprite.name);
	}
}
