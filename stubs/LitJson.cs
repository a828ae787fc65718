// Stand-in for LitJson, handing the work on to System.Text.Json.
using System.Collections.Generic;
using System.Text.Json;
namespace LitJson;

/// <summary>
/// This holds only a JSON object, unlike LitJson's JsonData, which can also be an array or a single
/// value.
/// </summary>
public class JsonData : Dictionary<string, JsonElement> {
    public string ToJson() => JsonSerializer.Serialize(this);
}
public static class JsonMapper {
    private static readonly JsonSerializerOptions _options = new() { IncludeFields = true };
    public static T ToObject<T>(string json) => JsonSerializer.Deserialize<T>(json, _options);
}
