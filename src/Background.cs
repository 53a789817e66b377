/*
 * Fills a TextMesh with random letters and digits to form a text backdrop. In string mode, each
 * time speed seconds pass, a new line of size random symbols is appended, and the oldest
 * characters are cut once the text is longer than maxLength. Otherwise the text is rebuilt every
 * frame from the Row array. It is read column by column, so output line j is made from character j
 * of each row.
 */
using UnityEngine;

public class Background : MonoBehaviour {
    public int size = 200;
    public float speed = 1f;
    public int maxLength = 1000;
    private float lastTimeUpdated;
    private TextMesh tmesh;
    public bool stringMode;

    /// <summary>
    /// Every entry passes char.IsLetterOrDigit, so GetSymbol returns on its first draw.
    /// </summary>
    private char[] chars = "abcdefghijkmnopqrstuvwxyzABCDEFGHJKLMNOPQRSTUVWXYZ0123456789".ToCharArray();
    private string message;
    private int length;
    private Row[] rows;

    // Use this for initialization
    void Start () {
        tmesh = GetComponent<TextMesh>();
        rows = new Row[size];
        for(int i = 0; i < rows.Length; i ++){
            rows[i] = new Row(maxLength);
        }
    }
    
    // Update is called once per frame
    void Update () {
        if(stringMode){
            if(Time.timeSinceLevelLoad > lastTimeUpdated+speed){
                message += GenerateRow() + "\n";
                length = message.Length;
                tmesh.text = message;
                // The cut runs after tmesh.text is set, so the next update shows the trimmed text.
                // With maxLength 1000 and length 1201, the first 201 characters are dropped.
                if(length > maxLength){
                    message = CutOffLeft(message,length - maxLength);
                }
                lastTimeUpdated = Time.timeSinceLevelLoad;
            }
        }
        else {
            message = string.Empty;
            // There are as many output lines as rows. A row shorter than j + 1 adds nothing to
            // line j.
            for(int j = 0; j < rows.Length; j ++){
                for(int i = 0; i < rows.Length; i ++){
                    rows[i].Update(Time.timeSinceLevelLoad);

                    if(rows[i].message.Length > j)
                        message += rows[i].message[j];
                }
                message += "\n";
            }
            tmesh.text = message;
        }
    }

    /// <summary>
    /// count must lie between 0 and str.Length, or the string constructor throws.
    /// </summary>
    string CutOffLeft(string str, int count) {
        return new string(str.ToCharArray(), count, str.Length - count);
    }


    string GenerateGrid(){
        for(int i = 0; i < size; i ++){

        }
        return string.Empty;
    }

    string GenerateRow(){
        string ret = string.Empty;
        for(int i= 0; i < size; i ++){
            ret += GetSymbol();
        }
        return ret;
    }

    string GetSymbol(){
        char symb = chars[Random.Range(0, chars.Length)];
        if(char.IsLetterOrDigit(symb))
            return symb.ToString();

        return GetSymbol();
    }


}
