/// <summary>
/// Keeps right and wrong answer counts for five kinds of question, chosen by an index from 0 to 4
/// (note, scale, chord, rhythm, melody), plus a running pair of counts. addScore adds one to a
/// count, getScore reads a count back, clearScore resets one kind together with the running pair,
/// and clearTmp resets only the running pair. Callers must use the same index in all three so the
/// counts line up.
/// </summary>
public class Score
{
    private int note_right; // 単音 正解回数
    private int note_wrong; // 単音 不正解回数
    private int scale_right; // スケール 正解回数
    private int scale_wrong; // スケール 不正解回数
    private int chord_right; // 和音 正解回数
    private int chord_wrong; // 和音 不正解回数
    private int risum_right; // リズム 正解回数
    private int risum_wrong; // リズム 不正解回数
    private int melody_right; // メロディ 正解回数
    private int melody_wrong; // メロディ 不正解回数

    /// <summary>
    /// Running pair shared by all kinds: addScore increments it for any index, even one outside 0
    /// to 4, and getScore returns it for any index other than 0 to 4.
    /// </summary>
    private int tmp_right; // 一時データ 正解回数
    private int tmp_wrong; // 一時データ 不正解回数

    public Score(){
        note_right = 0;
        note_wrong = 0;
        scale_right = 0;
        scale_wrong = 0;
        chord_right = 0;
        chord_wrong = 0;
        risum_right = 0;
        risum_wrong = 0;
        melody_right = 0;
        melody_wrong = 0;
        tmp_right = 0;
        tmp_wrong = 0;
    }

    /* scoreを消去する
     * count : 消去するデータの種類指定
     */
    public void clearScore(int count){
        // An index outside 0 to 4 matches no case and clears no kind's counts, yet the running
        // pair below is still reset.
        switch(count){
            case 0:
                note_right = 0;
                note_wrong = 0;
                break;
            case 1:
                scale_right = 0;
                scale_wrong = 0;
                break;
            case 2:
                chord_right = 0;
                chord_wrong = 0;
                break;
            case 3:
                risum_right = 0;
                risum_wrong = 0;
                break;
            case 4:
                melody_right = 0;
                melody_wrong = 0;
                break;
        }
        tmp_right = 0;
        tmp_wrong = 0;
    }

    /* カウントを加算する
     * count   : 0=加算するデータの種類を選択
     * correct : true=正解 false=不正解
     */
    public void addScore(int count, bool correct){
        switch(count){
            case 0:
                if(correct)
                    note_right++;
                else
                    note_wrong++;
                break;
            case 1:
                if(correct)
                    scale_right++;
                else
                    scale_wrong++;
                break;
            case 2:
                if(correct)
                    chord_right++;
                else
                    chord_wrong++;
                break;
            case 3:
                if(correct)
                    risum_right++;
                else
                    risum_wrong++;
                break;
            case 4:
                if(correct)
                    melody_right++;
                else
                    melody_wrong++;
                break;
        }
        // Runs after the switch on every call, so index 2 with correct true raises both the chord
        // right count and the running right count by one.
        if(correct)
            tmp_right++;
        else
            tmp_wrong++;
    }

    /* カウントを取り出す
     * count   : 0=単音 1=スケール 2=和音 3=リズム 4=メロディ 5以上=一時データ
     * correct : true=正解 false=不正解
     */
    public int getScore(int count, bool correct){
        switch(count){
            case 0:
                return correct? note_right : note_wrong;
            case 1:
                return correct? scale_right : scale_wrong;
            case 2:
                return correct? chord_right : chord_wrong;
            case 3:
                return correct? risum_right : risum_wrong;
            case 4:
                return correct? melody_right : melody_wrong;
            default:
                // Negative indexes land here too, not only 5 and above, and get the running pair.
                return correct? tmp_right : tmp_wrong;
        }
    }

    // tmpデータ(一時データ)を消去する
    public void clearTmp(){
        tmp_right = 0;
        tmp_wrong = 0;
    }
}
