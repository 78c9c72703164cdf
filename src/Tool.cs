using UnityEngine;

/// <summary>
/// A wrench in a drawer of the toolbox, of a type and size as a part names the wrench it needs
/// (Part.mWrench and mWrenchSize). The one picked is Player.mTool; it goes onto the screw and
/// back into its drawer.
/// </summary>
public class Tool : MonoBehaviour
{
	public EPartWrench mWrench;
	public int mSize;

	private Transform mDrawer;
	private Vector3 mPosition;
	private Quaternion mRotation;

	/// <summary>
	/// The wrench fits a part's screw of the same type and size.
	/// </summary>
	public bool Fits(Part part)
	{
		return mWrench == part.mWrench && mSize == part.mWrenchSize;
	}

	public void SetOnScrew(Transform screw)
	{
		mDrawer = transform.parent;
		mPosition = transform.localPosition;
		mRotation = transform.localRotation;
		transform.parent = screw;
		transform.position = screw.position;
	}

	public void SetInDrawer()
	{
		transform.parent = mDrawer;
		transform.localPosition = mPosition;
		transform.localRotation = mRotation;
	}
}
