/*
 * Picks the sprite row on this object's sprite_compo from ControlMode and the keyboard each frame.
 * Modes 2 and 3 force rows 2 and 3. Mode 1, the default, shows row 0 when idle and row 1 while any
 * arrow or WASD key is held. In mode 1, left/a and right/d also flip the sprite horizontally
 * through the sign of the x scale.
 */
using System;
using Boo.Lang.Runtime;
using Boo.Lang;
using Boo.Lang.Builtins;
[Serializable()]
public class vache_cra : UnityEngine.MonoBehaviour
{
	public int ControlMode;
	public vache_cra()
	{
		ControlMode = 1;
	}
	public virtual void  Update()
	{
		if (ControlMode == 2)
		{
			((sprite_compo) this.GetComponent(typeof(sprite_compo))).rowNumber = 2;
		}
		if (ControlMode == 3)
		{
			((sprite_compo) this.GetComponent(typeof(sprite_compo))).rowNumber = 3;
		}
		if (ControlMode == 1)
		{
			// Row 0 comes from the else of this check, so any later key check in the same frame
			// overwrites it with row 1; holding only right still ends on row 1.
			if (UnityEngine.Input.GetKey("left"))
			{
				UnityEngine.Vector3 scale = this.transform.localScale;
				scale.x = 0.0197f;
				this.transform.localScale = scale;
				((sprite_compo) this.GetComponent(typeof(sprite_compo))).rowNumber = 1;
			}
			else
			{
				((sprite_compo) this.GetComponent(typeof(sprite_compo))).rowNumber = 0;
			}
			// With left and right held together, this check runs later and leaves scale.x
			// negative.
			if (UnityEngine.Input.GetKey("right"))
			{
				// Only the sign changes: x is written as a fixed 0.0197 or -0.0197, so after a
				// horizontal key the x scale is always one of these two values.
				UnityEngine.Vector3 scale = this.transform.localScale;
				scale.x = -0.0197f;
				this.transform.localScale = scale;
				((sprite_compo) this.GetComponent(typeof(sprite_compo))).rowNumber = 1;
			}
			if (UnityEngine.Input.GetKey("down"))
			{
				((sprite_compo) this.GetComponent(typeof(sprite_compo))).rowNumber = 1;
			}
			if (UnityEngine.Input.GetKey("up"))
			{
				((sprite_compo) this.GetComponent(typeof(sprite_compo))).rowNumber = 1;
			}
			if (UnityEngine.Input.GetKey("a"))
			{
				UnityEngine.Vector3 scale = this.transform.localScale;
				scale.x = 0.0197f;
				this.transform.localScale = scale;
				((sprite_compo) this.GetComponent(typeof(sprite_compo))).rowNumber = 1;
			}
			if (UnityEngine.Input.GetKey("d"))
			{
				UnityEngine.Vector3 scale = this.transform.localScale;
				scale.x = -0.0197f;
				this.transform.localScale = scale;
				((sprite_compo) this.GetComponent(typeof(sprite_compo))).rowNumber = 1;
			}
			if (UnityEngine.Input.GetKey("s"))
			{
				((sprite_compo) this.GetComponent(typeof(sprite_compo))).rowNumber = 1;
			}
			if (UnityEngine.Input.GetKey("w"))
			{
				((sprite_compo) this.GetComponent(typeof(sprite_compo))).rowNumber = 1;
			}
		}
	}
	public virtual void  Main()
	{
	}
}
