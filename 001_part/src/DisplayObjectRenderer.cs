/*
 * Renders a Flash-style display tree onto Unity objects. DrawTree walks the tree with a linked
 * stack built from tempNext. It passes concatenated matrices, rotation and colour transforms from
 * each container down to its children. It hands bitmaps, shapes and text fields to draw methods
 * that rewrite mesh vertices or sprite text transforms. The static _depth goes down with each
 * drawn item, so later items get a lower z. Draw and DrawCoRoute reset it before each pass. Text
 * fields inside a batch are queued in the static _txtField buffer and then drawn grouped by font.
 */
using System;
using Boo.Lang.Runtime;
using UnityEngine;
using Object= UnityEngine.Object;
using Random=System.Random;
using Type=System.Type;

[System.Serializable]
public class DisplayObjectRenderer : MonoBehaviour
{
    public DisplayObject displayObject;

    /// <summary>
    /// The root transform: Start sets it to identity with translation (-480, 320).
    /// </summary>
    private static Matrix4x4 _startMatrix;
    private static Color _startColor;
    /// <summary>
    /// Each draw call decrements this before using it as z. The first item drawn therefore sits at
    /// -1, the next at -2, and so on.
    /// </summary>
    private static int _depth;

    /// <summary>
    /// Reusable corner vectors for AddMouseCollider, so no new vectors are allocated per call.
    /// </summary>
    private static Vector3 _tempVecSE = new Vector3(0,0,0);
	private static Vector3 _tempVecNW = new Vector3(0,0,0);

    /// <summary>
    /// Holds up to 150 queued batch text fields between flushes. An index of -1 means the queue is
    /// empty.
    /// </summary>
    private static TextField[] _txtField = new TextField[150];
    private static int _txtFieldIndex = -1;
    /// <summary>
    /// DrawAllShapeOnTexture sets this after it fills _allShapes.
    /// </summary>
    private static bool _hasShapeToDrawOnTexture;

    private static ShapeObjectArray _allShapes = new ShapeObjectArray();
    private static ShapeObjectArray _allShapesToStopDepth = new ShapeObjectArray();

    public virtual void Start()
    {
        _startMatrix = Matrix4x4.identity;
        _startColor = Color.white;
		// Column 3 of the matrix holds the translation, so the root origin maps to x -480, y 320.
		Vector4 column = _startMatrix.GetColumn(3);
		column.x = -480;
		column.y = 320;
		_startMatrix.SetColumn(3, column);
    }

    /// <summary>
    /// Runs one full pass per frame, resetting the depth before each pass.
    /// </summary>
    public virtual System.Collections.IEnumerator DrawCoRoute()
    {
        while(true)
        {
            _depth = 0;
            DrawTree();
            yield return null;                
        }
    
    }

    public virtual void Draw()
    {
        _depth = 0;
        DrawTree();
    }



