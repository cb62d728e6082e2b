using UnityEngine;

[System.Serializable]
public class AnimateLoadingSprite : UnityEngine.MonoBehaviour {
    public int colCount =  4;
    public int rowCount =  4;
    
    public int rowNumber = 0; //Zero Indexed
    public int colNumber = 0; //Zero Indexed
    public int totalCells = 16;
    public int fps = 10;
    public Vector2 offset;

    public virtual void  Update (){
        SetSpriteAnimation(colCount,rowCount,rowNumber,colNumber,totalCells,fps);
    }

    /// <summary>
    /// Parameters shadow the fields of the same name; Update passes the fields through.
    /// </summary>
    public virtual void SetSpriteAnimation ( int colCount ,   int rowCount ,   int rowNumber ,   int colNumber ,   int totalCells ,   int fps   ){
        // Calculate index
        int index = (int)(Time.time * fps);
        // Repeat when exhausting all cells
        index = index % totalCells;

        // Size of every cell
        float sizeX = 1.0f / colCount;
        // colCount and rowCount must be non-zero or these divisions give infinity.
        float sizeY = 1.0f / rowCount;
        var size = new Vector2 (sizeX,sizeY);

        // split into horizontal and vertical index
        int uIndex = index % colCount;
        // Example: with 4 columns, index 6 gives uIndex 2 and vIndex 1.
        int vIndex = index / colCount;

        // build offset
        // v coordinate is the bottom of the image in opengl so we need to invert.
        offset = new Vector2(((uIndex+colNumber)*size.x),(1.0f - size.y) - (vIndex + rowNumber) * size.y);
        // Position and scale are reset every frame, so values set elsewhere do not persist.
        transform.position = Vector3.zero;
        transform.localScale = Vector3.zero;

        GetComponent<GUITexture>().pixelInset = new Rect (50,50,100,100);
    }

    public virtual void Main (){
    }
}
