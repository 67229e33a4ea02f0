using UnityEngine;




/// <summary>
/// Sprite sheet on a quad: the sheet holds colCount by rowCount cells, and the renderer's material
/// shows one of them. rowNumber picks the row (0 is the top one), colNumber the first column; where
/// totalCells is above 1 the cells of the row play in turn at fps frames a second.
/// </summary>
public class sprite_compo : MonoBehaviour

{

	public int colCount = 4;

	public int rowCount = 4;

	public int rowNumber = 0;

	public int colNumber = 0;

	public int totalCells = 4;

	public int fps = 10;



	void Update () 

	{

		int index = (int)(Time.time * fps) % totalCells;

		var size = new Vector2(1.0f / colCount, 1.0f / rowCount);

		// The texture's v runs upward, so row 0 sits at the top of the sheet.
		var offset = new Vector2((colNumber + index) * size.x, 1.0f - (rowNumber + 1) * size.y);

		renderer.material.mainTextureScale = size;

		renderer.material.mainTextureOffset = offset;

	}

}
