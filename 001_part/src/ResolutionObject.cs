/// <summary>
/// Captures a display object's position at construction, truncated to whole numbers, along with a
/// fixed offset, and exposes them all read-only.
/// </summary>
public class ResolutionObject {
	private DisplayObject _displayObj;
	private int _startX;
	private int _startY;
	private int _offsetX;
	private int _offsetY;
	
	public ResolutionObject(DisplayObject d,int x,int y) {
		_displayObj = d;
		// A fractional x such as 10.7 is stored as 10.
		_startX = (int)d.x;
		_startY = (int)d.y;
		_offsetX = x;
		_offsetY = y;
	}
	public virtual DisplayObject displayObj {
		get { return _displayObj; }
	}
	public virtual int startX {
		get { return _startX; }
	}
	public virtual int startY {
		get { return _startY; }
	}
	public virtual int offsetX {
		get { return _offsetX; }
	}
	public virtual int offsetY {
		get { return _offsetY; }
	}
}
