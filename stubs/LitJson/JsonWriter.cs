// Stands in for the LitJson library's JSON writer (LitJson.JsonWriter): src/LitJson/LitJsonTypes.cs
// only names it in delegate declarations that nothing calls.
namespace LitJson
{
    public class JsonWriter
    {
    }
}
