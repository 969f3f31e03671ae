/*
 * Renders a chosen set of cards one at a time through m_kCamera and writes each render as a PNG
 * named after the card. Start waits until the game and the card table are ready, then builds the
 * queue of ids from CaptureMode and sets up the card view and the output folder. Update takes the
 * next id only after the previous card has been saved, and once per 101 Update calls it starts
 * SavePng. SavePng waits two seconds, renders, writes the file and sets the flag that lets Update
 * move on. The two share _currentCardId, _lastCardId and _savedInThisFrame.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;
using System.IO;

public class CardCapture : MonoBehaviour
{
    /// <summary>
    /// Each colour mode picks cards by one nQuality value, from 5 for Diamond down to 1 for White,
    /// and leaves out cards whose nUncommon is 2 or 3; SingleCard and AllCards ignore both fields.
    /// </summary>
    public enum CaptureType
    {
        SingleCard,
        AllCards,
        Diamond,
        Gold,
        Silver,
        Black,
        White
    }

    /// <summary>
    /// Cast to int and passed as the third Card constructor argument, so Lv0 to Lv3 become 0 to 3.
    /// </summary>
    public enum CardAdvancedLevelType
    {
        Lv0,
        Lv1,
        Lv2,
        Lv3
    }

    public CaptureType CaptureMode;
    public CardAdvancedLevelType CardAdvancedLevel;

    public int SingleCardId = 1;
    /// <summary>
    /// Pixel size of both the render texture and the saved image.
    /// </summary>
    public int CaptureWidth = 343;
    public int CaptureHeight = 483;
    /// <summary>
    /// Queue of ids still to capture; Update takes them from the front.
    /// </summary>
    private List<int> _CardIds = new List<int>();
    /// <summary>
    /// Both ids start at -1, so a SavePng that runs before any card is shown finds them equal and
    /// writes nothing.
    /// </summary>
    private int _currentCardId = -1;
    private int _lastCardId = -1;

    private UIRemoteCard _remoteCard;
    private bool _updatedInThisFrame = false;
    /// <summary>
    /// Starts true so the first Update with ids queued shows a card at once; it stays false while a
    /// shown card waits for its PNG.
    /// </summary>
    private bool _savedInThisFrame = true;

    private string _cardImagesPath;

    public Camera m_kCamera = null;

    /// <summary>
    /// Counts Update calls, not seconds.
    /// </summary>
    float fTime = 0;

    IEnumerator Start()
    {
        if (Game.Instance() == null)
        {
            gameObject.AddComponent<Game>();
        }

        // Card data and the card factory depend on the game singleton, so nothing is built until
        // it reports initialized.
        while (Game.Instance().IsInitialized == false)
        {
            yield return null;
        }

        // The id queue is read from CSVCard's items, which are complete only once its assets are
        // preloaded.
        while (false == CSVCard.IsAssetPreloaded())
        {
            yield return null;
        }

        switch (CaptureMode)
        {
            case CaptureType.SingleCard:
                {
                    _CardIds.Add(SingleCardId);
                }
                break;
            case CaptureType.AllCards:
                {
                    foreach (var cardPair in CSVCard.Instance().m_kItems)
                    {
                        _CardIds.Add(cardPair.Key);
                    }
                }
                break;
            case CaptureType.Diamond:
                {
                    foreach (var kvp in CSVCard.Instance().m_kItems)
                    {
                        CSVCard.Item cItem = kvp.Value;
                        if (cItem.nQuality == 5 && cItem.nUncommon != 2 && cItem.nUncommon != 3)
                        {
                            _CardIds.Add(kvp.Key);
                        }
                    }
                }
                break;
            case CaptureType.Gold:
                {
                    foreach (var kvp in CSVCard.Instance().m_kItems)
                    {
                        CSVCard.Item cItem = kvp.Value;
                        if (cItem.nQuality == 4 && cItem.nUncommon != 2 && cItem.nUncommon != 3)
                        {
                            _CardIds.Add(kvp.Key);
                        }
                    }
                }
                break;
            case CaptureType.Silver:
                {
                    foreach (var kvp in CSVCard.Instance().m_kItems)
                    {
                        CSVCard.Item cItem = kvp.Value;
                        if (cItem.nQuality == 3 && cItem.nUncommon != 2 && cItem.nUncommon != 3)
                        {
                            _CardIds.Add(kvp.Key);
                        }
                    }
                }
                break;
            case CaptureType.Black:
                {
                    foreach (var kvp in CSVCard.Instance().m_kItems)
                    {
                        CSVCard.Item cItem = kvp.Value;
                        if (cItem.nQuality == 2 && cItem.nUncommon != 2 && cItem.nUncommon != 3)
                        {
                            _CardIds.Add(kvp.Key);
                        }
                    }
                }
                break;
            case CaptureType.White:
                {
                    foreach (var kvp in CSVCard.Instance().m_kItems)
                    {
                        CSVCard.Item cItem = kvp.Value;
                        if (cItem.nQuality == 1 && cItem.nUncommon != 2 && cItem.nUncommon != 3)
                        {
                            _CardIds.Add(kvp.Key);
                        }
                    }
                }
                break;
            default:
                // Reached only by an int cast to CaptureType outside the named values; the queue
                // then stays empty.
                Debug.LogError("Invalid card capture type!");
                break;
        }

        // The queue is filled and the card view is assigned in the same frame with no yield
        // between them, so Update can never take an id before _remoteCard exists.
        _remoteCard = UICardFactory.GetUIRemoteCard();
        _remoteCard.transform.parent = gameObject.transform;
        // Dividing by 0.6 scales the card by about 1.667 on each axis.
        _remoteCard.transform.localScale = Vector3.one / 0.6f;
        _remoteCard.gameObject.SetActive(true);

        // Two folders above the data folder; GetFullPath resolves the ".." parts, and the file
        // name is appended directly after the trailing separator.
        _cardImagesPath = System.IO.Path.GetFullPath(Application.dataPath + "/../../_CardCapture/");

        if (Directory.Exists(_cardImagesPath) == false)
        {
            Directory.CreateDirectory(_cardImagesPath);
        }

        // Moves the capture camera 0.5 units back along its local z axis.
        m_kCamera.gameObject.transform.localPosition += new Vector3(0, 0, -0.5f);

    }

    void Update()
    {
        if (Game.Instance() == null || Game.Instance().IsInitialized == false)
        {
            return;
        }

        // Looked up by name on every frame, so this object is hidden again whenever it reappears
        // and stays out of the captures.
        GameObject go = GameObject.Find("UI_CommandHelper_Prefab(Clone)");
        if (go != null && go.activeSelf == true)
        {
            go.SetActive(false);
        }

        // fTime counts 1, 2, … 101; at 101 it resets and a save starts, so the rate follows
        // frames, not wall time.
        fTime += 1f;
        if (fTime > 100f)
        {
            fTime = 0;

            StartCoroutine("SavePng");
        }

        // Keeps the current card on screen until SavePng has written it.
        if (_savedInThisFrame == false)
        {
            return;
        }

        if (_CardIds.Count > 0)
        {
            _currentCardId = _CardIds[0];
            _CardIds.RemoveAt(0);

            Card card = new Card(_currentCardId, 1, (int)CardAdvancedLevel);
            _remoteCard.SetReomoteCard(card);

            _updatedInThisFrame = true;
            _savedInThisFrame = false;
        }
    }

    void LateUpdate()
    {
       
    }

    /// <summary>
    /// Acts two seconds after it starts, and only if a new card has been shown since the last save;
    /// otherwise it leaves _savedInThisFrame unchanged, so once the queue is empty every later run
    /// does nothing.
    /// </summary>
    IEnumerator SavePng()
    {
        yield return new WaitForSeconds(2.0f);

        if (_lastCardId != _currentCardId)
        {
            _lastCardId = _currentCardId;

            RenderTexture rt = new RenderTexture(CaptureWidth, CaptureHeight, 24);
            // The camera renders into rt once, and making rt active lets ReadPixels copy it into
            // the texture; both are then reset to null so later frames draw to the screen again.
            m_kCamera.targetTexture = rt;
            Texture2D screenShot = new Texture2D(CaptureWidth, CaptureHeight, TextureFormat.RGB24, false);
            m_kCamera.Render();
            RenderTexture.active = rt;
            screenShot.ReadPixels(new Rect(0, 0, CaptureWidth, CaptureHeight), 0, 0);
            m_kCamera.targetTexture = null;
            RenderTexture.active = null;
            GameObject.Destroy(rt);
            byte[] bytes = screenShot.EncodeToPNG();

            string cardName;
            CSVCard.Instance().GetName(_currentCardId, out cardName);
            // Cards that share a name map to the same path, and WriteAllBytes replaces the earlier
            // file.
            string filename = string.Format("{0}{1}.png", _cardImagesPath, cardName);
            File.WriteAllBytes(filename, bytes);

            // Lets the next Update take the following id from the queue.
            _savedInThisFrame = true;
        }
    }

}
