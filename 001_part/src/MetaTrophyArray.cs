/// <summary>
/// Growable array of MetaTrophy references with list and queue helpers. Items live in vectorArray
/// from index 0 up to length, and the array is created lazily with START_UNIT slots. It grows by
/// STEP_UNIT as soon as it fills, so after each add at least one slot past length is free. Removals
/// shift later items left and null the slot they vacate.
/// </summary>
[System.Serializable]
public class MetaTrophyArray {
    public MetaTrophyArray() {
        START_UNIT = 10;
        STEP_UNIT = 10;
    }
    public int START_UNIT;
    public int STEP_UNIT;
    public MetaTrophy[] vectorArray;
    public int length;
    public virtual void AddObject(MetaTrophy obj) {
        if (Boo.Lang.Runtime.RuntimeServices.op_Equality((System.Array) vectorArray, (System.Array) null)) vectorArray = new MetaTrophy[START_UNIT];
        vectorArray[length] = obj;
        length += 1;
        // Grows as soon as the last slot is used: with 10 slots, the tenth add makes length 10 and
        // copies everything into 20 slots, so vectorArray[length] stays valid for the next add.
        if (length >= UnityScript.Lang.Extensions.get_length((System.Array) vectorArray)) {
            MetaTrophy[] grown = new MetaTrophy[UnityScript.Lang.Extensions.get_length((System.Array) vectorArray) + STEP_UNIT];
            for (int i = 0; i < UnityScript.Lang.Extensions.get_length((System.Array) vectorArray); i += 1) {
                grown[i] = vectorArray[i];
            }
            vectorArray = grown;
        }
    }
    public virtual void RemoveObject(MetaTrophy obj) {
        bool found = false;
        int i = 0;
        for (; i < length; i++) {
            if (!found && Boo.Lang.Runtime.RuntimeServices.EqualityOperator((object) vectorArray[i], (object) obj)) found = true;
            // From the match onward, each slot takes its successor; reading i + 1 at the last item
            // uses the free slot past length.
            if (found) vectorArray[i] = vectorArray[i + 1];
        }
        // Only the first match is removed; any duplicates after it stay in place.
        if (found) {
            vectorArray[i] = null;
            length--;
        } else UnityEngine.Debug.Log((object) "WARNING :: MetaTrophyArray::RemoveObject :: Object not found not found");
    }
    public virtual void RemoveAt(int index) {
        int i = 0;
        for (i = index; i < length - 1; i++) vectorArray[i] = vectorArray[i + 1];
        vectorArray[i] = null;
        length--;
    }
    public virtual int GetIndex(MetaTrophy obj) {
        int i = 0;
        for (; i < length; i++) if (Boo.Lang.Runtime.RuntimeServices.EqualityOperator((object) vectorArray[i], (object) obj)) return i;
        return -1;
    }
    public virtual bool Contains(MetaTrophy c) {
        int i = 0;
        for (; i < length; i++) if (Boo.Lang.Runtime.RuntimeServices.EqualityOperator((object) vectorArray[i], (object) c)) return true;
        return false;
    }
    public virtual void Clear() {
        for (int i = 0; i < length; i += 1) {
            vectorArray[i] = null;
        }
        length = 0;
    }
    public virtual void AddIfNotIn(MetaTrophy obj) {
        if (Contains(obj)) return;
        AddObject(obj);
    }
    /// <summary>
    /// Adds the item exactly like AddObject but returns null, not the item.
    /// </summary>
    public virtual MetaTrophy push(MetaTrophy o) {
        AddObject(o);
        return null;
    }
    /// <summary>
    /// Removes and returns the first item, shifting the rest left by one.
    /// </summary>
    public virtual MetaTrophy shift() {
        MetaTrophy returnObj = vectorArray[0];
        int i = 0;
        for (i = 0; i < length - 1; i += 1) {
            vectorArray[i] = vectorArray[i + 1];
        }
        vectorArray[i] = null;
        length--;
        return returnObj;
    }
    public virtual MetaTrophy pop() {
        // Returns null on an empty array and leaves length unchanged.
        if (length <= 0) return null;
        length--;
        MetaTrophy o = vectorArray[length];
        vectorArray[length] = null;
        return o;
    }
}
