/*
 * Converts design-time sizes and positions into screen-relative values. Each method scales a
 * reference measure by the ratio of the current screen dimension to a reference dimension. The
 * methods are independent and keep no state, and they read Screen.width or Screen.height at the
 * moment of the call, so callers must recompute after a resolution change to follow it. setSquare,
 * setY and setHeight scale against the height, while setX and setWidth scale against the width.
 */
using UnityEngine;

/// <summary>
/// The methods are static, so they can be called without the script being attached to any object.
/// </summary>
public class Adjust : MonoBehaviour 
{

	/**
	 * This is a basic function that calculates the dynamic square sprites according to
	 * the Device's screen.
	 * 
	 * float setSquare(float minSize, float maxSize)
	 * 
	 * float minSize - real width of the sprite you used.
	 * 
	 * float maxSize - real width of the background image that is used for the sprite.
	 * 
	 * return value is the percentage of the length of minSize/maxSize (where width/height are equal;
	 * square)
	 * 
	 * ex: 
	 * 
	 * To make the background image of a certain object with a global width of 500, place the script
	 * on the object and use the function:
	 * 
	 *  -setSquare(500, 700) 500 because it the width that we must apply, and 700 because it is the
	 *   width of the background image of it, multiplies based on its percentage of 500 every time the
	 *   screen resolution changes.
	 *   
	 * 	If you wish to Debug the value, add setSquare(500, 700) with Debug.Log so you can be
	 *  notified of its percentage as you scale down and up your game on the screen.
	 */
	public static float setSquare(float minSize, float maxSize)
	{
		// This scales by screen height, not width. On a 1400-pixel-high screen, setSquare(500,
		// 700) gives (1400 / 700) * 500 = 1000. Because maxSize is a float, the integer
		// Screen.height is divided in floating point and no fraction is lost. A maxSize of zero
		// yields infinity instead of throwing.
		return (Screen.height / maxSize) * minSize;
	}



	/**
	 * This is a basic function that calculates the dynamic possion of sprites according to
	 * the Device's screen.
	 * 
	 * float setX(float minSize, float maxSize)
	 * 
	 * float minSize - real width of the sprite you used.
	 * 
	 * float maxSize - real width of the background image that is used for the sprite.
	 * 
	 * return value is the percentage of the length of minSize/maxSize (where width is moved on the X axis)
	 * 
	 * ex: 
	 * 
	 * To move the sprites on the X position, with a global width of 500, place the script
	 * on the object and use the function:
	 * 
	 *  -setX(500, 700) 500 because it the width that we must apply, and 700 because it is the
	 *   width of the background image of it, multiplies based on its percentage of 500 every time the
	 *   screen resolution changes.
	 *   
	 * 	If you wish to Debug the value, add setX(500, 700) with Debug.Log so you can be
	 *  notified of its percentage as you scale down and up your game on the screen.
	 */
	public static float setX(float minSize, float maxSize)
	{
		// Uses the same formula against Screen.width. On a 1080-pixel-wide screen, setX(500, 700)
		// gives (1080 / 700) * 500 ≈ 771.4, and a zero maxSize gives an infinite result.
		return (Screen.width / maxSize) * minSize;
	}



	/**
	 * This is a basic function that calculates the dynamic possion of sprites according to
	 * the Device's screen.
	 * 
	 * float setY(float minSize, float maxSize)
	 * 
	 * float minSize - real width of the sprite you used.
	 * 
	 * float maxSize - real width of the background image that is used for the sprite.
	 * 
	 * return value is the percentage of the length of minSize/maxSize (where width is moved on the Y axis)
	 * 
	 * ex: 
	 * 
	 * To move the sprites on the Y position, with a global width of 500, place the script
	 * on the object and use the function:
	 * 
	 *  -setY(500, 700) 500 because it the width that we must apply, and 700 because it is the
	 *   width of the background image of it, multiplies based on its percentage of 500 every time the
	 *   screen resolution changes.
	 *   
	 * 	If you wish to Debug the value, add setY(500, 700) with Debug.Log so you can be
	 *  notified of its percentage as you scale down and up your game on the screen.
	 */
	public static float setY(float minSize, float maxSize)
	{
		// Returns the same value as setSquare and setHeight. On a 700-pixel-high screen, setY(500,
		// 700) returns exactly 500, since the ratio is 1.
		return (Screen.height / maxSize) * minSize;
	}



	/**
	 * This is a basic function that calculates the dynamic width applied to sprites according to
	 * the Device's screen.
	 * 
	 * float setWidth(float minSize, float maxSize)
	 * 
	 * float minSize - real width of the sprite you used.
	 * 
	 * float maxSize - real width of the background image that is used for the sprite.
	 * 
	 * return value is the percentage of the length of minSize/maxSize (where width is applied)
	 * 
	 * ex: 
	 * 
	 * To apply the width of a sprite, with a global width of 500, place the script
	 * on the object and use the function:
	 * 
	 *  -setWidth(500, 700) 500 because it the width that we must apply, and 700 because it is the
	 *   width of the background image of it, multiplies based on its percentage of 500 every time the
	 *   screen resolution changes.
	 *   
	 * 	If you wish to Debug the value, add setWidth(500, 700) with Debug.Log so you can be
	 *  notified of its percentage as you scale down and up your game on the screen.
	 */
	public static float setWidth(float minSize, float maxSize)
	{
		// Returns the same value as setX. A screen narrower than maxSize shrinks the result: 350
		// wide gives (350 / 700) * 500 = 250.
		return (Screen.width / maxSize) * minSize;
	}



	/**
	 * This is a basic function that calculates the dynamic height applied to sprites according to
	 * the Device's screen.
	 * 
	 * float setHeight(float minSize, float maxSize)
	 * 
	 * float minSize - real height of the sprite you used.
	 * 
	 * float maxSize - real height of the background image that is used for the sprite.
	 * 
	 * return value is the percentage of the length of minSize/maxSize (where height is applied)
	 * 
	 * ex: 
	 * 
	 * To apply the height of a sprite, with a global height of 500, place the script
	 * on the object and use the function:
	 * 
	 *  -setHeight(500, 700) 500 because it the height that we must apply, and 700 because it is the
	 *   height of the background image of it, multiplies based on its percentage of 500 every time the
	 *   screen resolution changes.
	 *   
	 * 	If you wish to Debug the value, add setHeight(500, 700) with Debug.Log so you can be
	 *  notified of its percentage as you scale down and up your game on the screen.
	 */
	public static float setHeight(float minSize, float maxSize)
	{
		// Uses the height, like setSquare and setY. Nothing clamps the inputs, so a negative
		// minSize simply produces a negative result.
		return (Screen.height / maxSize) * minSize;
	}
}
