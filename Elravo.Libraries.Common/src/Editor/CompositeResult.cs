/*
 * Carries the outcome of an image composite: the absolute paths of the output files, or, on
 * failure, a null list with the error info; both are set once in the constructor.
 */
using System.Collections.Generic;
using Elravo.Common.Error;

namespace Elravo.Libraries.Common.Editor
{
  public class CompositeResult
  {
    /// <summary>
    /// エラーはRodemErrorInfo内に格納される
    /// </summary>
    public ElravoErrorInfo ElravoErrorInfo { get; private set; }

    /// <summary>
    /// 合成結果ファイル（絶対パス）リスト
    /// </summary>
    public List<string> ResultFileList { get; private set; }

    public CompositeResult(List<string> resultFileList, ElravoErrorInfo elravoErrorInfo = null)
    {
      this.ResultFileList = resultFileList;
      this.ElravoErrorInfo = elravoErrorInfo;
    }
  }
}
