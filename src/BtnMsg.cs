/// <summary>
/// The quest rows' video button: a UIButtonMessageInt that the rows enable only while an ad is
/// ready. Like every row button it takes its row number through GetNumb_.
/// </summary>
public class BtnMsg : UIButtonMessageInt
{
}
