/*
 * Pairs a mono and a color profile byte array in one object, and declares a service that looks up
 * such a pair by path.
 */
namespace Elravo.Libraries.Common.Util
{
    /// <summary>
    /// バイナリ追記プロセスが扱うカラープロファイルのデータ
    /// </summary>
    public class ExtraColorProfile
    {
        public byte[] monoColorProfile;
        public byte[] colorColorProfile;

        public ExtraColorProfile(byte[] mono, byte[] color)
        {
            monoColorProfile = mono;
            colorColorProfile = color;
        }
    }

    public interface IExtraColorProfileService
    {
        ExtraColorProfile Get(string path);
    }
}
