/*
 * Text boxes that restrict input by a chosen LimitType. The type sets the IME mode, key presses
 * are filtered only for NumberOnly, and the full conversion runs in TextConv when the control
 * validates. The first Enter records the IME mode so each later Leave restores it. PasswordTextBox
 * adds narrow-only, ten-character, masked entry with its own stripping pass.
 */
#region Using
using System.Drawing; using System.ComponentModel; using System; using System.Text.RegularExpressions;
using System.Windows.Forms; using Microsoft.VisualBasic;
#endregion
namespace Cloud.SalonFactory.Client.Controls {
public class LimitTextBox : TextBox {
    private LimitType   limitType;
    private bool        autoTrim;
    private ImeMode     imeMode;
    public LimitTextBox() {
        limitType = LimitType.None;
        autoTrim  = true;
        this.Enter += LimitTextBox_Ime_Enter;
    }
    [Description("入力制限タイプを指定します。")]
    [DefaultValue(typeof(LimitType), "None")]
    [Category("動作")]
    public LimitType LimitType {
        get { return limitType; }
        // For example NumberOnly turns the IME off and KatakanaOnly sets Katakana.
        set { limitType = value; this.ImeMode = GetImeMode(value); }
    }
    // バリデーション処理を行います。
    protected override void OnValidating(CancelEventArgs e) {
        TextConv(); // 指定された入力による変換などを行います。
        base.OnValidating(e);
    }
    protected override void OnKeyPress(KeyPressEventArgs e) {
        base.OnKeyPress(e);
        // Example: full-width '５' becomes '5', 'a' is swallowed, and Backspace (code 8) still
        // passes.
        if (limitType == LimitType.NumberOnly) {
            if (0xff10 <= e.KeyChar && e.KeyChar <= 0xff19) {  // 全角数値は Regex でマッチしない(同じグループになるため)ので半角にしてしまう。
                e.KeyChar = char.Parse(Regex.Replace(Strings.StrConv(e.KeyChar.ToString(), VbStrConv.Narrow, 0), @"[^0-9\n]|^\n", ""));
            } else if (e.KeyChar < '0' || '9' < e.KeyChar) {
                // BackSpaceをキャンセルしないようにする。
                if (e.KeyChar != 8) e.Handled = true;
            }
        }
    }
    // 入力制限の指定によりテキストを変換します。
    public void TextConv() {
        string text;
        if (autoTrim)  text = Text.Trim(); else text = Text;
        switch (limitType) {
        case LimitType.None:        Text = text; break;
        // Example: "１２-3a" narrows to "12-3a" and the regex keeps digits and line breaks except a
        // leading one, giving "123".
        case LimitType.NumberOnly:  Text = Regex.Replace(Strings.StrConv(text, VbStrConv.Narrow, 0), @"[^0-9\n]|^\n", ""); break;
        case LimitType.WideOnly:    Text = Strings.StrConv(text.Replace("\\", "￥").Replace("'", "’").Replace("\"", "”"), VbStrConv.Wide, 0); break;   // ￥や’や”が半角になってしまうので変換しなおす。
        // Keeps printable ASCII from space to '~' and half-width katakana.
        case LimitType.NarrowOnly:  Text = Regex.Replace(Strings.StrConv(text, VbStrConv.Narrow, 0), @"[^ -~｡-ﾟ<>,.]", ""); break;
        case LimitType.AlphabetNumberOnly: Text = Regex.Replace(Strings.StrConv(text, VbStrConv.Narrow, 0), @"[^0-9A-Za-z]", ""); break;
        case LimitType.HiraganaOnly:Text = Regex.Replace(Strings.StrConv(text, VbStrConv.Hiragana, 0), @"[^\p{IsHiragana}]", ""); break;
        // Widening first turns half-width katakana full-width; commas, full-width digits and
        // whitespace also survive the filter.
        case LimitType.KatakanaOnly:text = Strings.StrConv(text, VbStrConv.Wide, 0);Text = Regex.Replace(Strings.StrConv(text, VbStrConv.Katakana, 0), @"[^\p{IsKatakana},０-９,\s]", "");break;
        }
    }
    private ImeMode GetImeMode(LimitType limitType) {
        switch (limitType) {
            case LimitType.None:        return ImeMode.NoControl;
            case LimitType.NumberOnly:  return ImeMode.Off;
            case LimitType.WideOnly:    return ImeMode.Hiragana;
            case LimitType.NarrowOnly:  return ImeMode.Off;
            case LimitType.AlphabetNumberOnly: return ImeMode.Off;
            case LimitType.HiraganaOnly:return ImeMode.Hiragana;
            case LimitType.KatakanaOnly:return ImeMode.Katakana;
            default:                    return ImeMode.Katakana;
        }
    }
    [Category("動作")]
    [Description("先頭と末尾の空白を自動で除去するかを指定します。")]
    [DefaultValue(typeof(bool), "true")]
    public bool AutoTrim {
        get { return autoTrim; }
        set { autoTrim = value; }
    }
    // フォーカスが来たら IMEをかぎ直す。
    private void LimitTextBox_Ime_Enter(object sender, EventArgs e) {
        // The handler removes itself, so the capture below can happen only on the first Enter.
        this.Enter -= new EventHandler(LimitTextBox_Ime_Enter);
        // The field starts as NoControl, the enum's zero value, so the mode LimitType set at that
        // moment is stored and the Leave handler is attached once.
        if (imeMode == ImeMode.NoControl && this.ImeMode != ImeMode.NoControl) {
            imeMode      = this.ImeMode;
            this.Leave  += LimitTextBox_Ime_Leave;
        }
    }
    // フォーカスが離れるときは IME の状態を戻す。
    private void LimitTextBox_Ime_Leave(object sender, EventArgs e) {
        this.ImeMode = imeMode;
    }
}
#region PasswordTextBox
/// <summary>
/// パスワード用のテキストボックスを表します。
/// </summary>
public sealed class PasswordTextBox : LimitTextBox {
    /// <summary>
    /// PasswordTextBoxクラスの新しいインスタンスを初期化します。
    /// </summary>
    public PasswordTextBox() {
        this.LimitType    = LimitType.NarrowOnly;
        this.MaxLength    = 10;
        PasswordChar      = '*';
    }
    /// <summary>
    /// バリデーション処理を行います。
    /// </summary>
    /// <param name="e">キャンセルのイベント引数です。</param>
    protected override void OnValidating(CancelEventArgs e) {
        // This private TextConv runs first; base.OnValidating then runs LimitTextBox's TextConv
        // with trimming and the NarrowOnly filter, so both passes apply.
        TextConv();
        base.OnValidating(e);
    }
    /// <summary>
    /// テキストの変換を行います。
    /// </summary>
    private void TextConv() {
        // After narrowing, removes double quotes, half-width katakana, whitespace and the symbols
        // ( ) < > , ; : \ [ ] ? % /.
        Text = Regex.Replace(Strings.StrConv(Text, VbStrConv.Narrow, 0).Replace("\"", ""), @"[｡-ﾟ\s\(\)\<\>\,\;\:\\\[\]\?\%\/]", "");
    }
}
#endregion
}