    public virtual void DrawTree()
    {
        displayObject.transform.concatenedMatrix = _startMatrix;        
        int numTotalChildren = 0;
        // Counts the pending stack entries. The root, which starts as both the current node and
        // the stack top, counts as 1.
        int displayObjectsToRender = 1;

        DisplayObject childToPush; 
        // The root also serves as the bottom of the stack. The final pop lands on it just as the
        // counter reaches zero, so it is not drawn twice.
        DisplayObject stackTop=displayObject;//temp
        DisplayObject currentDisplayObject = stackTop;//temp
        bool textBatchEnabled=false; //temp
        ShapeObject shapeObj = null;//temp
        DisplayObjectContainer currentDisplayObjectContainer = null;//temp
        TextField textField =null;//temp
        bool mustUpdateWordTransform=false;//temp
        Transform2D currentChildTransform=null;//temp
        Transform2D currentDisplayObjectTransform=null; //temp
        

        _txtFieldIndex = -1;
        while (displayObjectsToRender > 0)
        {
            if (currentDisplayObject.visible)
            {
                // Flushes the queued batch text before this node is handled.
                if (currentDisplayObject.endTextFieldBatch)
                {
                    DrawTextFieldBatch();
                    textBatchEnabled = false;
                }
                if (currentDisplayObject.startTextFieldBatch)
                {
                    textBatchEnabled = true;
                    // At this point stackTop is the node that comes right after this subtree,
                    // because the children have not been pushed yet. Flagging it makes the batch
                    // flush once the subtree is done.
                    if (!RuntimeServices.EqualityOperator(stackTop, null))
                        stackTop.endTextFieldBatch = true;
                }
                if (currentDisplayObject.hasMouseEvent && currentDisplayObject.mouseEnabled)
                    AddMouseCollider(currentDisplayObject, currentDisplayObject.transform.concatenedMatrix);
                if (currentDisplayObject.isBitmap)
                {
                    Bitmap bitMap = currentDisplayObject as Bitmap;
                    DrawBitmap(bitMap, bitMap.transform.concatenedMatrix, bitMap.transform.colorTransform);
                }
                else if (currentDisplayObject.isShapeObject)
                {
                    shapeObj = currentDisplayObject as ShapeObject;
                    DrawShape(shapeObj, shapeObj.transform.concatenedMatrix, shapeObj.transform.colorTransform);
                }
                else if (currentDisplayObject.isTextField)
                {
                    textField = currentDisplayObject as TextField;
                    if (textBatchEnabled)
                    {
                        _txtFieldIndex++;
                        _txtField[_txtFieldIndex] = textField;
                    }
                    else
                        DrawTextField(textField, textField.transform.concatenedMatrix, textField.transform.colorTransform);
                    // onEnterFrame runs on every visible text field, whether it was queued or
                    // drawn.
                    textField.onEnterFrame();
                }
                else
                {
                    currentDisplayObject.onEnterFrame(); 
                    currentDisplayObjectContainer = currentDisplayObject as DisplayObjectContainer;
                    numTotalChildren = currentDisplayObjectContainer.numChildren;
                    currentDisplayObjectTransform = currentDisplayObject.transform;
                    mustUpdateWordTransform = currentDisplayObjectTransform.mustUpdateConcatened;
                    // Children are pushed from last to first through prevSibling, so the first
                    // child ends up on top and is visited first. Earlier children are therefore
                    // drawn first and get higher z values.
                    childToPush = currentDisplayObjectContainer.lastChild;
                    while (numTotalChildren > 0)
                    {
                        displayObjectsToRender++;
                        childToPush.tempNext = stackTop;
                        stackTop = childToPush;

                        currentChildTransform = childToPush.transform;

                        // Recomputes only if the parent changed during this pass or the child is
                        // flagged. Setting the child's flag carries the change on to the
                        // grandchildren, so moving a container updates every descendant.
                        if (mustUpdateWordTransform || currentChildTransform.mustUpdateConcatened)
                        {
                            if (currentChildTransform._isDirty)
                                currentChildTransform.CalcMatrix();

                            // Parent world matrix times child local matrix.
                            currentChildTransform.concatenedMatrix = currentDisplayObjectTransform.concatenedMatrix * currentChildTransform._matrix;
                            // Rotations add up: a parent at 30 with a child at 15 gives 45.
                            currentChildTransform.concatenedRot = currentDisplayObjectTransform.concatenedRot + currentChildTransform.rotation;
                            
                            currentChildTransform.mustUpdateConcatened = true;
                        }  
                        // Colour is concatenated for every child on every pass, whether or not the
                        // matrix changed.
                        currentChildTransform.colorTransform.Concat(currentDisplayObjectTransform.colorTransform);
                        
                        numTotalChildren--;
                        childToPush = childToPush.prevSibling;
                    }
                    // Cleared only after all children have consumed it, so one change spreads
                    // exactly one level per visit.
                    currentDisplayObjectTransform.mustUpdateConcatened = false;
                }
            }
            currentDisplayObject = stackTop;
            stackTop = currentDisplayObject.tempNext;
            // Clears the link so the next pass builds a fresh stack.
            currentDisplayObject.tempNext = null;
            displayObjectsToRender--;
        }
       
        // Draws any batch text still queued when the walk ends.
        DrawTextFieldBatch();
    }

