/*
 * Reads a screen rectangle as a touch pad. OnDragDirection returns how far the mouse moved since
 * the last frame while the button is held inside it. OnTouchPress reports a press that starts
 * inside it. It must be polled every frame to keep last current.
 */
using UnityEngine;

[System.Serializable]
public class TouchScreenVal {
	public Rect AreaTouch;
	public Texture2D Img;
	Vector2 last;
	bool held = false;

	// GUI space runs down from the top, the mouse up from the bottom.
	bool Pressed () {
		return Input.GetMouseButton(0) && AreaTouch.Contains(new Vector2(Input.mousePosition.x, Screen.height - Input.mousePosition.y));
	}
	public Vector2 OnDragDirection(bool active){
		Vector2 delta = Vector2.zero;
		bool inside = active && Pressed();
		// The press frame gives zero because last comes from an earlier frame. For example, a
		// press at (150, 240) and then a hold at (250, 220) return (100, -20).
		if(inside && held && !Input.GetMouseButtonDown(0)){
			delta = (Vector2)Input.mousePosition - last;
		}
		held = inside;
		last = Input.mousePosition;
		return delta;
	}
	public bool OnTouchPress(){
		return Input.GetMouseButtonDown(0) && Pressed();
	}
	public void Draw(){
		GUI.DrawTexture(AreaTouch, Img);
	}
}
