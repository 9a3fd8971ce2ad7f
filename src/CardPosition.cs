/*
 * Animates one spawned card each frame using values set by CardDeck: it slides upward to endY,
 * spins, and swaps between front and back sprites according to its Y rotation. Once
 * enableReverseFlip(true) is called, Update runs the reverse flip instead of the normal motion.
 * Movement is applied per frame rather than per second, so its speed depends on the frame rate.
 */
using UnityEngine;

public class CardPosition : MonoBehaviour 
{
	public int cardNumber;

	public float x, y, axisY, axisZ, endX, endY, drawSpeed;

	private bool isDrawCard = false, isFlipReverse = false;
	private SpriteRenderer renderer;
	public Sprite cardFront, cardBack;

	void Start () 
	{
		renderer = gameObject.GetComponent<SpriteRenderer>();
	}

	void Update () 
	{
		if(!isFlipReverse)
			distribute(isDrawCard);
		else
			faceDown(isFlipReverse);
	}

	public void setX(float x)
	{
		this.x = x;
	}

	public void setY(float y)
	{
		this.y = y;
	}

	public void setAxisY(float axisY)
	{
		this.axisY = axisY;
	}

	public void setAxisZ(float axisZ)
	{
		this.axisZ = axisZ;
	}

	public void setEndPositionX(float endX)
	{
		this.endX = endX;
	}

	public void setEndPositionY(float endY)
	{
		this.endY = endY;
	}

	public void setDrawSpeed(float drawSpeed)
	{
		this.drawSpeed = drawSpeed;
	}

	public void setDrawFromDeck(bool isDrawCard)
	{
		this.isDrawCard = isDrawCard;
	}
	
	public int getCardNumber()
	{
		return cardNumber;
	}

	public void enableReverseFlip(bool isFlipReverse)
	{
		this.isFlipReverse = isFlipReverse;
	}

	private void distribute(bool isDrawFromDeck)
	{
		// y rises by drawSpeed each frame and snaps to endY once reached, while x stays at the
		// stored x.
		if(transform.position.y < endY)
		{
			y += drawSpeed;
			transform.position = new Vector3(x, y, transform.position.z);
		}
		else
		{
			transform.position = new Vector3(transform.position.x, endY, transform.position.z);
		}

		// Fix conflict issues with card spin
		if(isDrawFromDeck)
		{
			if(axisY > 0)
				axisY -= drawSpeed;
			else
				axisY = 0;

			// Without this line, a faceDown card might
			// appear on the distribute card function
			renderer.sprite = cardFront;
		}

		if(axisY < 90)
			renderer.sprite = cardFront;
		else
			renderer.sprite = cardBack;

		// The Z spin falls 50 times faster than the Y turn. At speed 0.5 it drops 25 degrees per
		// frame, so a 360-degree start settles in about 15 frames.
		if(axisZ > 0)
			axisZ -= drawSpeed * 50f;
		else
			axisZ = 0;

		transform.rotation = Quaternion.Euler(0, axisY, axisZ);
	}

	private void faceDown(bool enable)
	{
		if(enable)
		{
			// Turns back toward 180 degrees, and the sprite switches to the back once the angle
			// passes 90.
			if(axisY < 180)
				axisY += drawSpeed;
			else
				axisY = 180;

			renderer.sprite = cardFront;
		}

		if(axisY < 90)
			renderer.sprite = cardFront;
		else
			renderer.sprite = cardBack;

		transform.rotation = Quaternion.Euler(0, axisY, axisZ);
	}
}
