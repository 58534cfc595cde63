/*
 * Computes screen-fit values against a 1024x768 design size. These are horizontal margins, scale
 * factors clamped for very wide or narrow screens, and placements of display objects offset from
 * their current position.
 */
using UnityEngine;

public class ResolutionManager{
	private UnityScript.Lang.Array _displayObjectsToOffset;
	public ResolutionManager(){
		_displayObjectsToOffset = new UnityScript.Lang.Array();
	}
	
	private static int X_OFFSET_LEFT_iPhone5 = -88;
	private static int X_OFFSET_RIGHT_iPhone5 = 88;
	private static int Y_OFFSET_UP_iPad = -40;
	private static int Y_OFFSET_PANEL_iPad = -10;
	private static int Y_OFFSET_DOWN_iPad = 40;
	public static int RES_X = 1024;
	public static int RES_Y = 768;
	/// <summary>
	/// The position is applied at once from the recorded start plus the offset, and the record
	/// stays in the list.
	/// </summary>
	public virtual void MoveDisplayObjectOf(DisplayObject d,int x,int y){
		ResolutionObject record = new ResolutionObject(d,x,y);
		_displayObjectsToOffset.push(record);
		record.displayObj.x = record.startX + record.offsetX;
		record.displayObj.y = record.startY + record.offsetY;
	}
	/// <summary>
	/// At 1136x640 with w 1024 and h 768, the height ratio is 0.833 and the scaled width 853. That
	/// leaves 283 spare, so the result is 1 + 283/1024 ≈ 1.276.
	/// </summary>
	public static float GetScaleX(int w,int h){
		float screenW = Screen.width;
		float screenH = Screen.height;
		float ratio = screenW/screenH;
		float heightRatio = screenH/h;
		int currentW = (int)(w * heightRatio);
		int diffW = (int)(screenW - currentW);
		return 1 + (diffW + 0.0f)/(w + 0.0f);
	}

	public static int GetXOffset(int w,int h){
		float screenW = Screen.width;
		float screenH = Screen.height;
		float ratio = screenW/screenH;
		float heightRatio = screenH/h;
		// Half the spare screen width after fitting to height, in design units. At 1136x640 this
		// is (1136 - 853.3) * 0.6 ≈ 169.
		float off = (screenW - w * heightRatio) * (0.5f/heightRatio);
		return (int)off;
	}
	public static int GetYOffset(int w,int h){
		float screenW = Screen.width;
		float screenH = Screen.height;
		float ratio = screenW/screenH;
		float heightRatio = screenH/h;
		// heightRatio is screenH / h, so this difference is only rounding error, and the int cast
		// truncates it to 0.
		float off = (screenH - h * heightRatio) * (0.5f/heightRatio);
		return (int)off;
	}
	/// <summary>
	/// Widths above 1900 give 1.2 and widths below 500 give 1, whatever the height. Otherwise the
	/// smaller ratio wins, which is 0.833 at 1136x640.
	/// </summary>
	public static float GetLowestScale(int w,int h){
		if(Screen.width > 1900){
			return 1.2f ;
		}
		if(Screen.width < 500){
			return 1;
		}
		float wRatio = (Screen.width + 0.0f)/(w + 0.0f);
		float hRatio = (Screen.height + 0.0f)/(h + 0.0f);
		return (wRatio < hRatio) ? wRatio : hRatio;
	}
	public static float GetHighestScale(int w,int h){
		if(Screen.width > 1900){
			return 1.2f ;
		}
		if(Screen.width < 500){
			return 1;
		}
		float wRatio = (Screen.width + 0.0f)/(w + 0.0f);
		float hRatio = (Screen.height + 0.0f)/(h + 0.0f);
		return (wRatio >= hRatio) ? wRatio : hRatio;
	}
	public virtual void Update(){
		
	}
	public static bool isIPad(){
		bool b = (Screen.width == 1024);
		if(!b){
			b = (Screen.width == 2048);
		}
		return b;
	}
	public static bool isIPhone5(){
		return (Screen.width == 1136);
	}
	public static int GetXOffsetLeft(){
		return -GetXOffset(RES_X,RES_Y);
	}
	public static int GetXOffsetRight(){
		return GetXOffset(RES_X,RES_Y);
	}
	public static int GetYOffsetUp(){
		return -GetYOffset(RES_X,RES_Y);
	}
	public static int GetYOffsetPanel(){
		return 0;
	}
	public static int GetYOffsetDown(){
		return GetYOffset(RES_X,RES_Y);
	}
	public static void SetBackgroundScale(DisplayObject d){
		// The scale is set outright but the position is shifted with +=, so a second call moves
		// the object again. At 1136x640, scaleX is (960 + 338) / 960 ≈ 1.35 and scaleY is 1.
		int extraW = GetXOffsetRight() * 2 ;
		int extraH = GetYOffsetDown() * 2 ;
		float newScaleX = (960f + extraW)/(960f) ;
		float newScaleY = (640f + extraH)/(640f) ;
		d.scaleX = newScaleX;
		d.scaleY = newScaleY;
		d.x += GetXOffsetLeft();
		d.y += GetYOffsetUp();
	}
	public static float GetHighestRatio(){
		if(Screen.width > 1900){
			return 1.2f ;
		}
		if(Screen.width < 500){
			return 1;
		}
		float wRatio = (Screen.width + 0.0f)/(960f);
		float hRatio = (Screen.height + 0.0f)/(640f);
		return (wRatio >= hRatio) ? wRatio : hRatio;
	}
}
