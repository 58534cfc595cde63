/*
 * Tracks earned trophies, shows each one in a popup one at a time, and saves the earned set as a
 * string. BestowAchievement either opens the popup or, if one is already showing, appends the
 * trophy to a fixed queue. When a popup ends, its callback clears _popup and bestows the queue's
 * head, which is then removed from the queue and shown. All state is static, so every instance
 * shares it, and Encode/Decode read and write the same earned-id list that IsBestowed and numGold
 * consult.
 */
using System;
using Boo.Lang;
using Boo.Lang.Runtime;
using UnityScript.Lang;
using Array = UnityScript.Lang.Array;

[Serializable]
public class AchievementManager
{
    [NonSerialized]
    private static AchievementManager _instance;

    [NonSerialized]
    public static string SEPARATOR = "[ACH]";

    /// <summary>
    /// Pending popups in arrival order; slots below _nextAchIndex are filled, and the array has 45
    /// slots.
    /// </summary>
    [NonSerialized]
    private static MetaTrophy[] _nextAch = new MetaTrophy[45];

    [NonSerialized]
    private static int _nextAchIndex;

    [NonSerialized]
    private static AchPopupScreen _popup;

    [NonSerialized]
    private static intArray _achDone = new intArray();

    /// <summary>
    /// Trophies granted since the last ResetNewMedals, without duplicates; getnewMedals hands out
    /// this same array.
    /// </summary>
    [NonSerialized]
    private static Array _newMedals = new Array();

    [NonSerialized]
    private static bool _hasNew;

    public AchievementManager()
    {
    }

    public virtual void ProgressAchievementCheck()
    {
    }

    public virtual void ResetNewMedals()
    {
        while (_newMedals.length > 0)
        {
            _newMedals.shift();
        }
    }

    public virtual void CheckKillAchievement()
    {
        // Thresholds are strict: with 151 kills, TROPHY_1 and TROPHY_2 are requested, and any
        // already granted return early in BestowAchievement.
        if (StatsStatic.getinstance().GetValue(StatsStatic.ID_KILL) > 25)
        {
            BestowAchievement(MetaTrophyEnum.TROPHY_1);
        }
        if (StatsStatic.getinstance().GetValue(StatsStatic.ID_KILL) > 150)
        {
            BestowAchievement(MetaTrophyEnum.TROPHY_2);
        }
        if (StatsStatic.getinstance().GetValue(StatsStatic.ID_KILL) > 400)
        {
            BestowAchievement(MetaTrophyEnum.TROPHY_3);
        }
        if (StatsStatic.getinstance().GetValue(StatsStatic.ID_KILL) > 1000)
        {
            BestowAchievement(MetaTrophyEnum.TROPHY_4);
        }
        if (StatsStatic.getinstance().GetValue(StatsStatic.ID_KILL) > 5000)
        {
            BestowAchievement(MetaTrophyEnum.TROPHY_5);
        }
    }

    public virtual void BestowAchievement(MetaTrophy metaAch)
    {
        int queueIndex = IndexInQueue(metaAch);
        // A trophy already done or queued is skipped, except when it sits at the queue head (index
        // 0); this is how CheckForNextPopup gets the head shown after the previous popup closes.
        if (IsBestowed(metaAch) && queueIndex != 0)
        {
            return;
        }
        // Drops the trophy from the queue, if present, before showing or re-queuing it, so it is
        // never listed twice.
        RemoveTrophy(metaAch, 0);
        if (_popup == null)
        {
            _popup = ScreenManager.getinstance().ShowScreen(SK_ScreenFactory.ID_ACHIEVEMENT_POPUP_SCREEN, false, true) as AchPopupScreen;
            // The callback runs onEndAchPopup when this popup finishes, which chains to the next
            // queued trophy. The external achievement service is told only at display time, so a
            // queued trophy reaches it when its own popup opens.
            _popup.ShowAch(metaAch, new Callback(new PopupEndCallable(this), this, null));
            if (metaAch.externalAch != null)
            {
                ExternalAPIManager.getachievementAPI().bestowAchievement(metaAch.externalAch);
            }
        }
        else
        {
            _nextAch[_nextAchIndex] = metaAch;
            _nextAchIndex++;
        }
        // The id is recorded at once even when only queued, so IsBestowed and Encode count it
        // before its popup is shown.
        _achDone.AddIfNotIn(metaAch.id);
        Utils.AddInArrayIfNotIn(_newMedals, metaAch);
        // Only these three trophies raise the hasNew flag; it stays set until sethasNew(false).
        if (metaAch.id == MetaTrophyEnum.TROPHY_6.id || metaAch.id == MetaTrophyEnum.TROPHY_7.id || metaAch.id == MetaTrophyEnum.TROPHY_8.id)
        {
            _hasNew = true;
        }
    }

