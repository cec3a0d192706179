using System.Text.RegularExpressions;

namespace Zalvotia.Ics.PrefabricationYard.Tests;

public static class DialogClient
{
    /// <summary>Opens a dialog page as the modal manager does, then posts the values with the page's antiforgery token.</summary>
    public static async Task<HttpResponseMessage> PostDialogAsync(this HttpClient client, string url, Dictionary<string, string> values)
    {
        var html = await client.GetStringAsync(url);
        values["__RequestVerificationToken"] = Regex.Match(html, "name=\"__RequestVerificationToken\" type=\"hidden\" value=\"([^\"]+)\"").Groups[1].Value;
        return await client.PostAsync(url, new FormUrlEncodedContent(values));
    }
}
