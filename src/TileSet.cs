using UnityEngine;

public class TileSet : MonoBehaviour {

	//prefabs we want to use for the fill
	public SpriteRenderer[] tilePrefabs;

	/// <summary>
	/// Returns 0 when tilePrefabs is null, unlike the indexer, which reads the array directly.
	/// </summary>
	public int Length {
		get {
			int result = 0;
			if (tilePrefabs != null) {
				result = tilePrefabs.Length;
			}
			return result;
		}
	}

	public SpriteRenderer this [int index] {
		get {
			return tilePrefabs[index];
		}
		set {
			tilePrefabs[index] = value;
		}
	}
}
