// レコードの集合クラス
public class RecordList
{
    /// <summary>
    /// Untyped list; every element added through Add is a RecordData, so readers cast each item
    /// back to RecordData.
    /// </summary>
    public System.Collections.ArrayList items;

    // 生成子
    public RecordList(){
        items = new System.Collections.ArrayList();
    }

    // データ追加
    public void Add(string date, int n_right, int n_wrong, int s_right, int s_wrong, int c_right, int c_wrong, int r_right, int r_wrong, int m_right, int m_wrong){
        // Builds one record from ten counts, right then wrong, in the order note, scale, chord,
        // rhythm, melody.
        // レコードを生成
        RecordData data = new RecordData(date, n_right, n_wrong, s_right, s_wrong, c_right, c_wrong, r_right, r_wrong, m_right, m_wrong);

        // 追加
        items.Add(data);
    }
    public void Add(RecordData data){
        // 追加
        items.Add(data);
    }
}
