/*
 * Holds shared value types and contracts for the rest of the code. Time is a mutable hour/minute
 * pair: its add methods change the instance and carry surplus minutes into hours, so callers Clone
 * before changing a value they want to keep. OverKind and DesignateKind each wrap one of two
 * private string codes in the kind field of AbstractKindExBase, and route the base truth test
 * through that code. AddressFlag keeps a row of '0'/'1' characters, addressed by 1-based number,
 * which round-trips to and from a stored string. The Net namespaces add request type codes and
 * interfaces for requests, responses, XML-backed data and a byte-buffer protocol.
 */
using System;
using System.Data.SqlClient;
using System.Text;
using Cloud.SalonFactory.Common.Data;
namespace Cloud.SalonFactory.Common.Types {
    public class Time {
        /// <summary>
        /// Neither field is range-checked: the setters and AddHour accept any value, so hour can go
        /// past 23 or below zero.
        /// </summary>
        int hour;
        int minute;
        /// <summary>
        /// Builds a fresh instance on each read and drops the seconds of the current local time.
        /// </summary>
        public static Time Now {
            get {
                return new Time(DateTime.Now);
            }
        }
        public Time(int hour, int minute) {
            this.hour = hour;
            this.minute = minute;
        }
        public Time(DateTime date) {
            hour = date.Hour;
            minute = date.Minute;
        }
        public Time() : this(0, 0) { }
        public int Hour {
            get {
                return hour;
            }
            set {
                hour = value;
            }
        }
        public int Minute {
            get {
                return minute;
            }
            set {
                minute = value;
            }
        }
        /// <summary>
        /// Counts minutes from 0:00, so 9:30 gives 9*60+30 = 570; an hour above 23 just keeps
        /// counting.
        /// </summary>
        public int TotalMinute {
            get {
                return hour * 60 + minute;
            }
        }
        /// <summary>
        /// Changes this instance and returns it, so chained calls all act on one object; hour is
        /// not wrapped at 24.
        /// </summary>
        public Time AddHour(int hour) {
            this.hour += hour;
            return this;
        }
        /// <summary>
        /// Adds to minute, then normalizes minute into 0..59 and moves the carry or borrow into
        /// hour.
        /// </summary>
        public Time AddMinute(int minute) {
            this.minute += minute;
            // Borrow case, traced from 10:05 with AddMinute(-20): minute is -15, and (-15-59)/60
            // truncates to -1, so hour is 9; then (-15%60+60)%60 = 45, giving 9:45. At exactly -60
            // this gives -1 hour and 0 minutes.
            if (this.minute < 0) {
                this.hour += (this.minute - 59) / 60;
                this.minute = (this.minute % 60 + 60) % 60;
            }
            // Carry case: a minute of 130 adds 2 to hour and leaves 10.
            if (this.minute >= 60) {
                this.hour += this.minute / 60;
                this.minute %= 60;
            }
            return this;
        }
        /// <summary>
        /// Returns null, not an exception, when TryParse fails, so callers must check; any date
        /// part of the text is discarded.
        /// </summary>
        public static Time Parse(string time) {
            DateTime d;
            if (DateTime.TryParse(time, out d)) {
                return new Time(d.Hour, d.Minute);
            }
            return null;
        }
        public override string ToString() {
            return this.ToString("24:00");
        }
        public string ToString(string format) {
            return this.ToString(format, false);
        }
        /// <summary>
        /// hourZeroSuply selects the "00" pattern for a two-digit hour; otherwise the hour prints
        /// with no padding, and the minute is always two digits.
        /// </summary>
        public string ToString(string format, bool hourZeroSuply) {
            string hourFormat = hourZeroSuply ? "00" : "";
            if (format == "24:00") {
                // Works on a clone because AddHour changes its target and the caller's value must
                // stay as it was.
                Time oneDay = new Time(24, 0);
                Time copy = this.Clone();
                // Takes off 24 hours only once: 25:30 prints as "1:30", but 49:00 prints as
                // "25:00".
                if (copy >= oneDay) {
                    copy = copy.AddHour(-24);
                }
                return copy.hour.ToString(hourFormat) + ":" + copy.minute.ToString("00");
            }
            // Any format other than "24:00" just skips the wrap, so 25:30 prints as "25:30".
            return this.hour.ToString(hourFormat) + ":" + this.minute.ToString("00");
        }
        public Time Clone() {
            return new Time(this.hour, this.minute);
        }
        /// <summary>
        /// Compares hour first, then minute, which only gives a true order when minutes are
        /// normalized; a null operand throws. == is not overloaded, so it still compares references
        /// and Same is the value test.
        /// </summary>
        public static bool operator <(Time a, Time b) {
            return a.Hour < b.Hour || (a.Hour == b.Hour && a.Minute < b.Minute);
        }
        public static bool operator <=(Time a, Time b) {
            return a.Hour < b.Hour || (a.Hour == b.Hour && a.Minute <= b.Minute);
        }
        public static bool operator >(Time a, Time b) {
            return a.Hour > b.Hour || (a.Hour == b.Hour && a.Minute > b.Minute);
        }
        public static bool operator >=(Time a, Time b) {
            return a.Hour > b.Hour || (a.Hour == b.Hour && a.Minute >= b.Minute);
        }
        public static bool Same(Time timeA, Time timeB) {
            return timeA.Hour == timeB.Hour && timeA.Minute == timeB.Minute;
        }
        /// <summary>
        /// Gives back one of the two arguments, not a copy, and timeA on a tie, so changing the
        /// result changes that input.
        /// </summary>
        public static Time Fast(Time timeA, Time timeB) {
            return timeA <= timeB ? timeA : timeB;
        }
        /// <summary>
        /// Like Fast, gives back the argument itself, and timeA when both are equal.
        /// </summary>
        public static Time Late(Time timeA, Time timeB) {
            return timeA >= timeB ? timeA : timeB;
        }
    }
    /// <summary>
    /// 越区分
    /// </summary>
    public sealed class OverKind : AbstractKindExBase {
        /// <summary>
        /// 真の場合に返却する固有マーク
        /// </summary>
        public const string TRUE_MARK = "～";
        /// <summary>
        /// 越区分を表す文字
        /// </summary>
        private const string OVER = "";
        /// <summary>
        /// 非越区分を表す文字
        /// </summary>
        private const string NOT_OVER = "N";
        /// <summary>
        /// 越区分(新規登録用インスタンス構築)
        /// </summary>
        public static OverKind Over {
            // Builds a new instance on each read, because SetOver and SetNotOner change an
            // instance in place.
            get {
                return new OverKind(OVER);
            }
        }
        /// <summary>
        /// 非越区分(新規登録用インスタンス構築)
        /// </summary>
        public static OverKind NotOner {
            get {
                return new OverKind(NOT_OVER);
            }
        }
        /// <summary>
        /// 初期化処理
        /// </summary>
        private OverKind() {
        }
        /// <summary>
        /// 初期化処理
        /// </summary>
        /// <param name="kind">越区分</param>
        private OverKind(string kind)
            : base(kind) {
        }
        /// <summary>
        /// True判定
        /// </summary>
        /// <returns>
        /// true:越
        /// false:非越
        /// </returns>
        public bool IsOver() {
            // kind comes from AbstractKindExBase and is compared with the OVER code here.
            return kind == OVER;
        }
        public void SetOver() {
            this.kind = OVER;
        }
        public void SetNotOner() {
            this.kind = NOT_OVER;
        }
        /// <summary>
        /// Connects the base class truth test to the over state, so base logic sees true exactly
        /// when IsOver is true.
        /// </summary>
        protected override bool IsTrue() {
            return this.IsOver();
        }
        /// <summary>
        /// True判定時に返却する固有マーク
        /// </summary>
        public override string Mark {
            get {
                // Gives TRUE_MARK while the over code is set, and an empty string otherwise.
                return this.IsTrue() ? TRUE_MARK : "";
            }
        }
        /// <summary>
        /// 内容を複製する
        /// </summary>
        /// <returns>複製したインスタンス</returns>
        public OverKind Clone() {
            // Copies only the code string, so the clone and the source can then change separately.
            return new OverKind(kind);
        }
    }
    /// <summary>
    /// 指名区分
    /// </summary>
    public sealed class DesignateKind : AbstractKindExBase {
        /// <summary>
        /// 指名を表す文字
        /// </summary>
        private const string DESIGNATE = "";
        /// <summary>
        /// 無指名を表す文字
        /// </summary>
        private const string NO_DESIGNATE = "D";
        /// <summary>
        /// 指名区分(新規登録用インスタンス構築)
        /// </summary>
        public static DesignateKind Designate {
            // A new instance on each read, since SetDesignate and SetNoDesignate change instances
            // in place.
            get {
                return new DesignateKind(DESIGNATE);
            }
        }
        /// <summary>
        /// 無指名区分(新規登録用インスタンス構築)
        /// </summary>
        public static DesignateKind NoDesignate {
            get {
                return new DesignateKind(NO_DESIGNATE);
            }
        }
        /// <summary>
        /// 初期化処理
        /// </summary>
        private DesignateKind() {
        }
        /// <summary>
        /// 初期化処理
        /// </summary>
        /// <param name="kind">指名区分</param>
        private DesignateKind(string kind)
            : base(kind) {
        }
        /// <summary>
        /// True判定
        /// </summary>
        /// <returns>
        /// true:指名
        /// false:無指名
        /// </returns>
        public bool IsDesignate() {
            // Only the DESIGNATE code counts as true; the code "D" and any other value count as no
            // designation.
            return kind == DESIGNATE;
        }
        public void SetDesignate() {
            this.kind = DESIGNATE;
        }
        public void SetNoDesignate() {
            this.kind = NO_DESIGNATE;
        }
        /// <summary>
        /// Makes the base class truth test follow the designation state.
        /// </summary>
        protected override bool IsTrue() {
            return this.IsDesignate();
        }
        /// <summary>
        /// 内容を複製する
        /// </summary>
        /// <returns>複製したインスタンス</returns>
        public DesignateKind Clone() {
            // The clone holds the same code but is a separate object.
            return new DesignateKind(kind);
        }
    }
    /// <summary>
    /// 地域別フラグ判断クラス
    /// DBに格納している[0/1]の情報を対象判断に使用する。
    /// </summary>
    public sealed class AddressFlag {
        /// <summary>マスタ管理フラグ長さ</summary>
        public const int FLAG_LENGTH = 50;
        /// <summary>北海道地方</summary>
        public const string AREA_HOKKAIDO = "HK";
        /// <summary>東北地方</summary>
        public const string AREA_TOHOKU = "TH";
        /// <summary>関東地方</summary>
        public const string AREA_KANTO = "KT";
        /// <summary>新潟長野地方</summary>
        public const string AREA_SINETSU = "SE";
        /// <summary>北陸地方</summary>
        public const string AREA_HOKURIKU = "HR";
        /// <summary>東海地方</summary>
        public const string AREA_TOKAI = "TK";
        /// <summary>近畿地方</summary>
        public const string AREA_KINKI = "KK";
        /// <summary>中国地方</summary>
        public const string AREA_CHUGOKU = "CG";
        /// <summary>四国地方</summary>
        public const string AREA_SHIKOKU = "SK";
        /// <summary>九州地方</summary>
        public const string AREA_KYUSYU = "KS";
        /// <summary>沖縄地方</summary>
        public const string AREA_OKINAWA = "OK";
        public const string AREA_OTHER = "OT";
        /// <summary>地域別フラグ配列</summary>
        private char[] flags;
        /// <summary>デフォルトフラグ</summary>
        public static AddressFlag Default {
            get {
                return new AddressFlag();
            }
        }
        /// <summary>
        /// コンストラクタ
        /// パラメータが指定されていなければ
        /// すべて"0"のデフォルトフラグを設定する。
        /// </summary>
        /// <param name="addressFlag">DB格納フラグ</param>
        public AddressFlag(string addressFlag) {
            // A null or empty value becomes FLAG_LENGTH '0' characters; any other value is used as
            // given, so callers should pass FLAG_LENGTH characters, because the index methods
            // check only against FLAG_LENGTH.
            if (string.IsNullOrEmpty(addressFlag)) {
                addressFlag = "0".PadLeft(FLAG_LENGTH, '0');
            }
            this.flags = addressFlag.ToCharArray();
        }
        /// <summary>
        /// コンストラクタ
        /// デフォルトフラグを設定する
        /// </summary>
        public AddressFlag()
            : this("") {
        }
        /// <summary>
        /// 指定番号を対象にする
        /// </summary>
        /// <param name="no">指定番号</param>
        public void SetInclude(int no) {
            // Numbers outside 1..FLAG_LENGTH are ignored with no error; SetInclude(3) sets index
            // 2.
            if (no >= 1 && no <= FLAG_LENGTH) {
                this.flags[no - 1] = '1';
            }
        }
        /// <summary>
        /// 指定番号を除外する
        /// </summary>
        /// <param name="no">指定番号</param>
        public void SetExclude(int no) {
            if (no >= 1 && no <= FLAG_LENGTH) {
                this.flags[no - 1] = '0';
            }
        }
        /// <summary>
        /// 指定番号が対象であるか
        /// </summary>
        /// <param name="no">指定番号</param>
        /// <returns>
        /// true:対象
        /// false:対象外
        /// </returns>
        public bool IsInclude(int no) {
            // Range checks come first so an out-of-range number returns false before the array is
            // read; any character other than '1' counts as excluded.
            return no >= 1 && no <= FLAG_LENGTH && this.flags[no - 1] == '1';
        }
        /// <summary>
        /// 対象フラグの先頭番号を返却する
        /// </summary>
        /// <returns>
        /// -1: 無し
        /// 1～: 先頭の地域情報
        /// </returns>
        public int GetFirstIncludeNo() {
            // Scans upward from 1, so a flag string starting "0010" gives 3 and an all-'0' string
            // gives -1.
            for (int no = 1; no <= FLAG_LENGTH; no++) {
                if (IsInclude(no)) {
                    return no;
                }
            }
            return -1;
        }
        /// <summary>
        /// 地域別フラグを文字列にして返却する
        /// </summary>
        /// <returns>地域別フラグ</returns>
        public string GetAddressFlag() {
            // Writes out the whole array in order, so the stored string comes back in the same
            // layout it was read from.
            StringBuilder sb = new StringBuilder();
            foreach (char flag in this.flags) {
                sb.Append(flag);
            }
            return sb.ToString();
        }
        /// <summary>
        /// 代用メソッドをオーバーライド
        /// </summary>
        /// <returns>地域別フラグ</returns>
        public override string ToString() {
            return GetAddressFlag();
        }
        /// <summary>
        /// 自分自身をコピー返却する
        /// </summary>
        /// <returns>コピーした情報</returns>
        public AddressFlag Clone() {
            // Goes through the string form, so the copy gets its own array and later changes don't
            // reach the source.
            return new AddressFlag(this.ToString());
        }
    }
}
namespace Cloud.SalonFactory.Common.Net.Data {
    public sealed class Request {
        /// <summary>
        /// One-letter request type codes; nothing here maps them to RequestType, which has seven
        /// members against six codes.
        /// </summary>
        public const string REQUESTTYPE_SELECT = "S";
        public const string REQUESTTYPE_INSERT = "I";
        public const string REQUESTTYPE_UPDATE = "U";
        public const string REQUESTTYPE_DELETE = "D";
        public const string REQUESTTYPE_PROCEDURE = "P";
        public const string REQUESTTYPE_TRANSACTION = "T";
        public enum RequestType {
            SELECT,
            INSERT,
            UPDATE,
            DELETE,
            STOREDPROCEDURE,
            TRANSACTION,
            DbProcedure
        }
    }
}
namespace Cloud.SalonFactory.Common.Net.Data {
    /// <summary>
    /// Describes a request that carries a Sql array, a parameter collection, a type string and
    /// counters, and can be turned into bytes by ToArray.
    /// </summary>
    public interface IRequest {
        void AddSql(int capacity);
        void AddSql();
        int Count {
            get;
            set;
        }
        int No {
            get;
            set;
        }
        int Offset {
            get;
            set;
        }
        VirtualDataParameterCollection ParameterCollection {
            get;
            set;
        }
        int Result {
            get;
            set;
        }
        string SqlID {
            get;
            set;
        }
        Sql[] Sqls {
            get;
            set;
        }
        byte[] ToArray();
        string Type {
            get;
            set;
        }
    }
}
namespace Cloud.SalonFactory.Common.Net.Data {
    /// <summary>
    /// Describes a response that holds a data string with counts and a return value, and can also
    /// be turned into bytes by ToArray.
    /// </summary>
    public interface IResponse {
        int Count {
            get;
            set;
        }
        string Data {
            get;
            set;
        }
        int MaxCount {
            get;
            set;
        }
        int Return {
            get;
            set;
        }
        byte[] ToArray();
    }
}
namespace Cloud.SalonFactory.Common.Net.Data {
    public interface IXmlData {
        /// <summary>
        /// XmlIgnore makes XmlSerializer skip these two members when it serializes the implementing
        /// object, so the object's own Xml text and serializer are left out of its output.
        /// </summary>
        [System.Xml.Serialization.XmlIgnore]
        string Xml {
            get;
        }
        [System.Xml.Serialization.XmlIgnore]
        System.Xml.Serialization.XmlSerializer XmlSerializer {
            get;
        }
    }
}
namespace Cloud.SalonFactory.Common.Net.Protocol {
    /// <summary>
    /// Describes a disposable buffer: Add takes a byte array with a length and returns a bool, and
    /// Clear resets it.
    /// </summary>
    public interface IProtocol : IDisposable {
        byte[] Buffer {
            get;
        }
        void Clear();
        bool Add(byte[] buffer, int length);
    }
}