    public virtual void DrawTextFieldBatch()
    {
    
        TextField txt=null;
        string fontName=null;
        bool isFontNameset;
        
        isFontNameset = new bool();

        
        int j=0;
        // undrawn counts the fields not yet drawn; the outer loop ends once every slot has been drawn
        // and nulled.
        int undrawn = _txtFieldIndex;
        while (undrawn >= 0)
        {
            // Each outer pass takes the font of the first remaining field and draws every field
            // with that font. With fonts A, B, A, the first pass draws slots 0 and 2 and the
            // second draws slot 1.
            isFontNameset = false;
            for(j = 0; j<= _txtFieldIndex;j++)
            {
                txt = _txtField[j];
                if(!RuntimeServices.EqualityOperator(txt, null))
                {
                    if (isFontNameset == false)
                    {
                        fontName = txt.fontNameUsed;
                        isFontNameset = true;
                    }
                    if (txt.fontNameUsed == fontName)
                    {
                        DrawTextField(txt, txt.transform.concatenedMatrix, txt.transform.colorTransform);
                        // Nulling the slot keeps it from being matched again in a later pass.
                        _txtField[j] = null;
                        undrawn--;
                    }
                }
                
            }

        }
            
        // Empties the queue for the next batch.
        _txtFieldIndex = -1;
        
    
    }


    public virtual void AddMouseCollider(DisplayObject d, Matrix4x4 matrix)
    {

        ColliderListener c = ColliderListener.GetColliderListener(d);
        // The local hit box's upper-left corner. y is flipped (regY - hitArea.y) because local y
        // grows upward here and the height is subtracted.
        float xUpperLeft = (-d.regX + d.hitArea.x);
        float yUpperLeft = (d.regY - d.hitArea.y);
        // Converts the draw depth to a small z: _depth -5 gives -0.05.
        float depth = _depth * 0.01f;
        float desiredWidth = d.hitArea.width;
        float desiredHeight = d.hitArea.height;
        _tempVecNW.x = xUpperLeft;
        _tempVecNW.y = yUpperLeft;
        _tempVecSE.x = (xUpperLeft + desiredWidth);
        _tempVecSE.y = (yUpperLeft - desiredHeight);
        _tempVecSE = matrix.MultiplyPoint3x4(_tempVecSE);
        _tempVecNW = matrix.MultiplyPoint3x4(_tempVecNW);
        // Example: a 100x50 hit area at 0,0 with a pure translation gives corners NW (0,0) and SE
        // (100,-50). That yields width 100 and height 50, truncated to int.
        int xWidth = (int)(_tempVecSE.x - _tempVecNW.x);
        int yHeight = (int)(_tempVecNW.y - _tempVecSE.y);

        Vector3 vecAux;
        vecAux = c.boxCollider.size;
        vecAux.x = xWidth;
        vecAux.y = yHeight;
        c.boxCollider.size = vecAux;

        vecAux = c.boxCollider.center;
        // Continuing the example: the centre x is 100 - 50 = 50 and the centre y is 0 - 25 = -25.
        vecAux.x = (_tempVecSE.x) - xWidth * 0.5f;
        vecAux.y = (_tempVecNW.y) - yHeight * 0.5f;
        vecAux.z = depth;
        c.boxCollider.center = vecAux;
    }

