/*
 * Fetches a remote text response in a coroutine and parses the current month and day from it;
 * callers start GetBeiJingTime, then poll GetMonth and GetDay, which read zero until parsing has
 * run.
 */
using UnityEngine;
using System.Collections;
using System;

public class NetTime : MonoBehaviour
{
    enum Area
    {
        Beijin
    }

    Area _curArea;

    WWW _www;
    string _beiJingTimeURL;

    int _month;
    int _day;

    void Awake()
    {
         _beiJingTimeURL = "http://www.beijing-time.org/time15.asp";

    }
    void SplitString(WWW www_)
    {
        switch (_curArea)
        {
            case Area.Beijin:
                SplitStringByBeiJingTime(www_);
                break;
        }
    }

    void SplitStringByBeiJingTime(WWW www_)
    {
        // Expects semicolon-separated key=value fields; the third and fourth fields hold month and
        // day, each parsed from the text after '='.
        string[] strTmp = www_.text.Split(';');
        _month = int.Parse(strTmp[2].Split('=')[1]);
        _day = int.Parse(strTmp[3].Split('=')[1]);
    
    }

    public void GetBeiJingTime()
    {
        _curArea = Area.Beijin;

        _month = 0;
        _day = 0;
        StartCoroutine(StartGetTime(_beiJingTimeURL));
    }

    public int GetMonth()
    {
        return _month;
    }

    public int GetDay()
    {
        return _day;
    }

    IEnumerator StartGetTime(string _beiJingTimeURL)
    {
		
        _www = new WWW(_beiJingTimeURL);
        while (!_www.isDone)
        {
            yield return _www;
            SplitString(_www);
        }
    }
}
