/*
 * Shows the level-select pages as three stacked panels that slide vertically with TweenPosition,
 * between y = 1200 (off screen) and y = 0 (shown). next and back change the page counter, start
 * the slides through SetPage, and restyle the navigation buttons through SetBack and SetNext.
 * isBusy blocks new page changes until the EndTween callback runs. EndTween also records in p1E to
 * p3E which page now rests on screen, and SetPage reads these flags to decide which panel to slide
 * out. InitLevels prepares the panel for a theme by returning to page 1, setting how many pages
 * can be reached and showing or hiding the buttons for levels 21 to 30.
 */
using UnityEngine;

public class lvPanel : MonoBehaviour {

    private GameObject p1;
    private GameObject p2;
    private GameObject p3;

    /// <summary>
    /// Current page, 1-based, kept within 1..limitPage by next and back.
    /// </summary>
    private int page = 1;
    /// <summary>
    /// Highest page reachable with next; InitLevels sets it to 3 for themes 1 and 2 and to 2 for
    /// theme 3.
    /// </summary>
    private int limitPage = 3;
    /// <summary>
    /// Set when a page change starts and cleared only in EndTween, so clicks during a slide are
    /// ignored rather than starting overlapping tweens.
    /// </summary>
    private bool isBusy = false;

    /// <summary>
    /// These flags mark the page that is resting on screen. They change only when a slide finishes,
    /// so SetPage still sees the outgoing page.
    /// </summary>
    private bool p1E;
    private bool p2E;
    private bool p3E;

    private GameObject lv_21;
    private GameObject lv_22;
    private GameObject lv_23;
    private GameObject lv_24;
    private GameObject lv_25;
    private GameObject lv_26;
    private GameObject lv_27;
    private GameObject lv_28;
    private GameObject lv_29;
    private GameObject lv_30;
    
    
    /// <summary>
    /// GameObject.Find returns only active objects, so the pages and level buttons must be active
    /// when Start runs, or these fields stay null and later calls throw.
    /// </summary>
    void Start()
    {
         p1 = GameObject.Find("page1");
         p2 = GameObject.Find("page2");
         p3 = GameObject.Find("page3");

        p1E = true;
         p2E = false;
         p3E = false;
         
        lv_21 = GameObject.Find("lv_21");
        lv_22 = GameObject.Find("lv_22");
        lv_23 = GameObject.Find("lv_23");
        lv_24 = GameObject.Find("lv_24");
        lv_25 = GameObject.Find("lv_25");
        lv_26 = GameObject.Find("lv_26");
        lv_27 = GameObject.Find("lv_27");
        lv_28 = GameObject.Find("lv_28");
        lv_29 = GameObject.Find("lv_29");
        lv_30 = GameObject.Find("lv_30");

        SetBack(false);
    }
    void Reset()
    {
        // SetPage(1) runs before the flags are cleared, so it still knows which page to slide out.
        // The flags are then set directly instead of waiting for EndTween.
        SetPage(1);

        page = 1;
        
        p1E = true;
        p2E = false;
        p3E = false;

        GameObject _back = GameObject.Find("sellBack");
        UIImageButton _backUI = _back.GetComponent<UIImageButton>();
        GameObject _next = GameObject.Find("sellNext");
        UIImageButton _nextUI = _next.GetComponent<UIImageButton>();

        // The buttons are disabled while their sprite names change and then enabled again, so they
        // pick up the new sprites.
        _backUI.enabled = false;
        _nextUI.enabled = false;

        _backUI.normalSprite = "lsNavigation_disable";
        _backUI.hoverSprite = "lsNavigation_disable";
        _backUI.pressedSprite = "lsNavigation_disable";
        _nextUI.normalSprite = "lsNavigation_norm";
        _nextUI.pressedSprite = "lsNavigation_norm";
        _nextUI.hoverSprite = "lsNavigation_click";


        _backUI.enabled = true;
        _nextUI.enabled = true;
    }
    /// <summary>
    /// Named as the TweenPosition finish callback in SetPage. It commits the page that slid in as
    /// the shown one and ends the busy state.
    /// </summary>
    void EndTween()
    {
        switch (page)
        {
            case 1:
                p1E = true;
                p2E = false;
                p3E = false;
                break;
            case 2:
                p1E = false;
                p2E = true;
                p3E = false;
                break;
            case 3:
                p1E = false;
                p2E = false;
                p3E = true;
                break;
        }
        

        isBusy = false;
        
    }
    /// <summary>
    /// The page moves only when no slide is running and page &lt; limitPage. The button styling
    /// below runs on every click, even an ignored one. For example, with limitPage 2, one next from
    /// page 1 reaches page 2, which makes next look disabled and back look enabled.
    /// </summary>
    void next()
    {
        if (!isBusy && page < limitPage)
        {
            isBusy = true;
            page++;
            SetPage(page);
        }

        if (page == 1)
        {
            SetBack(false);
        }
        else
        {
            SetBack(true);
        }
        
        if (page == limitPage)
        {
            SetNext(false);
        }
        else
        {
            SetNext(true);
        }
    }
    /// <summary>
    /// The mirror of next: the page moves down only when idle and above 1, then both buttons are
    /// restyled for the resulting page.
    /// </summary>
    void back()
    {
        if (!isBusy && page > 1)
        {
            isBusy = true;
            page--;
            SetPage(page);
        }

        if (page == 1)
        {
            SetBack(false);
        }
        else
        {
            SetBack(true);
        }

        if (page == limitPage)
        {
            SetNext(false);
        }
        else
        {
            SetNext(true);
        }
       
    }

