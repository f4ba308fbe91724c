// Stands in for the LitJson library's value wrapper (LitJson.IJsonWrapper): src/LitJson/LitJsonTypes.cs
// only names it in a delegate declaration that nothing calls.
namespace LitJson
{
    public interface IJsonWrapper
    {
    }
}
