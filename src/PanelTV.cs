/*
 * A news ticker that scrolls localized headlines right to left using three reusable text slots. A
 * slot with empty text counts as free. SetNextInfo places the next queued headline in the first
 * free slot at the right edge. Update moves every busy slot left each frame and frees slots that
 * have scrolled out. It starts the next headline when the newest one has moved far enough in, or
 * when all slots are free.
 */
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

public class PanelTV : Panel
{
    private RectTransform mBackground;

    /// <summary>
    /// The slot holding the most recently started headline. Only this slot's progress triggers the
    /// next headline.
    /// </summary>
    private Text mLast;

    private List<Text> mInfo = new List<Text>();
    private List<string> mNews = new List<string>();

    /// <summary>
    /// The fraction of the background width the newest headline must pass before the next one
    /// starts.
    /// </summary>
    private float mPercent = 0.8f;

    public override void Awake()
    {
        mBackground = transform.Find("Background").GetComponent<RectTransform>();

        mInfo.Add(transform.Find("Info1").GetComponent<Text>());
        mInfo.Add(transform.Find("Info2").GetComponent<Text>());
        mInfo.Add(transform.Find("Info3").GetComponent<Text>());

        foreach (var item in mInfo)
        {
            item.text = string.Empty;
        }
    }

    public override void Start()
    {
        base.Start();
        SetNextInfo();
    }

    /// <summary>
    /// Queues only TVNews1 to TVNews6, in order. The queue is refilled each time it runs empty.
    /// </summary>
    public void SetNews()
    {
        mNews.Add(Localization.Get(TranslateState.TVNews1));
        mNews.Add(Localization.Get(TranslateState.TVNews2));
        mNews.Add(Localization.Get(TranslateState.TVNews3));
        mNews.Add(Localization.Get(TranslateState.TVNews4));
        mNews.Add(Localization.Get(TranslateState.TVNews5));
        mNews.Add(Localization.Get(TranslateState.TVNews6));
    }

    public void SetNextInfo()
    {
        if (mNews.Count == 0)
        {
            SetNews();
        }

        // If no slot is free, nothing is placed and the queue stays as it is.
        foreach (var item in mInfo)
        {
            if (item.text == string.Empty)
            {
                mLast = item;
                item.text = mNews[0];
                mNews.RemoveAt(0);
                // The headline starts at the background's right edge, 10 units down.
                item.rectTransform.anchoredPosition = new Vector2(mBackground.rect.width, -10f);
                break;
            }
        }
    }

    void Update()
    {
        for (int i = 0; i < mInfo.Count; i += 1)
        {
            if (mInfo[i].text != string.Empty)
            {
                // A slot counts as visible while its x position plus half its width is above 0.
                if (mInfo[i].rectTransform.anchoredPosition.x + mInfo[i].rectTransform.sizeDelta.x / 2f > 0f)
                {
                    // Moves one unit per frame, so the scroll speed follows the frame rate.
                    mInfo[i].rectTransform.anchoredPosition += new Vector2(-1f, 0f);

                    if (mInfo[i] == mLast)
                    {
                        // For example, with a width of 1000 and a 200-wide headline starting at
                        // x=1000, the value begins at 1100. It falls below 800 after 301 frames,
                        // and the next headline starts then. If every slot is busy, this retries
                        // each frame.
                        if (mInfo[i].rectTransform.anchoredPosition.x + mInfo[i].rectTransform.sizeDelta.x / 2f < mBackground.rect.width * mPercent)
                        {
                            SetNextInfo();
                        }
                    }
                }
                else
                {
                    mInfo[i].text = string.Empty;

                    int count = 0;
                    foreach (var item in mInfo)
                    {
                        if (item.text != string.Empty) count += 1;
                    }

                    // Restarts the ticker once every slot has emptied.
                    if (count == 0)
                    {
                        SetNextInfo();
                    }
                }
            }
        }
    }
}