    /// <summary>
    /// Page 1 and page 2 slide in from 1200 to 0 and slide out whichever other panel is flagged as
    /// shown. Page 3 moves only panels 2 and 3, because next reaches page 3 only from page 2. In
    /// case 3 the finish callback sits on panel 2's outgoing slide, not on panel 3's incoming one.
    /// </summary>
    void SetPage(int no)
    {
        switch (no)
        {
            case 1:
            {
                TweenPosition _tp1 = p1.GetComponent<TweenPosition>();
                _tp1.from = new Vector3(0, 1200, 0);
                _tp1.to = new Vector3(0, 0, 0);
                _tp1.Reset();
                _tp1.Play(true);
                _tp1.callWhenFinished = "EndTween";

                if (p3E)
                {
                    TweenPosition _tp3 = p3.GetComponent<TweenPosition>();
                    _tp3.from = new Vector3(0, 0, 0);
                    _tp3.to = new Vector3(0, 1200, 0);
                    _tp3.Reset();
                    _tp3.Play(true);
                }
                if (p2E)
                {
                    TweenPosition _tp2 = p2.GetComponent<TweenPosition>();
                    _tp2.from = new Vector3(0, 0, 0);
                    _tp2.to = new Vector3(0, 1200, 0);
                    _tp2.Reset();
                    _tp2.Play(true);
                }
                
                break;
            }
            case 2:
            {
                if (p1E)
                {
                    TweenPosition _tp1 = p1.GetComponent<TweenPosition>();
                    _tp1.from = new Vector3(0, 0, 0);
                    _tp1.to = new Vector3(0, 1200, 0);
                    _tp1.Reset();
                    _tp1.Play(true);
                }
                
                TweenPosition _tp2 = p2.GetComponent<TweenPosition>();
                _tp2.from = new Vector3(0, 1200, 0);
                _tp2.to = new Vector3(0, 0, 0);
                _tp2.callWhenFinished = "EndTween";
                _tp2.Reset();
                _tp2.Play(true);

                if (p3E)
                {
                    TweenPosition _tp3 = p3.GetComponent<TweenPosition>();
                    _tp3.from = new Vector3(0, 0, 0);
                    // Panel 3 leaves toward y = 1000 here, while every other outgoing slide uses
                    // 1200.
                    _tp3.to = new Vector3(0, 1000, 0);
                    _tp3.Reset();
                    _tp3.Play(true);
                }
                break;
            }
            case 3:
                
                TweenPosition _tp2n = p2.GetComponent<TweenPosition>();
                _tp2n.from = new Vector3(0, 0, 0);
                _tp2n.to = new Vector3(0, 1200, 0);
                _tp2n.callWhenFinished = "EndTween";
                _tp2n.Reset();
                _tp2n.Play(true);


                TweenPosition _tp3n = p3.GetComponent<TweenPosition>();
                _tp3n.from = new Vector3(0, 1200, 0);
                _tp3n.to = new Vector3(0, 0, 0);
                _tp3n.Reset();
                _tp3n.Play(true);

                break;

        }
    }
    /// <summary>
    /// Start must already have cached the page and level objects. Theme 1 shows levels 21 to 30
    /// over three pages. Theme 2 shows only 21 to 25. Theme 3 hides all ten and allows only two
    /// pages. A theme outside 1..3 keeps the previous limitPage and button visibility.
    /// </summary>
    public void InitLevels(int thema)
    {
        Reset();
        switch (thema)
        {
                case 1:
                limitPage = 3;
                lv_21.SetActive(true);
                lv_22.SetActive(true);
                lv_23.SetActive(true);
                lv_24.SetActive(true);
                lv_25.SetActive(true);
                lv_26.SetActive(true);
                lv_27.SetActive(true);
                lv_28.SetActive(true);
                lv_29.SetActive(true);
                lv_30.SetActive(true);
                break;
            case 2:
                limitPage = 3;
                
                lv_21.SetActive(true);
                lv_22.SetActive(true);
                lv_23.SetActive(true);
                lv_24.SetActive(true);
                lv_25.SetActive(true);
                lv_26.SetActive(false);
                lv_27.SetActive(false);
                lv_28.SetActive(false);
                lv_29.SetActive(false);
                lv_30.SetActive(false);
                break;

            case 3:
                limitPage = 2;
                
                lv_21.SetActive(false);
                lv_22.SetActive(false);
                lv_23.SetActive(false);
                lv_24.SetActive(false);
                lv_25.SetActive(false);
                lv_26.SetActive(false);
                lv_27.SetActive(false);
                lv_28.SetActive(false);
                lv_29.SetActive(false);
                lv_30.SetActive(false);
                break;
        }
    }
    
