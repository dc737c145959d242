/*
 * Tests paths and the objects that use them: a path's point order and gizmo lines, a platform that
 * follows a path while resumed and carries the player, a spinning blade, and a filler that tiles a
 * collider's area. Paths are built from x positions with y fixed at 1, so only x is checked.
 */
using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using Xunit;

public partial class GameTests
{
    static PathDefinition MakePath(params float[] xs)
    {
        PathDefinition path = Make<PathDefinition>("Path");
        // One new transform per x value; the loop then places each one at (x, 1).
        path.Points = xs.Select(x => new GameObject("Point").transform).ToArray();
        for (int i = 0; i < xs.Length; i++)
        {
            path.Points[i].position = new Vector3(xs[i], 1);
        }
        return path;
    }

    [Fact]
    public void PathGoesBackAndForthAlongItsPoints()
    {
        IEnumerator<Transform> points = MakePath(0, 1, 2).GetPathsEnumerator();

        // The path reverses at each end instead of looping; -1 would mark a MoveNext that returned
        // false.
        float[] order = Enumerable.Range(0, 6).Select(i => points.MoveNext() ? points.Current.position.x : -1).ToArray();

        Assert.Equal(new float[] { 0, 1, 2, 1, 0, 1 }, order);
    }

    [Fact]
    public void PlatformFollowsItsPathWhileResumedAndCarriesThePlayerWhileOnIt()
    {
        PlayerController player = MakePlayer();
        FollowPath platform = Make<FollowPath>("Platform");
        platform.gameObject.AddComponent<MovingPlatform>();
        platform.path = MakePath(0, 4);
        platform.speed = 2;
        // The platform starts paused and stays at x 0 for a full second until the activator
        // trigger resumes it.
        platform.paused = true;
        PathFollowActivator activator = Make<PathFollowActivator>();
        activator.follower = platform;
        PathFollowDeactivator deactivator = Make<PathFollowDeactivator>();
        deactivator.follower = platform;
        Collider2D playerCollider = player.GetComponent<Collider2D>();

        Host.RunFrame(1);
        Assert.Equal(0, platform.transform.position.x);

        activator.gameObject.SendMessage("OnTriggerEnter2D", playerCollider);
        // Touching the platform's trigger makes it carry the player, so both are at x 2 after the
        // next two frames.
        platform.gameObject.SendMessage("OnTriggerEnter2D", playerCollider);
        Host.RunFrame(1);
        Host.RunFrame(1);
        Assert.Equal(2, platform.transform.position.x);
        Assert.Equal(2, player.transform.position.x);

        // Once the player leaves, the platform goes on to the end at 4 and turns back to 2, while
        // the player stays at 2.
        platform.gameObject.SendMessage("OnTriggerExit2D", playerCollider);
        Host.RunFrame(1);
        Assert.Equal(4, platform.transform.position.x);
        Assert.Equal(2, player.transform.position.x);

        Host.RunFrame(1);
        Assert.Equal(2, platform.transform.position.x);

        // The deactivator pauses the platform where it is.
        deactivator.gameObject.SendMessage("OnTriggerEnter2D", playerCollider);
        Host.RunFrame(1);
        Assert.Equal(2, platform.transform.position.x);
    }

    [Fact]
    public void FollowerStaysOnAOnePointPath()
    {
        FollowPath platform = Make<FollowPath>("Platform");
        // With a single point, the follower stays on it and does not move off.
        platform.path = MakePath(3);

        Host.RunFrame(1);
        Host.RunFrame(1);

        Assert.Equal(3, platform.transform.position.x);
    }

    [Fact]
    public void PathGizmoDrawsALineBetweenConsecutivePoints()
    {
        PathDefinition path = MakePath(0, 1, 3);

        path.gameObject.SendMessage("OnDrawGizmos");

        // Three points give two lines, with no closing line from the last point back to the first.
        Assert.Equal(new[] { (0f, 1f), (1f, 3f) }, Gizmos.lines.Select(line => (line.from.x, line.to.x)));
    }

    [Fact]
    public void BladeSpinsByItsRotationASecondAndWrapsAt360()
    {
        BladeSpinner blade = Make<BladeSpinner>();
        Rigidbody2D body = blade.gameObject.AddComponent<Rigidbody2D>();
        // At 100 degrees a second, each half-second frame adds 50: 300 to 350, then 400 wraps to
        // 40.
        blade.rotation = 100;
        body.rotation = 300;

        Host.RunFrame(0.5f);
        Assert.Equal(350, body.rotation, 3);
        Host.RunFrame(0.5f);
        Assert.Equal(40, body.rotation, 3);
    }

    static TileFiller MakeTileFiller(params float[] tileHeights)
    {
        TileFiller filler = Make<TileFiller>();
        filler.fillCollider = Make<Collider2D>();
        // The area is centred at (10, 10) with size 4 by 2, so it spans x 8 to 12 and y 9 to 11.
        filler.fillCollider.bounds = new Bounds(new Vector3(10, 10), new Vector3(4, 2));
        filler.container = new GameObject("Tiles");
        filler.tilePrefabs = Make<TileSet>();
        filler.tilePrefabs.tilePrefabs = tileHeights.Select(height => Make<SpriteRenderer>("Tile")).ToArray();
        for (int i = 0; i < tileHeights.Length; i++)
        {
            filler.tilePrefabs[i].size = new Vector2(1, tileHeights[i]);
        }
        return filler;
    }

    [Fact]
    public void TileFillerCoversTheAreaWithShiftedRowsAndReplacesEarlierTiles()
    {
        TileFiller filler = MakeTileFiller(0.5f, 0.5f);

        filler.Fill();
        // Filling twice still gives 16 tiles, not 32, because the second fill replaces the first.
        filler.Fill();

        // 4 columns of 1-wide tiles and 4 rows of 0.5-tall ones.
        Assert.Equal(16, filler.container.transform.childCount);
        List<Vector3> positions = filler.container.transform.Cast<Transform>().Select(tile => tile.position).ToList();
        // The first tile is centred half a tile inside the top-left corner: x 8 + 0.5 and y 11 -
        // 0.25. Index 4 starts the second row, 0.5 lower and shifted right by 0.15.
        Assert.Equal(8.5f, positions[0].x, 3);
        Assert.Equal(10.75f, positions[0].y, 3);
        Assert.Equal(8.5f + (0.3f * 0.5f), positions[4].x, 3);
        Assert.Equal(10.25f, positions[4].y, 3);

        filler.Clear();
        Assert.Equal(0, filler.container.transform.childCount);
    }

    [Fact]
    public void TileFillerFillsNothingFromAnEmptyOrUnevenTileSet()
    {
        // An empty tile set, or one whose tiles differ in height, produces no tiles.
        TileFiller empty = MakeTileFiller();
        TileFiller uneven = MakeTileFiller(0.5f, 1);

        empty.Fill();
        uneven.Fill();

        Assert.Equal(0, empty.container.transform.childCount);
        Assert.Equal(0, uneven.container.transform.childCount);
    }
}
