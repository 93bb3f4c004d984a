/*
 * Holds every translated UI string in a table with one row per language and one column per text,
 * and pushes the current language's texts onto the main menu labels. The int constants are column
 * indexes into LNG_TABLE, so each constant must match the position of its text in every row.
 * RefreshLanguage reads the chosen row from the saved "LANG" preference and writes seven of those
 * columns to labels it finds by object name.
 */
using UnityEngine;

public static class LNG
{
    public const int START = 0;
    public const int SETTING = 1;
    public const int SOUND = 2;
    public const int CONTROL = 3;
    public const int THEMA = 4;
    public const int LEVEL = 5;
    public const int LANGUAGE = 6;
    public const int SUCCEED = 7;
    public const int BUY_THEMA2 = 8;
    public const int BUY_THEMA3= 9;
    public const int OPENTHEMA = 10;
    public const int ENDTHEMA = 11;
    public const int STAR = 13;
    public const int LEVEL_LNG = 12;
    public const int CRASH = 14;
    public const int PAUSE = 15;
    public const int THM2_INFO = 16;
    public const int THM3_INFO = 17;
    public const int RATEUS = 18;
    public const int OR_POPUP = 19;
    public const int BUY_THEMA3_ALT = 20;
    public const int RATE_INFO = 21;
    public const int RATENO = 22;
    public const int MOREGAME = 23;

         /// <summary>
         /// Row 0 holds English and row 1 a second language; both rows have 24 columns, indexes 0
         /// to 23, in the same order as the constants above.
         /// </summary>
         public static string[,] LNG_TABLE ={{"START","SETTING","SOUND","CONTROL","THEMA","LEVEL","LANGUAGE","! SUCCEED !","BUY 0.99$","BUY\r\n     1.99$", "OPENED A NEW THEMA !", "END THEMA !","Level","Star", "CRASH", "PAUSE", "COLLECT 50 STARS\r\nTO UNLOCK\r\nGOKART THEME","COLLECT 130 STARS\r\nTO UNLOCK\r\nFORKLIFT THEME", "RATE US", "- OR -" ,"BUY 1.99$", "YOU CAN UNLOCK\r\nGOKART THEME\r\nBY RATING US", "EXIT", "MORE"},
                 {"BASLAT","AYARLAR","SES","KONTROL","TEMA","BOLUM","DIL","! BASARDIN !","SATIN AL 0.99$","SATIN AL\r\n     1.99$","YENI TEMA ACILDI !", "TEMA SONU !","Bolum", "Yildiz", "KAZA", "DURAKLAT", "GOKART TEMASI\r\nICIN 50 YILDIZ\r\nTOPLAMALISINIZ", "FORKLIFT TEMASI\r\nICIN 130 YILDIZ\r\nTOPLAMALISINIZ", "OY VERIN", "- VEYA -", "SATIN AL 1.99$", "OY VEREREK GOKART\r\nTEMASINI ACABILIRSINIZ", "KAPAT", "DIGER"}};
        

    public static void RefreshLanguage()
    {
        // The language index saved under "LANG" selects the table row; 0 is used when nothing is
        // saved.
        int lang = PlayerPrefs.GetInt("LANG", 0);
        
        // The catch swallows any exception, such as a missing label object or a language index
        // outside 0..1, and skips the updates after the failing one. For example, if "sound_label"
        // is absent, the two labels before it are updated and the rest are not.
        try
        {
            GameObject.Find("lbStart").GetComponent<UILabel>().text = LNG_TABLE[lang, START];
            GameObject.Find("lbSetting").GetComponent<UILabel>().text = LNG_TABLE[lang, SETTING];
            GameObject.Find("sound_label").GetComponent<UILabel>().text = LNG_TABLE[lang, SOUND];
            GameObject.Find("language_label").GetComponent<UILabel>().text = LNG_TABLE[lang, LANGUAGE];
            GameObject.Find("controls_label").GetComponent<UILabel>().text = LNG_TABLE[lang, CONTROL];
            GameObject.Find("lbBuy_thema2").GetComponent<UILabel>().text = LNG_TABLE[lang, BUY_THEMA2];
            GameObject.Find("lbBuy_thema3").GetComponent<UILabel>().text = LNG_TABLE[lang, BUY_THEMA3];
        }catch{
                
        }
    }

}