    /// <summary>
    /// Styles the back button as enabled or disabled. It swaps sprites only; the button stays
    /// enabled either way, and back relies on its own page check.
    /// </summary>
    void SetBack(bool enb)
    {
        GameObject _back = GameObject.Find("sellBack");
        UIImageButton _backUI = _back.GetComponent<UIImageButton>();


        _backUI.enabled = false;
        if (!enb)
        {
            _backUI.normalSprite = "lsNavigation_disable";
            _backUI.hoverSprite = "lsNavigation_disable";
            _backUI.pressedSprite = "lsNavigation_disable";
        }
        else
        {
            _backUI.normalSprite = "lsNavigation_norm";
            _backUI.pressedSprite = "lsNavigation_norm";
            _backUI.hoverSprite = "lsNavigation_click";
        }


        _backUI.enabled = true;
    }
    
    /// <summary>
    /// Styles the next button the same way as SetBack; next enforces limitPage itself.
    /// </summary>
    void SetNext(bool enb)
    {
        GameObject _next = GameObject.Find("sellNext");
        UIImageButton _nextUI = _next.GetComponent<UIImageButton>();

        _nextUI.enabled = false;
        if (!enb)
        {
            _nextUI.normalSprite = "lsNavigation_disable";
            _nextUI.hoverSprite = "lsNavigation_disable";
            _nextUI.pressedSprite = "lsNavigation_disable";
        }
        else
        {
            _nextUI.normalSprite = "lsNavigation_norm";
            _nextUI.pressedSprite = "lsNavigation_norm";
            _nextUI.hoverSprite = "lsNavigation_click";
        }
        _nextUI.enabled = true;
    }

}