    public virtual void DrawBitmap(Bitmap s, Matrix4x4 matrix, ColorTransform color)
    {
        _depth--;
        PackedSprite sprite = (PackedSprite)s.go.GetComponent(typeof(PackedSprite));
        Color concatColor = color.concatColor;
        Vector3 position = s.go.transform.position;
        position.z = _depth;
        s.go.transform.position = position;
        // The sprite colour is only pushed when a component differs.
        if(sprite.color.r != concatColor.r || sprite.color.g != concatColor.g || sprite.color.b != concatColor.b || sprite.color.a != concatColor.a)
            sprite.SetColor(concatColor);
        float width = s.width;
        float height = -s.height;
        Vector3[] meshVertices = ((MeshFilter)s.go.GetComponent(typeof(MeshFilter))).mesh.vertices;
        // Rebuilds the local quad as (0,0), (0,-h), (w,-h), (w,0), then moves each corner by the
        // world matrix before writing the vertices back.
        meshVertices[0].x = meshVertices[0].y = meshVertices[0].z = meshVertices[1].x = meshVertices[1].z = meshVertices[2].z = meshVertices[3].y = meshVertices[3].z = 0;
        meshVertices[1].y = meshVertices[2].y = height;
        meshVertices[2].x = meshVertices[3].x = width;
        meshVertices[0] = matrix.MultiplyPoint3x4(meshVertices[0]);
        meshVertices[1] = matrix.MultiplyPoint3x4(meshVertices[1]);
        meshVertices[2] = matrix.MultiplyPoint3x4(meshVertices[2]);
        meshVertices[3] = matrix.MultiplyPoint3x4(meshVertices[3]);
        ((MeshFilter)s.go.GetComponent(typeof(MeshFilter))).mesh.vertices = meshVertices;
    }



    public virtual  void DrawTextField(TextField txt, Matrix4x4 matrix, ColorTransform color)
    {
        _depth--;
        MetaCachedGO meta;
        meta = PrefabManager.getInstance().GetPrefabByTextField(txt);
        SpriteText st = meta.packedSprite as SpriteText;
        // Runs the full setup only on the first draw per cache: text, font-specific adjustments,
        // anchor, and fitting the font size.
        if (meta.firstDrawPerCache)
        {
            st.Text = txt.GetText();
            int extraMaxWidth = 0;
            int extraSizeAndroid = 0;
            const int minimumSize = 10;
			txt.yOffset = 0;
			switch(txt.fontNameUsed)
			{
				case "annie use your telescope":
					// For this font, the size bonus is 2 when resolutionResizeTexture is 0.5 and
					// 10 otherwise.
					if(VersionInfo.resolutionResizeTexture == 0.5f)
						extraSizeAndroid = 2;
					else
						extraSizeAndroid = 10;
				
					txt.yOffset = 8;

					break;
			}
            st.maxWidth = txt.width + extraMaxWidth;
            string align = txt.align;
            switch (align)
            {
                case "l":
                    st.anchor = SpriteText.Anchor_Pos.Upper_Left;
                    st.alignment = SpriteText.Alignment_Type.Left;
                    break;
                case "c":
                    st.anchor = SpriteText.Anchor_Pos.Upper_Center;
                    st.alignment = SpriteText.Alignment_Type.Center;
                    break;
                case "r":
                    st.anchor = SpriteText.Anchor_Pos.Upper_Right;
                    st.alignment = SpriteText.Alignment_Type.Right;
                    break;
            }

            int fontSize = txt.size + extraSizeAndroid;
            bool firstPass = true;
            int totalHeight = 0;
            // Runs at least once. It then shrinks the size while the rendered height is above
            // txt.height and the size is above 10. With size 20, a render of height 40 against a
            // box of 30 retries at 19, then 18, and so on. fontSize is decremented after each
            // measurement.
            while (((!(txt.height >= totalHeight) && fontSize > minimumSize) || firstPass))
            {
                firstPass = false;
                st.SetCharacterSize(fontSize);
  
                st.SetColor(txt.color);

                totalHeight = (int) (st.TopLeft.y - st.BottomRight.y);
           
               
                fontSize--;
            }

            if (txt.centerInY)
                txt.yOffset = (int) (txt.height/2 - totalHeight + totalHeight/2);

            meta.firstDrawPerCache = false;
        }
        else
        {

            // A non-zero concatenated alpha overrides the text colour. Otherwise the field's own
            // colour is applied once, and textColorUsed records that.
            if (color.concatColor.a != 0)
            {
                st.SetColor(color.concatColor);
                txt.textColorUsed = false;
            }
            else
            {
                if (txt.textColorUsed == false)
                {
                    st.SetColor(txt.color);
                    txt.textColorUsed = true;
                }
            }

            // The sprite text is only replaced when the field's text has changed.
            if (txt.textDirty)
            {
                st.Text = txt.GetText();
                txt.textDirty = false;
            }
        }


		Vector3 position = meta.transform.position;
           
        if (txt.transform.mustUpdateConcatened)
        {
			
            // The position comes from the matrix translation shifted by 240 and -160. xOffset is
            // added and yOffset is subtracted.
            position.x = 240 + matrix.m03 + txt.xOffset;
            position.y = -160 + matrix.m13 - txt.yOffset;
			
            // The accumulated rotation is scaled by PI/-540 and written straight into the
            // quaternion's z: 90 gives about -0.524.
            float rotation = (float) ((txt.transform.concatenedRot/(-540))*Math.PI);
            Quaternion rotQuat = meta.transform.localRotation;
            rotQuat.z = rotation;
            meta.transform.localRotation = rotQuat;

            float scaleX = txt.transform.scaleXFromMatrix;
            Vector3 localScale = meta.transform.localScale;
            localScale.x = scaleX;
            meta.transform.localScale = localScale;


            float scaleY = txt.transform.scaleYFromMatrix;
            localScale = meta.transform.localScale;
            localScale.y = scaleY;
            meta.transform.localScale = localScale;
        }
        // z is updated on every draw, even when the transform is unchanged.
        position.z = _depth;
        meta.transform.position = position;
    }

