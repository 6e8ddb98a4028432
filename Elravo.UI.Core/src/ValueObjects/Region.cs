/*
 * Defines two-letter country codes as named string fields on a static class, grouped into North
 * America, East Asia and two European blocks. There are no methods and no state beyond these
 * fields, so callers compare or pass the strings directly. Every code is uppercase, so a
 * case-sensitive comparison with a lowercase input such as "jp" will not match.
 */
namespace Elravo.UI.Core.ValueObjects
{
    public static class Region
    {
        // ISO 3166-1 alpha-2 形式
        // https://ja.wikipedia.org/wiki/ISO_3166-1_alpha-2
        // 上記URLから引用
        public static readonly string US = "US";
        public static readonly string Canada = "CA";

        /// <summary>
        /// No two fields hold the same code, so a code found in this class maps back to exactly one
        /// field name.
        /// </summary>
        public static readonly string Japan = "JP";
        public static readonly string China = "CN";
        public static readonly string Taiwan = "TW";
        public static readonly string Korea = "KR";

        // ヨーロッパ
        public static readonly string Austria = "AT"; // オーストリア
        public static readonly string Belgium = "BE"; // ベルギー
        public static readonly string Bulgaria = "BG"; // ブルガリア
        public static readonly string Croatia = "HR"; // クロアチア
        public static readonly string Cyprus = "CY"; // キプロス
        public static readonly string Czech = "CZ"; // チェコ
        public static readonly string Denmark = "DK"; // デンマーク
        public static readonly string Estonia = "EE"; // エストニア
        public static readonly string Finland = "FI"; // フィンランド
        public static readonly string France = "FR"; // フランス
        /// <summary>
        /// Field names and codes do not always share letters: Germany is "DE", and further down
        /// Spain is "ES" and Croatia above is "HR". Code that turns a name into a code must read
        /// these fields rather than build the code from the name.
        /// </summary>
        public static readonly string Germany = "DE"; // ドイツ
        public static readonly string Greece = "GR"; // ギリシャ
        public static readonly string Hungary = "HU"; // ハンガリー
        public static readonly string Ireland = "IE"; // アイルランド
        public static readonly string Italy = "IT"; // イタリア
        public static readonly string Latvia = "LV"; // ラトビア
        public static readonly string Lithuania = "LT"; // リトアニア
        public static readonly string Luxembourg = "LU"; // ルクセンブルク
        public static readonly string Malta = "MT"; // マルタ
        public static readonly string Netherlands = "NL"; // オランダ
        public static readonly string Poland = "PL"; // ポーランド
        public static readonly string Portugal = "PT"; // ポルトガル
        public static readonly string Romania = "RO"; // ルーマニア
        public static readonly string Slovakia = "SK"; // スロバキア
        public static readonly string Slovenia = "SI"; // スロベニア
        public static readonly string Spain = "ES"; // スペイン
        public static readonly string Sweden = "SE"; // スウェーデン

        // C&I
        public static readonly string Albania = "AL"; // アルバニア
        public static readonly string Andorra = "AD"; // アンドラ
        public static readonly string Armenia = "AM"; // アルメニア
        public static readonly string Belarus = "BY"; // ベラルーシ
        public static readonly string Azerbaijan = "AZ"; // アゼルバイジャン
        public static readonly string Bosnia = "BA"; // ボスニア・ヘルツェゴビナ
        public static readonly string Georgia = "GE"; // ジョージア
        public static readonly string Kazakhstan = "KZ"; // カザフスタン
        public static readonly string Iceland = "IS"; // アイスランド
        public static readonly string Liechtenstein = "LI"; // リヒテンシュタイン
        /// <summary>
        /// NorthMacedonia holds "MK", which again is not formed from the field name.
        /// </summary>
        public static readonly string NorthMacedonia = "MK"; // 北マケドニア
        public static readonly string Moldova = "MD"; // モルドバ
        public static readonly string Monaco = "MC"; // モナコ
        public static readonly string Montenegro = "ME"; // モンテネグロ
        public static readonly string Norway = "NO"; // ノルウェー
        public static readonly string Russia = "RU"; // ロシア
        public static readonly string SanMarino = "SM"; // サンマリノ
        public static readonly string Serbia = "RS"; // セルビア
        /// <summary>
        /// Switzerland holds "CH", another code that does not match its field name.
        /// </summary>
        public static readonly string Switzerland = "CH"; // スイス
        public static readonly string Turkey = "TR"; // トルコ
        public static readonly string Ukraine = "UA"; // ウクライナ
        /// <summary>
        /// UK holds "GB", so a search for the letters "UK" among these values finds nothing.
        /// </summary>
        public static readonly string UK = "GB"; // イギリス（グレートブリテン及び北アイルランド連合王国）
        public static readonly string VaticanCity = "VA"; // バチカン市国
    }
}
