/*
 * Sends a player's score fields to a remote score endpoint in the URL query string and retries
 * until it succeeds. SetData stores the fields, SendScore starts one send chain, and SendPOST
 * reschedules itself after each failure.
 */
using UnityEngine;

using System.Collections;

public class ServerConnection : MonoBehaviour
{
    [HideInInspector]
    public string mName, mEmail, mCountry, mAge, mTime;

    private int mSendRate = 60; // w sekundach

    public static ServerConnection instance = null;

    void Awake()
    {
        instance = this;
    }

    public void SetData(string name, string email, string country, string age, float time)
    {
        mName = name;
        mEmail = email;
        mCountry = country;
        mAge = age;
        // Under some cultures float.ToString uses a comma decimal separator, so it is swapped for
        // a dot.
        mTime = time.ToString().Replace(",", ".");
    }

    public void SendScore()
    {
        // Stopping first cancels any send or pending retry still running, so only one chain is
        // active at a time.
        StopAllCoroutines();
        StartCoroutine(SendPOST());
    }

    public IEnumerator SendPOST()
    {
        Debug.Log("Próba wysłania");

        string name = WWW.EscapeURL(mName);
        string email = WWW.EscapeURL(mEmail);
        string country = WWW.EscapeURL(mCountry);
        string age = WWW.EscapeURL(mAge);
        string time = WWW.EscapeURL(mTime);

        string completeURL = string.Format("https://scores.example/game_scores/Index.php?name={0}&email={1}&country={2}&age={3}&time={4}&key=YOUR_API_KEY", name, email, country, age, time);

        WWW download = new WWW(completeURL);

        yield return download;

        // A transport error or any reply containing "error" waits mSendRate and starts a fresh
        // attempt, with no limit on retries.
        if (!string.IsNullOrEmpty(download.error))
        {
            Debug.LogError(download.error);
            yield return new WaitForSeconds(mSendRate);
            StartCoroutine(SendPOST());
        }
        else if (download.text.Contains("error"))
        {
            Debug.LogError(download.text);
            yield return new WaitForSeconds(mSendRate);
            StartCoroutine(SendPOST());
        }
        else
            Debug.Log(download.text);
    }
}
