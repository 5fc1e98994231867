/*
 * Turns a child Text named Text into a clickable underlined link. Awake finds the Text. Start lays
 * a copy filled with underscores over it, sized to the text's width, and adds a Button. Its click
 * invokes onBtnClick when that is set.
 */
using System;
using UnityEngine;
using UnityEngine.Events;
using UnityEngine.UI;
using XLua;

[LuaCallCSharp(GenFlag.No)]
public class LinkButton : MonoBehaviour
{
    /// <summary>
    /// Can be assigned any time before a click, because the listener reads it only when clicked.
    /// </summary>
    public Action onBtnClick;

    private Text linkText;

    void Awake()
    {
        linkText = transform.Find("Text").GetComponent<Text>();
    }

    void Start()
    {
        CreateLink(linkText, onButtonClick);
    }

    public void CreateLink(Text text, UnityAction onClickBtn)
    {
        if (text == null)
        {
            return;
        }

        // The clone keeps the Text's font settings, so one underscore is measured with the same
        // font as the text.
        Text underline = Instantiate(text);
        underline.name = "Underline";
        underline.transform.SetParent(text.transform);
        underline.transform.localScale = Vector3.one;

        // Stretches the copy to fill the original's rect exactly.
        RectTransform rt = underline.rectTransform;
        rt.anchoredPosition3D = Vector3.zero;
        rt.offsetMax = Vector2.zero;
        rt.offsetMin = Vector2.zero;
        rt.anchorMax = Vector2.one;
        rt.anchorMin = Vector2.zero;

        underline.text = "_";
        float charWidth = underline.preferredWidth;
        float textWidth = text.preferredWidth;
        // The underscore count is the width ratio rounded; e.g. a 207 px text and a 10 px
        // underscore give 21.
        int charCount = (int)Mathf.Round(textWidth / charWidth);
        // Starts at 1 because the text already holds one underscore; a count of 0 or 1 leaves a
        // single underscore.
        for (int i = 1; i < charCount; i++)
        {
            underline.text += "_";
        }

        // The Button goes on the original text object, so clicks on it reach onButtonClick.
        Button btn = text.gameObject.AddComponent<Button>();
        btn.onClick.AddListener(onClickBtn);
    }

    private void onButtonClick()
    {
        if (onBtnClick != null)
        {
            onBtnClick();
        }
    }
}