    private int IndexInQueue(MetaTrophy trophy)
    {
        for (int i = 0; i < _nextAchIndex; i++)
        {
            if (_nextAch[i] == trophy)
            {
                return i;
            }
        }
        return -1;
    }

    private void RemoveTrophy(MetaTrophy elem, int startIndex)
    {
        bool found = false;
        int i = startIndex;
        // Once the element is found, each later slot is shifted one left. For example, queue
        // [A,B,C] with A removed becomes [B,C]; the last slot is nulled and the count drops to 2.
        for (; i < _nextAch.Length - 1; i++)
        {
            if (!found && _nextAch[i] == elem)
            {
                found = true;
            }
            if (found)
            {
                _nextAch[i] = _nextAch[i + 1];
            }
        }
        if (found)
        {
            _nextAch[i] = null;
            _nextAchIndex--;
        }
    }

    public virtual bool IsBestowed(MetaTrophy metaAch)
    {
        // Counts a trophy as bestowed if its id is in the earned list or it is still waiting in
        // the popup queue.
        return _achDone.Contains(metaAch.id) || IndexInQueue(metaAch) != -1;
    }

    private void CheckForNextPopup()
    {
        if (_nextAchIndex > 0)
        {
            BestowAchievement(_nextAch[0]);
        }
    }

    private void onEndAchPopup()
    {
        _popup = null;
        CheckForNextPopup();
    }

    public virtual string Encode()
    {
        // Ids are joined with SEPARATOR and no trailing separator, so ids 3 and 7 give "3[ACH]7";
        // an empty list gives the empty string.
        if (_achDone.length <= 0)
        {
            return string.Empty;
        }
        string result = string.Empty;
        for (int i = 0; i < _achDone.length; i++)
        {
            if (i >= _achDone.length - 1)
            {
                result = result + _achDone.vectorArray[i] + string.Empty;
            }
            else
            {
                result = result + _achDone.vectorArray[i] + SEPARATOR;
            }
        }
        return result;
    }

    public virtual void Decode(string s)
    {
        // Replaces the earned list rather than merging; null or empty input leaves it empty. Each
        // part is parsed as a float and truncated to int, so "7" becomes 7.
        _achDone.Clear();
        if (string.IsNullOrEmpty(s))
        {
            return;
        }
        Array parts = FlashUtils.mySplit(s, SEPARATOR);
        while (parts.length > 0)
        {
            string part = (string)RuntimeServices.Coerce(parts.shift(), typeof(string));
            int id = (int)FlashUtils.myParseFloat(part);
            _achDone.push(id);
        }
    }

    public virtual void RebestowAllExternalAchievement()
    {
    }

    public virtual int numBestowed
    {
        get { return _achDone.length; }
    }

    public static AchievementManager getinstance()
    {
        if (_instance == null)
        {
            _instance = new AchievementManager();
        }
        return _instance;
    }

    public virtual int numGold
    {
        get
        {
            int total = 0;
            // Sums the gold value of every trophy counted by IsBestowed, including ones still
            // queued for display.
            MetaTrophyArray trophies = MetaTrophyEnum.getallTrophies();
            for (int i = 0; i < trophies.length; i++)
            {
                MetaTrophy trophy = trophies.vectorArray[i];
                if (IsBestowed(trophy))
                {
                    total += trophy.numGold;
                }
            }
            return total;
        }
    }

    public virtual void Clear()
    {
        // Empties only the earned-id list; the popup queue and new-medal list are left as they
        // are.
        while (_achDone.length > 0)
        {
            _achDone.shift();
        }
    }

    public static bool gethasNew()
    {
        return _hasNew;
    }

    public static void sethasNew(bool value)
    {
        _hasNew = value;
    }

    public static Array getnewMedals()
    {
        return _newMedals;
    }

    /// <summary>
    /// Adapts onEndAchPopup to the ICallable interface used by Callback; its arguments are ignored
    /// and it returns null.
    /// </summary>
    private sealed class PopupEndCallable : ICallable
    {
        private readonly AchievementManager _owner;

        public PopupEndCallable(AchievementManager owner)
        {
            _owner = owner;
        }

        public object Call(object[] args)
        {
            _owner.onEndAchPopup();
            return null;
        }
    }
}
