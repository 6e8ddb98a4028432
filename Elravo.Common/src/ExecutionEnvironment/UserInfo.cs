using System.Text;

namespace Elravo.Common.ExecutionEnvironment
{
    /// <summary>
    /// ユーザ情報
    /// </summary>
    public class UserInfo
    {
        /// <summary>
        /// ユーザ名
        /// </summary>
        public string UserName { get; private set; }

        /// <summary>
        /// Locale
        /// </summary>
        public string Locale { get; private set; }

        /// <summary>
        /// 言語
        /// </summary>
        public string Language { get; private set; }

        /// <summary>
        /// マシン名
        /// </summary>
        public string MachineName { get; private set; }

        /// <summary>
        /// 管理者ユーザの場合はtrue
        /// </summary>
        public bool Admin { get; private set; }


        /// <summary>
        /// ユーザ情報を設定する
        /// </summary>
        /// <param name="userName">ユーザ名</param>
        /// <param name="locale">Locale</param>
        /// <param name="language">言語</param>
        /// <param name="machineName">マシン名</param>
        /// <param name="admin">Administratorユーザであればtrue</param>
        public UserInfo(string userName, string locale, string language, string machineName, bool admin)
        {
            // Values are stored as passed with no checks, so any string may be null.
            this.UserName = userName;
            this.Locale = locale;
            this.Language = language;
            this.MachineName = machineName;
            this.Admin = admin;            
        }
        /// <summary>
        /// ユーザ情報を出力する
        /// </summary>
        /// <returns>ユーザ情報を含んだ文字列</returns>
        public override string ToString()
        {
            // One "Name: value" line per field. A null field prints an empty value, and Admin
            // prints as True or False.
            var sb  = new StringBuilder();
            sb.AppendLine("UserName: " + this.UserName);
            sb.AppendLine("Locale: " + this.Locale);
            sb.AppendLine("Language: " + this.Language);
            sb.AppendLine("MachineName: " + this.MachineName);
            sb.AppendLine("Admin: " + this.Admin);
            return sb.ToString();
        }
    }
}
