/*
 * Holds 24 sprite slots filled in the Inspector. Level.getSprite maps picture numbers 1 to 24 onto
 * texture01 through texture24, so each number shows the sprite in its slot, and the two cards of a
 * pair share one sprite.
 */
using UnityEngine;

public class SpriteHolder : MonoBehaviour
{
	[SerializeField]
	public Sprite texture01;

	[SerializeField]
	public Sprite texture02;

	[SerializeField]
	public Sprite texture03;

	[SerializeField]
	public Sprite texture04;

	[SerializeField]
	public Sprite texture05;

	[SerializeField]
	public Sprite texture06;

	[SerializeField]
	public Sprite texture07;

	[SerializeField]
	public Sprite texture08;

	[SerializeField]
	public Sprite texture09;

	[SerializeField]
	public Sprite texture10;

	[SerializeField]
	public Sprite texture11;

	[SerializeField]
	public Sprite texture12;

	[SerializeField]
	public Sprite texture13;

	[SerializeField]
	public Sprite texture14;

	[SerializeField]
	public Sprite texture15;

	[SerializeField]
	public Sprite texture16;

	[SerializeField]
	public Sprite texture17;

	[SerializeField]
	public Sprite texture18;

	[SerializeField]
	public Sprite texture19;

	[SerializeField]
	public Sprite texture20;

	[SerializeField]
	public Sprite texture21;

	[SerializeField]
	public Sprite texture22;

	[SerializeField]
	public Sprite texture23;

	/// <summary>
	/// The last slot. Level's number pool also ends at 24, so every drawn number has a field here.
	/// </summary>
	[SerializeField]
	public Sprite texture24;
}
