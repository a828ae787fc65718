/*
 * Fetches one worksheet from a web service as JSON, caches it and passes it to listeners.
 * GetDataFromWorkSheet starts a coroutine that builds a query URL from WebServiceUrl,
 * SpreadsheetId, the worksheet name and Password, then waits for the response. On success it
 * parses the body into a JsonData array, stores the raw text in SecurePlayerPrefs under the
 * worksheet name, and raises OnGoogleSheetsDataReceived. Failures only produce log lines, printed
 * when DebugMode is set.
 */
using UnityEngine;
using System.Collections;
using LitJson;

/// <summary>
/// This class retrieves a SpreadSheet data from Google Sheets and converts it to an object
/// </summary>
public class GoogleSheetsManager : MonoBehaviour {

    public delegate void Action(string workSheetName, JsonData[] data);

    public event Action OnGoogleSheetsDataReceived;

    public string WebServiceUrl = string.Empty;

    public string SpreadsheetId = string.Empty;

    public string Password = string.Empty;

    public bool DebugMode = true;

    /// <summary>
    /// Holds the most recent parsed result and is overwritten on each successful parse.
    /// </summary>
    private JsonData[] ssObjects;

    public void GetDataFromWorkSheet(string workSheetName) {
        StartCoroutine(GetData(workSheetName));
    }

    private IEnumerator GetData(string workSheetName) {

        //www params.
        string url = WebServiceUrl + "?ssid=" + SpreadsheetId +
            "&sheet=" + workSheetName +
            "&pass=" + Password +
            "&action=GetData";

        WWW www = new WWW(System.Uri.EscapeUriString(url));

        //waits until the respons is ready.
        yield return www;

        if (www.error == null) {
            string response = www.text;

            // The service wraps this reply in JSON quotes, so the comparison includes them.
            if (response == "\"Incorrect Password.\"") {
                Log("Incorrect password.");
                yield break;
            }

            Log("Connection stablished, parsing data...");
            Log(response);

            //trying to parse the response.
            try {
                // If parsing throws, the caching below is skipped, so an unreadable response
                // leaves the stored copy unchanged.
                ssObjects = JsonMapper.ToObject<JsonData[]>(response);
                SecurePlayerPrefs.SetString(workSheetName, response, "YOUR_SECURE_PREFS_PASSWORD");
                SecurePlayerPrefs.Save();
            } catch {
                Log("Could not parse retrieved data as json.");
                yield break;
            }

            Log("Data retrieved!");

            //checks if some class is subscribed to this event.
            if (OnGoogleSheetsDataReceived != null) {
                OnGoogleSheetsDataReceived(workSheetName, ssObjects);
            }
        } else {
            Log(www.error);
        }
    }

    private void Log(string message) {
        if (DebugMode) {
            Debug.LogFormat("GoogleSheetsManager: {0}", message);
        }
    }
}
