/// <summary>
/// Holds one record date with right and wrong counts for five drills: note, scale, chord, risum and
/// melody. Each ratio getter returns the right answers as a whole percentage of all attempts, using
/// truncating integer division, and returns 0 when that drill has no attempts, so it never divides
/// by zero. Each count getter returns right plus wrong. The parameterless constructor leaves the
/// date null and every count 0.
/// </summary>
public class RecordData
{
  // メンバ変数
  string record_date;
  int note_right;
  int note_wrong;
  int scale_right;
  int scale_wrong;
  int chord_right;
  int chord_wrong;
  int risum_right;
  int risum_wrong;
  int melody_right;
  int melody_wrong;
  // コンストラクタ
  public RecordData(string _record_date,
                    int _note_right, int _note_wrong,
                    int _scale_right, int _scale_wrong,
                    int _chord_right, int _chord_wrong,
                    int _risum_right, int _risum_wrong,
                    int _melody_right, int _melody_wrong)
  {
    record_date = _record_date;
    note_right = _note_right; note_wrong = _note_wrong;
    scale_right = _scale_right; scale_wrong = _scale_wrong;
    chord_right = _chord_right; chord_wrong = _chord_wrong;
    risum_right = _risum_right; risum_wrong = _risum_wrong;
    melody_right = _melody_right; melody_wrong = _melody_wrong;
  }
  public RecordData()
  {
  }
  public string getRecordDate()
  {
    return record_date;
  }
  public int getNoteRatio()
  {
    int note_ratio;
    if (note_right + note_wrong != 0)
      {
	// Example: 2 right and 1 wrong give 200 / 3 = 66, the fraction dropped; the other four ratios
	// work the same way.
	note_ratio = note_right * 100 / (note_right + note_wrong);
      }
    else
      {
	note_ratio = 0;
      }
    return note_ratio;
  }
  public int getNoteCount(){
    int note_count;
    note_count = note_right + note_wrong;
    return note_count;
  }
  public int getScaleRatio()
  {
    int scale_ratio;
    if (scale_right + scale_wrong != 0)
      {
	scale_ratio = scale_right * 100 / (scale_right + scale_wrong);
      }
    else
      {
	scale_ratio = 0;
      }
    return scale_ratio;
  }
  public int getScaleCount()
  {
    int scale_count;
    scale_count = scale_right + scale_wrong;
    return scale_count;
  }
  public int getChordRatio()
  {
    int chord_ratio;
    if (chord_right + chord_wrong != 0)
      {
	chord_ratio = chord_right * 100 / (chord_right + chord_wrong);
      }
    else
      {
	chord_ratio = 0;
      }
    return chord_ratio;
  }
  public int getChordCount()
  {
    int chord_count;
    chord_count = chord_right + chord_wrong;
    return chord_count;
  }
  public int getRisumRatio()
  {
    int risum_ratio;
    if (risum_right + risum_wrong != 0)
      {
	risum_ratio = risum_right * 100 / (risum_right + risum_wrong);
      }
    else
      {
	risum_ratio = 0;
      }
    return risum_ratio;
  }
  public int getRisumCount()
  {
    int risum_count;
    risum_count = risum_right + risum_wrong;
    return risum_count;
  }
  public int getMelodyRatio()
  {
    int melody_ratio;
    if (melody_right + melody_wrong != 0)
      {
	melody_ratio = melody_right * 100 / (melody_right + melody_wrong);
      }
    else
      {
	melody_ratio = 0;
      }
    return melody_ratio;
  }
  public int getMelodyCount()
  {
    int melody_count;
    melody_count = melody_right + melody_wrong;
    return melody_count;
  }
  public void __dtor()
  {
    // __dtor only suppresses finalization; the object holds nothing else to release.
    System.GC.SuppressFinalize(this);
  }
}
