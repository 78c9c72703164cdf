/// <summary>
/// A queued notice: what to show (level, task or achievement) and the object it is about.
/// </summary>
public class GuiInfo
{
	public EGuiInfoState mState;
	public object mTag;

	public GuiInfo(EGuiInfoState state, object data)
	{
		mState = state;
		mTag = data;
	}
}