    public virtual void DrawShape(ShapeObject s, Matrix4x4 matrix, ColorTransform color)
    {
        // Only shapes with addDepth consume a depth step. The others share the previous z.
        if(s.addDepth)
            _depth--;
        MetaCachedGO meta;
        meta = PrefabManager.getInstance().GetPrefabByShapeObject(s);
        LitePackedSprite sprite = meta.packedSprite as LitePackedSprite;
        Color concatColor = color.concatColor;
        Vector3 position = meta.transform.position;
        position.z = _depth;
        meta.transform.position = position;


        // A layer of -1 leaves the GameObject's layer as it is.
        if(s.layerGO != -1)
            meta.go.layer = s.layerGO;

        // On the very first draw the renderer is hidden, no vertices are written, and the shape is
        // flagged so a later call builds its mesh.
        if (meta.firstDraw)
        {
            meta.firstDraw = false;
            meta.renderer.enabled = false;
            s.transform.mustUpdateConcatened = true;
        }
        else
        {
            if (meta.firstDrawPerCache)
            {
                sprite.SetColor(concatColor);
                meta.firstDrawPerCache = false;
                s.transform.mustUpdateConcatened = true;
            }
            else if(sprite.color.r != concatColor.r || sprite.color.g != concatColor.g || sprite.color.b != concatColor.b || sprite.color.a != concatColor.a)
            {
                sprite.SetColor(concatColor);
                s.transform.mustUpdateConcatened = true;
            }
			
            // Returns early when neither the colour nor the transform changed, which skips the
            // vertex rewrite.
            if (!s.transform.mustUpdateConcatened)
                return;
            float width = s.textureWidth;
            float height = -s.textureHeight;




            if (s.transform.mustUpdateConcatened)
            {
                s.transform.mustUpdateConcatened = false;
                // Uses the cached vertex array, so the mesh is not read back from Unity on every
                // call.
                Vector3[] vertices = meta.meshVertices;
                vertices[0].x = vertices[0].y = vertices[0].z = vertices[1].x = vertices[1].z = vertices[2].z = vertices[3].y = vertices[3].z = 0;
                vertices[1].y = vertices[2].y = height;
                vertices[2].x = vertices[3].x = width;
                vertices[0] = matrix.MultiplyPoint3x4(vertices[0]);
                vertices[1] = matrix.MultiplyPoint3x4(vertices[1]);
                vertices[2] = matrix.MultiplyPoint3x4(vertices[2]);
                vertices[3] = matrix.MultiplyPoint3x4(vertices[3]);
                meta.mesh.vertices = vertices;
            }
        }
    }




    public virtual void DrawAllShapeOnTexture(DisplayObjectContainer d)
    {
        // Adds every shape under d to the static _allShapes.
        d.GetAllShapeRecursively(_allShapes);
        _hasShapeToDrawOnTexture = true;
    }


     
    public virtual void AfterDraw(GameObject prefab)
    {
    
    }
}
