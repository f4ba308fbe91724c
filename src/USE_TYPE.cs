/// <summary>
/// CGManipulatePlayer.SetType codes the tutorial sends; the staged tutorials send the same code as
/// the literal 16 ("16为保存检查点": save the guide checkpoint, the count is the step).
/// </summary>
public enum USE_TYPE
{
    SET_NEW_GUIDE_STEP = 16,
}
