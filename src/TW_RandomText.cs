/*
 * Gives a UI Text a scramble-reveal effect: on start it captures the text and blanks it, then it
 * shows the real characters up to charIndex followed by random characters from the chosen set.
 * Each Update in which start is set launches one coroutine, which clears start, draws a frame,
 * waits 0.01 seconds, may advance charIndex and then sets start again, so only one frame is
 * pending at a time. Line breaks in the original are written back over the random tail so that
 * lines keep their place.
 */
using System;
using UnityEngine;
using UnityEngine.UI;
using System.Linq;
using System.Collections;
using System.Collections.Generic;

public class TW_RandomText : MonoBehaviour
{
    /// <summary>
    /// A single generator is shared by every instance of the component.
    /// </summary>
    static System.Random random = new System.Random();
    static string
        lowerCase = "abcdefghijklmnopqrstuvwxyz",
        upperCase = "ABCDEFGHIJKLMNOPQRSTUVWXYZ",
        lowerupperCase = "abcdefghijklmnopqrstuvwxyzABCDEFGHIJKLMNOPQRSTUVWXYZ",
        digits = "0123456789",
        symbols = "#@$^*?~&",
        all = "abcdefghijklmnopqrstuvwxyzABCDEFGHIJKLMNOPQRSTUVWXYZ0123456789#@$^*?~&";

    public enum RandomCharsType { LowerCase, UpperCase, LowerUpperCase, Digits, Symbols, All }
    public RandomCharsType Charstype;

    public bool LaunchOnStart = true;


    public string ORIGINAL_TEXT; // text from Text
    float time;
    int charIndex;
    bool start;
    public int timeOut = 1;

    List<int> n_l_list; // лист позиций для вставки новой строки

    void Start()
    {
        ORIGINAL_TEXT = gameObject.GetComponent<Text>().text;
        gameObject.GetComponent<Text>().text = string.Empty;
        if (LaunchOnStart) StartTypewriter();
    }

    void Update()
    {
        if (start) NewLineCheck(ORIGINAL_TEXT);
    }
    public void StartTypewriter()
    {
        start = true;
        charIndex = 0;
        time = 0;
    }
    /// <summary>
    /// The next frame shows all but the last character, and the following advances complete the
    /// text and end the effect.
    /// </summary>
    public void SkipTypewriter() // Пропуск рандомизации
    {
        charIndex = ORIGINAL_TEXT.Length - 1;
    }
    void NewLineCheck(string S)
    {
        if (S.Contains("\n")) StartCoroutine(MakeRandomTextWithNewLine(S, MakeList(S)));
        else StartCoroutine(MakeRandomText(S));
    }
    IEnumerator MakeRandomText(string ORIGINAL) //итерация для случайного текста
    {
        start = false;
        // Frames continue until charIndex passes Length. At charIndex equal to Length the full
        // original is shown, and the advance to Length + 1 stops the loop because start stays
        // false.
        if (charIndex != ORIGINAL.Length + 1)
        {
            string chars = GetCharsType(Charstype); // выбор типа вывода текста
            // Draws one random character from the chosen set for each position of the original.
            // For example, with Digits and "Hi!" it might give "482".
            var randomString = new string(Enumerable.Repeat(chars, ORIGINAL.Length) // подставляем тип
                                                 .Select(s => s[random.Next(s.Length)])// случайности
                                                 .ToArray());
            // Joining the real prefix to the random tail keeps the length constant: with charIndex
            // 1, "Hi!" and "482" give "H82".
            gameObject.GetComponent<Text>().text = ORIGINAL.Substring(0, charIndex) + randomString.Substring(charIndex);  // основные строки :D
            time++; 
            yield return new WaitForSeconds(0.01f);
            CharIndexPlus();
            start = true;
        }
    }
    IEnumerator MakeRandomTextWithNewLine(string ORIGINAL, List<int> List) //итерация для случайного текста
    {
        start = false;
        if (charIndex != ORIGINAL.Length + 1)
        {
            string chars = GetCharsType(Charstype); // выбор типа вывода текста
            var randomString = new string(Enumerable.Repeat(chars, ORIGINAL.Length) // подставляем тип
                                                 .Select(s => s[random.Next(s.Length)])// случайности
                                                 .ToArray());
            string TEXT = ORIGINAL.Substring(0, charIndex) + randomString.Substring(charIndex);
            TEXT = InsertNewLine(TEXT, List); // добавляем перенос строки.
            gameObject.GetComponent<Text>().text = TEXT;  // основные строки :D
            time++;
            yield return new WaitForSeconds(0.01f);
            CharIndexPlus();
            start = true;
        }
    }
    /// <summary>
    /// Collects the index of every newline in the original; the list is rebuilt on every frame.
    /// </summary>
    List<int> MakeList(string S)
    {
        n_l_list = new List<int>();
        for (int a = 0; a < S.Length; a++)
        {
            if (S[a] == '\n') n_l_list.Add(a);
        }
        return n_l_list;
    }
    string InsertNewLine(string _TEXT, List<int> _List)
    {
        for (int a = 0; a < _List.Count; a++)
        {
            // Only breaks at or after the index replace their random character; earlier ones are
            // already in the revealed prefix.
            if (charIndex - 1 < _List[a]) _TEXT = _TEXT.Remove(_List[a], 1).Insert(_List[a], "\n");
        }
        return _TEXT;
    }
    string GetCharsType(RandomCharsType T)
    {
        string S = string.Empty;
        if (T == RandomCharsType.LowerCase) S = lowerCase;
        if (T == RandomCharsType.UpperCase) S = upperCase;
        if (T == RandomCharsType.LowerUpperCase) S = lowerupperCase;
        if (T == RandomCharsType.Digits) S = digits;
        if (T == RandomCharsType.Symbols) S = symbols;
        if (T == RandomCharsType.All) S = all;
        return S;
    }
    /// <summary>
    /// time counts frames since the last advance. With timeOut 1 each frame reveals one more
    /// character, and with 3 one character appears every third frame.
    /// </summary>
    void CharIndexPlus()
    {
        if (time == timeOut) // контроль счетчика времени и вычитания
        {
            time = 0;
            charIndex++;
        }
    }
}
